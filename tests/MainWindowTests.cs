using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using InternetMIDI;
using Microsoft.Win32;
using Xunit;

// The windows share static state and one single-instance mutex: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens the main window under Xvfb with no saved settings, and puts back the user's settings
/// afterwards.
/// </summary>
public abstract class WindowTestBase : IDisposable
{
    protected readonly string tempFolder = Path.Combine(Path.GetTempPath(), "InternetMIDI.Tests." + Guid.NewGuid().ToString("N"));
    protected MainWindow window;
    protected string input;
    protected string output;
    readonly Dictionary<string, object> savedSettings = new Dictionary<string, object>();

    protected WindowTestBase()
    {
        // The window loads its images from Graphics/ beside the program.
        Environment.CurrentDirectory = Path.GetDirectoryName(new Uri(typeof(WindowTestBase).Assembly.CodeBase).LocalPath);
        Directory.CreateDirectory(tempFolder);
        // Keys an earlier test left down stay down in the shared state.
        Array.Clear(Module1.localDownKeys, 0, Module1.localDownKeys.Length);
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(GlobalSettings.RegistryKey))
            if (key != null)
                foreach (string name in key.GetValueNames())
                    savedSettings[name] = key.GetValue(name);
        Registry.CurrentUser.DeleteSubKeyTree(GlobalSettings.RegistryKey, false);
    }

    /// <summary>
    /// Points the stand-in MIDI devices at files of this test.
    /// </summary>
    protected void UseMIDIFiles()
    {
        input = Path.Combine(tempFolder, "in.txt");
        output = Path.Combine(tempFolder, "out.txt");
        File.WriteAllText(input, "");
        Environment.SetEnvironmentVariable("INTERNETMIDI_MIDI_IN", input);
        Environment.SetEnvironmentVariable("INTERNETMIDI_MIDI_OUT", output);
    }

    /// <summary>
    /// The lines the stand-in output device has written.
    /// </summary>
    protected string[] Output()
    {
        return File.Exists(output) ? File.ReadAllLines(output) : new string[0];
    }

    public virtual void Dispose()
    {
        Environment.SetEnvironmentVariable("INTERNETMIDI_MIDI_IN", null);
        Environment.SetEnvironmentVariable("INTERNETMIDI_MIDI_OUT", null);
        if (Module1.gConnectionState != 0)
            CloseDialogsDuring(() => Module1.Disconnect(MainWindow.DisconnectByUser));
        if (window != null)
            window.Dispose();
        // No key stays held for the next test.
        Array.Clear(Module1.localDownKeys, 0, 128);
        Array.Clear(Module1.remoteDownKeys, 0, 128);
        Registry.CurrentUser.DeleteSubKeyTree(GlobalSettings.RegistryKey, false);
        if (savedSettings.Count > 0)
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GlobalSettings.RegistryKey))
                foreach (KeyValuePair<string, object> value in savedSettings)
                    key.SetValue(value.Key, value.Value);
        Directory.Delete(tempFolder, true);
        // Keys and pedals a test left down would show in the next test's keyboard.
        Array.Clear(Module1.localDownKeys, 0, 128);
        Array.Clear(Module1.remoteDownKeys, 0, 128);
        Array.Clear(Module1.pedalValues, 0, 128);
    }

    /// <summary>
    /// Appends to a file that a stand-in device has open for reading.
    /// </summary>
    protected static void Append(string path, string text)
    {
        using (FileStream stream = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
        {
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    /// <summary>
    /// A setting the next window starts with.
    /// </summary>
    protected void SaveSetting(string name, object value)
    {
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GlobalSettings.RegistryKey))
            key.SetValue(name, value);
    }

    /// <summary>
    /// Runs act while closing, with their default button, the dialogs it opens; returns their
    /// titles.
    /// </summary>
    protected List<string> CloseDialogsDuring(Action act)
    {
        List<string> titles = new List<string>();
        Timer close = new Timer { Interval = 200 };
        close.Tick += (s, e) =>
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
                if (form.Modal)
                {
                    titles.Add(form.Text + ": " + string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)));
                    form.Close();
                }
        };
        close.Start();
        act();
        close.Stop();
        return titles;
    }

    protected MainWindow Open()
    {
        window = new MainWindow();
        Assert.False(window.IsDisposed);
        window.Show();
        Application.DoEvents();
        return window;
    }

    /// <summary>
    /// File > Exit, which saves the settings, then a new window.
    /// </summary>
    protected MainWindow Reopen()
    {
        Field<ToolStripMenuItem>("quitMenuItem").PerformClick();
        Application.DoEvents();
        window.Dispose();
        return Open();
    }

    protected T Field<T>(string name)
    {
        return (T)typeof(MainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(window);
    }

    protected GlobalSettings Settings
    {
        get { return (GlobalSettings)typeof(MainWindow).GetField("globalSettings", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
    }

    protected void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    /// <summary>
    /// Runs the window's messages until the condition holds or five seconds pass.
    /// </summary>
    protected void WaitFor(Func<bool> condition)
    {
        for (int i = 0; i < 250 && !condition(); i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        Application.DoEvents();
    }

    /// <summary>
    /// Closes the first dialog of type T that opens, after act has set it up, with its OK
    /// button.
    /// </summary>
    protected T AnswerDialog<T>(Action<T> act, Action open) where T : Form
    {
        T shown = null;
        Timer close = new Timer { Interval = 200 };
        close.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms)
                if (form is T)
                    shown = (T)form;
            if (shown == null)
                return;
            close.Stop();
            act(shown);
            ((Button)shown.AcceptButton).PerformClick();
        };
        close.Start();
        open();
        close.Stop();
        return shown;
    }
}

/// <summary>
/// The main window's own jobs, run through its menu items and buttons.
/// </summary>
public class MainWindowTests : WindowTestBase
{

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
    public void ASecondInstanceIsDisposedSoItIsNotShown()
    {
        // Another thread stands for the running instance that holds the single-instance mutex.
        var held = new System.Threading.ManualResetEvent(false);
        var release = new System.Threading.ManualResetEvent(false);
        var other = new System.Threading.Thread(() =>
        {
            using (var mutex = new System.Threading.Mutex(false, "INTERNET_MIDI_SINGLE_INSTANCE_MUTEX"))
            {
                mutex.WaitOne();
                held.Set();
                release.WaitOne();
                mutex.ReleaseMutex();
            }
        });
        other.Start();
        held.WaitOne();
        try { Assert.True(new MainWindow().IsDisposed); }
        finally { release.Set(); other.Join(); }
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
        Reopen();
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
        string opened = Path.Combine(tempFolder, "opened");
        string handler = Path.Combine(tempFolder, "open.sh");
        File.WriteAllText(handler, "#!/bin/sh\necho opened > '" + opened + "'\n");
        System.Diagnostics.Process.Start("chmod", "+x '" + handler + "'").WaitForExit();
        Open();
        Settings.gHelpAddress = handler;
        Field<ToolStripMenuItem>("internetMIDIHelpToolStripMenuItem").PerformClick();
        for (int i = 0; i < 50 && !File.Exists(opened); i++)
            System.Threading.Thread.Sleep(100);
        Assert.True(File.Exists(opened));

        AboutBox shown = AnswerDialog<AboutBox>(about => { }, () => Field<ToolStripMenuItem>("aboutInternetMIDIToolStripMenuItem").PerformClick());
        Assert.NotNull(shown);
    }
}
