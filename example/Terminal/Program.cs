// Example: a line terminal on AxCommToneX. Terminal.exe PORT [BAUD DATA PARITY STOP], defaults
// 9600 8 N 1. Each line typed is sent with a CR; "hex 41 42 0D" sends those bytes.
using System;
using AxOpenPort;
using OpenPort.StandIn;

namespace Terminal
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			string[] settings = { null, "9600", "8", "N", "1" };
			Array.Copy(args, settings, Math.Min(args.Length, settings.Length));
			AxCommToneX port = new AxCommToneX();
			ComHost.Attach(port, new CommToneXControl());
			port.OnRecv += (sender, e) => Console.WriteLine("<< " + e.dwData.TrimEnd('\r', '\n') + " (" + e.dwSize + " bytes)");
			port.OnCommError += (sender, e) => Console.WriteLine("!! " + e.sError);
			if (!port.OpenPort(settings[0], settings[1], settings[2], settings[3], settings[4]))
			{
				return 1;
			}
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				int sent = line.StartsWith("hex ") ? port.SendHex(line.Substring(4)) : port.SendAscii(line + "\r");
				Console.WriteLine(">> " + sent + " bytes");
			}
			port.ClosePort();
			return 0;
		}
	}
}
