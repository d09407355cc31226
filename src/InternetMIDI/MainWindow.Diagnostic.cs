using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace InternetMIDI
{
	public partial class MainWindow
	{
		// The events waiting for the incoming and late-events logs (the outgoing log has
		// Module1.midiOutQueue).
		unsafe midiEvent* incomingLogQueue;
		unsafe midiEvent* lateLogQueue;

		// The standard reset messages of the Diagnostic view.
		internal static readonly byte[] GMReset = { 0xF0, 0x7E, 0x7F, 0x09, 0x01, 0xF7 };
		internal static readonly byte[] GM2Reset = { 0xF0, 0x7E, 0x7F, 0x09, 0x03, 0xF7 };
		internal static readonly byte[] GSReset = { 0xF0, 0x41, 0x10, 0x42, 0x12, 0x40, 0x00, 0x7F, 0x00, 0x41, 0xF7 };
		internal static readonly byte[] XGReset = { 0xF0, 0x43, 0x10, 0x4C, 0x00, 0x00, 0x7E, 0x00, 0xF7 };

		/// <summary>
		/// Keeps a copy of a message for the log when its check is on.
		/// </summary>
		private unsafe void QueueForLog(CheckBox check, ref midiEvent* queue, byte[] message, uint time)
		{
			if (!check.Checked)
				return;
			midiEvent* evp;
			fixed (byte* data = message)
				evp = NewMIDIEvent(data, message.Length, (byte)Module1.typeFromStatusByte(message[0]), Module1.getChannel(message[0]), time);
			if (evp == null)
				return;
			fixed (midiEvent** head = &queue)
			{
				midiEvent** last = head;
				while (*last != null)
					last = &(*last)->pNextEvent;
				*last = evp;
			}
		}

		/// <summary>
		/// Moves the queued events into the three logs.
		/// </summary>
		private unsafe void ShowLogs()
		{
			fixed (midiEvent** incoming = &incomingLogQueue, late = &lateLogQueue, outgoing = &Module1.midiOutQueue)
			{
				Module1.LogMIDIEvents(incoming, IncomingLog);
				Module1.LogMIDIEvents(outgoing, OutgoingLog);
				Module1.LogMIDIEvents(late, LateEventsLog);
			}
		}

		private void OutgoingMIDIDataCheck_CheckedChanged(object sender, EventArgs e)
		{
			Module1.enableMIDIOutputLog = OutgoingMIDIDataCheck.Checked;
		}

		private unsafe void ClearLogButton_Click(object sender, EventArgs e)
		{
			fixed (midiEvent** incoming = &incomingLogQueue, late = &lateLogQueue, outgoing = &Module1.midiOutQueue)
			{
				if (sender == ClearIncomingButton)
				{
					Module1.ClearLogQueue(incoming);
					IncomingLog.Items.Clear();
				}
				else if (sender == ClearOutgoingButton)
				{
					Module1.ClearLogQueue(outgoing);
					OutgoingLog.Items.Clear();
				}
				else
				{
					Module1.ClearLogQueue(late);
					LateEventsLog.Items.Clear();
				}
			}
		}

		private void SaveLogButton_Click(object sender, EventArgs e)
		{
			ListBox log = sender == SaveIncomingButton ? IncomingLog : sender == SaveOutgoingButton ? OutgoingLog : LateEventsLog;
			saveFileDialog1.Filter = "Text Files|*.txt|All Files|*.*";
			if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
				File.WriteAllLines(saveFileDialog1.FileName, log.Items.Cast<object>().Select(item => item.ToString()).ToArray());
		}

		private void ResetButton_Click(object sender, EventArgs e)
		{
			if (sender == ResetButton)
				SendReset(new byte[] { 0xFF });
			else if (sender == GMResetButton)
				SendReset(GMReset);
			else if (sender == GM2ResetButton)
				SendReset(GM2Reset);
			else if (sender == GSResetButton)
				SendReset(GSReset);
			else if (sender == XGResetButton)
				SendReset(XGReset);
			else
			{
				// All Notes Off (controller 123) on every channel.
				for (int channel = 0; channel < 16; channel++)
					if (!SendReset(new byte[] { (byte)(0xB0 | channel), 0x7B, 0x00 }))
						break;
			}
		}

		/// <summary>
		/// Sends a reset to the output device or, with Send Remotely, to the peer; without a
		/// connection the user is told, and false is returned.
		/// </summary>
		private unsafe bool SendReset(byte[] message)
		{
			if (SendLocallyRadio.Checked)
			{
				fixed (byte* bytes = message)
					Module1.SendMIDIOut(bytes, message.Length);
				return true;
			}
			if (!Module1.IsIMConnected())
			{
				ShowErrorMessage("Not connected: a reset can be sent remotely only during a connection.");
				return false;
			}
			SendMessage(Module1.MessageMIDI, timeGetTime() - localbasetime, message);
			return true;
		}
	}
}
