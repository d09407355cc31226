using System;
using System.Threading;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("InternetMIDI.Tests")]

namespace InternetMIDI
{
	static class Program
	{
		/// <summary>
		/// Shows the splash on its own thread while the main window is built, ends it when the
		/// window is ready, and runs the window unless its constructor disposed it.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Thread splash = new Thread(new ThreadStart(MainWindow.DoSplash));
			splash.SetApartmentState(ApartmentState.STA);
			splash.Start();
			// Mono's font measuring is not safe on two threads at once, so the window is built
			// once the splash has drawn itself.
			AboutBox.SplashShown.WaitOne(5000);
			MainWindow window = new MainWindow();
			splash.Abort();
			splash.Join();
			if (!window.IsDisposed)
				Application.Run(window);
		}
	}
}
