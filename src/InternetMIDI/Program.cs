using System;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("InternetMIDI.Tests")]

namespace InternetMIDI
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			throw new NotImplementedException();
		}
	}
}
