using System;
using System.IO;
using System.Xml.Serialization;

namespace InternetMIDI
{
	/// <summary>
	/// The settings the window keeps between runs, in the user's application data folder.
	/// </summary>
	public class GlobalSettings
	{
		public bool gMIDIThru;
		public int gMIDIThruChannel;
		// The view (Mode) and the background colour (View > Background Color, from 0) last chosen.
		public int gMode;
		public int gBackgroundColor;
		// The pages and mail address of the Help menu and the purchase item.
		public string gHelpAddress = "https://www.example.com/internetmidi/help.html";
		public string gWebsiteAddress = "https://www.example.com/";
		public string gContactAddress = "mailto:support@example.com";
		public string gPurchaseAddress = "https://www.example.com/internetmidi/purchase.html";

		static string FilePath
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "InternetMIDI", "settings.xml"); }
		}

		/// <summary>
		/// The saved settings, or the defaults when none were saved or the file cannot be read.
		/// </summary>
		public static GlobalSettings Load()
		{
			try
			{
				using (FileStream stream = File.OpenRead(FilePath))
					return (GlobalSettings)new XmlSerializer(typeof(GlobalSettings)).Deserialize(stream);
			}
			catch (Exception)
			{
				return new GlobalSettings();
			}
		}

		public void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			using (FileStream stream = File.Create(FilePath))
				new XmlSerializer(typeof(GlobalSettings)).Serialize(stream, this);
		}
	}
}
