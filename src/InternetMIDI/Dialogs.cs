using System;
using System.Windows.Forms;

namespace InternetMIDI
{
	/// <summary>
	/// The splash and About box.
	/// </summary>
	public class AboutBox : Form
	{
		/// <summary>
		/// Set once a splash has been shown and drawn.
		/// </summary>
		public static readonly System.Threading.ManualResetEvent SplashShown = new System.Threading.ManualResetEvent(false);
		private Label titleLabel;
		private Button OKButton;

		public AboutBox()
		{
			this.titleLabel = new Label();
			this.OKButton = new Button();
			this.SuspendLayout();
			this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
			this.titleLabel.Location = new System.Drawing.Point(12, 20);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(336, 30);
			this.titleLabel.Text = "Internet MIDI Demo";
			this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.OKButton.DialogResult = DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(142, 80);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.Text = "OK";
			this.AcceptButton = this.OKButton;
			this.ClientSize = new System.Drawing.Size(360, 120);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "AboutBox";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "About Internet MIDI";
			this.ResumeLayout(false);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			Refresh();
			SplashShown.Set();
		}
	}

	/// <summary>
	/// The checks of the MIDI event types that a filter dialog ignores.
	/// </summary>
	public class FilterEventsBaseDialog : Form
	{
	}

	/// <summary>
	/// Chooses the camera and the microphone behaviour.
	/// </summary>
	public class AVControlsDialog : Form
	{
	}

	/// <summary>
	/// Asks whether to accept a connection that the peer started.
	/// </summary>
	public class AutoConnectDialog : Form
	{
	}
}
