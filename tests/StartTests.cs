using System;
using System.IO;
using System.Windows.Forms;
using InternetMIDI;
using Xunit;

public class StartTests
{
    [Fact]
    public void MainWindowIsBuiltOnTheMIDISetupViewAndDisposed()
    {
        // The window loads its images from Graphics/ beside the program.
        Environment.CurrentDirectory = Path.GetDirectoryName(new Uri(typeof(StartTests).Assembly.CodeBase).LocalPath);
        MainWindow window = new MainWindow();
        Assert.False(window.IsDisposed);
        try
        {
            window.Show();
            Application.DoEvents();
            Assert.Equal("Internet MIDI Demo", window.Text);
            Assert.True(window.Controls.Find("MIDISetupPanel", true)[0].Visible);
            Assert.False(window.Controls.Find("DiagnosticPanel", true)[0].Visible);
        }
        finally
        {
            window.Dispose();
        }
        Assert.True(window.IsDisposed);
    }
}
