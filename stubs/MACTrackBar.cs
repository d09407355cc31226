// Stand-in for EConTech's MACTrackBar, a drawn slider control that no package registry serves: the
// framework's TrackBar, holding the look properties the window sets and raising ValueChanged with
// the new value.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EConTech.Windows.MACUI
{
	public delegate void ValueChangedHandler(object sender, decimal value);

	public class MACTrackBar : TrackBar
	{
		public MACTrackBar()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			base.ValueChanged += (sender, e) =>
			{
				if (ValueChanged != null)
					ValueChanged(this, Value);
			};
		}

		public Color BorderColor { get; set; }
		public int IndentHeight { get; set; }
		public TickStyle TextTickStyle { get; set; }
		public Color TickColor { get; set; }
		public int TickHeight { get; set; }
		public Color TrackerColor { get; set; }
		public Size TrackerSize { get; set; }
		public Color TrackLineColor { get; set; }
		public int TrackLineHeight { get; set; }

		public new event ValueChangedHandler ValueChanged;
	}
}
