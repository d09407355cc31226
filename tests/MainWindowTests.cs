using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using InternetMIDI;
using Xunit;

/// <summary>
/// The main window's jobs, run through its menu items and buttons under Xvfb. The window keeps
/// static state, so these run one after another in one class.
/// </summary>
public class MainWindowTests : IDisposable
{
    readonly string settingsHome = Path.Combine(Path.GetTempPath(), "InternetMIDI.Tests." + Guid.NewGuid().ToString("N"));
    MainWindow window;

    public MainWindowTests()
    {
        // The window loads its images from Graphics/ beside the program, and its settings from
        // the user's configuration folder: a fresh one here.
        Environment.CurrentDirectory = Path.GetDirectoryName(new Uri(typeof(MainWindowTests).Assembly.CodeBase).LocalPath);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", settingsHome);
    }

    public void Dispose()
    {
        if (window != null)
            window.Dispose();
        if (Directory.Exists(settingsHome))
            Directory.Delete(settingsHome, true);
    }

    MainWindow Open()
    {
        window = new MainWindow();
        Assert.False(window.IsDisposed);
        window.Show();
        Application.DoEvents();
        return window;
    }

    T Field<T>(string name)
    {
        return (T)typeof(MainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(window);
    }

    void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    [Fact]
    public void WindowStartsOnTheMIDISetupViewAndDisposes()
    {
        Open();
        Assert.Equal("Internet MIDI Demo", window.Text);
        Assert.True(Field<Panel>("MIDISetupPanel").Visible);
        Assert.False(Field<Panel>("DiagnosticPanel").Visible);
        window.Dispose();
        Assert.True(window.IsDisposed);
    }

    [Fact]
    public void ViewButtonsAndMenuItemsShowTheirPanel()
    {
        Open();
        Click(Field<PictureBox>("DiagnosticButton"));
        Assert.True(Field<Panel>("DiagnosticPanel").Visible);
        Assert.False(Field<Panel>("MIDISetupPanel").Visible);
        Assert.True(Field<ToolStripMenuItem>("DiagnosticMenuItem").Checked);
        Assert.False(Field<ToolStripMenuItem>("MIDISetupMenuItem").Checked);

        Field<ToolStripMenuItem>("PerformMenuItem").PerformClick();
        Assert.False(Field<Panel>("MainPanel").Visible);
        Assert.True(Field<PictureBox>("KeyboardPictureBox").Visible);
        Assert.True(Field<ToolStripMenuItem>("PerformMenuItem").Checked);

        Field<ToolStripMenuItem>("ClassroomMaestroMenuItem").PerformClick();
        Assert.True(Field<Panel>("StaffPanel").Visible);
        Assert.False(Field<PictureBox>("KeyboardPictureBox").Visible);
    }

    [Fact]
    public void BackgroundColorColoursWindowAndStaffAndIsKeptForTheNextStart()
    {
        Open();
        Field<ToolStripMenuItem>("slateBGMenuItem").PerformClick();
        Color slate = window.BackColor;
        Assert.NotEqual(Color.White, slate);
        Assert.Equal(slate, Field<Panel>("StaffPanel").BackColor);
        Assert.True(Field<ToolStripMenuItem>("slateBGMenuItem").Checked);
        Assert.False(Field<ToolStripMenuItem>("whiteBGMenuItem").Checked);
        Field<ToolStripMenuItem>("InternetSetupMenuItem").PerformClick();

        // File > Exit saves the settings; the next window starts with them.
        Field<ToolStripMenuItem>("quitMenuItem").PerformClick();
        Application.DoEvents();
        window.Dispose();
        Open();
        Assert.Equal(slate, window.BackColor);
        Assert.True(Field<ToolStripMenuItem>("slateBGMenuItem").Checked);
        Assert.True(Field<Panel>("InternetSetupPanel").Visible);
        Assert.True(Field<ToolStripMenuItem>("InternetSetupMenuItem").Checked);
    }

    [Fact]
    public void FullScreenFillsTheScreenAndEscapeRestoresTheWindow()
    {
        Open();
        Rectangle bounds = window.Bounds;
        Field<ToolStripMenuItem>("fullScreenToolStripMenuItem").PerformClick();
        Assert.Equal(FormBorderStyle.None, window.FormBorderStyle);
        Assert.Equal(Screen.FromControl(window).Bounds, window.Bounds);
        Assert.True(Field<ToolStripMenuItem>("exitFullScreenToolStripMenuItem").Enabled);

        typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { new KeyEventArgs(Keys.Escape) });
        Assert.Equal(FormBorderStyle.Sizable, window.FormBorderStyle);
        Assert.Equal(bounds, window.Bounds);
        Assert.True(Field<ToolStripMenuItem>("fullScreenToolStripMenuItem").Enabled);
    }

    [Fact]
    public void HelpItemsOpenTheirAddressAndAboutShowsTheAboutBox()
    {
        // An executable address stands in for the system's handler: it notes that it was opened.
        string opened = Path.Combine(settingsHome, "opened");
        string handler = Path.Combine(settingsHome, "open.sh");
        Directory.CreateDirectory(settingsHome);
        File.WriteAllText(handler, "#!/bin/sh\necho opened > '" + opened + "'\n");
        System.Diagnostics.Process.Start("chmod", "+x '" + handler + "'").WaitForExit();
        Open();
        object settings = typeof(MainWindow).GetField("globalSettings", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        settings.GetType().GetField("gHelpAddress").SetValue(settings, handler);
        Field<ToolStripMenuItem>("internetMIDIHelpToolStripMenuItem").PerformClick();
        for (int i = 0; i < 50 && !File.Exists(opened); i++)
            System.Threading.Thread.Sleep(100);
        Assert.True(File.Exists(opened));

        AboutBox shown = null;
        Timer close = new Timer { Interval = 200 };
        close.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms)
                if (form is AboutBox)
                    shown = (AboutBox)form;
            if (shown != null)
                shown.Close();
        };
        close.Start();
        Field<ToolStripMenuItem>("aboutInternetMIDIToolStripMenuItem").PerformClick();
        close.Stop();
        Assert.NotNull(shown);
        Assert.NotNull(shown.AcceptButton);
    }
}
