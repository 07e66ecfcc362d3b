using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace OpenPort.Tests
{
	/// <summary>
	/// A serial line for one test: a socat pseudo-terminal pair whose ends are the links A and B in
	/// a temporary folder. The test's end is B, read and written through two FileStreams.
	/// </summary>
	public sealed class SerialLine : IDisposable
	{
		private const int TimeLimit = 5000;

		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		private readonly Process socat;

		private readonly FileStream reader;

		private readonly FileStream writer;

		public SerialLine()
		{
			Directory.CreateDirectory(this.folder);
			this.A = Path.Combine(this.folder, "A");
			string b = Path.Combine(this.folder, "B");
			this.socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + this.A + " pty,raw,echo=0,link=" + b) { UseShellExecute = false });
			Stopwatch waited = Stopwatch.StartNew();
			while (!File.Exists(this.A) || !File.Exists(b))
			{
				Assert.True(waited.ElapsedMilliseconds < TimeLimit, "socat made no pseudo-terminal pair");
				Thread.Sleep(20);
			}
			this.reader = new FileStream(b, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			this.writer = new FileStream(b, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
		}

		/// <summary>The end of the line that the control opens.</summary>
		public string A { get; private set; }

		public string Read(int count)
		{
			byte[] buffer = new byte[count];
			for (int read = 0; read < count; )
			{
				Task<int> next = this.reader.ReadAsync(buffer, read, count - read);
				Assert.True(next.Wait(TimeLimit), "B received " + read + " of " + count + " bytes");
				read += next.Result;
			}
			return Encoding.ASCII.GetString(buffer);
		}

		public void Write(string text)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(text);
			this.writer.Write(bytes, 0, bytes.Length);
			this.writer.Flush();
		}

		public static void Wait(ManualResetEventSlim signal)
		{
			Assert.True(signal.Wait(TimeLimit), "the event was not raised in time");
		}

		public void Dispose()
		{
			this.socat.Kill();
			this.socat.WaitForExit();
			this.writer.Dispose();
			this.reader.Dispose();
			Directory.Delete(this.folder, true);
		}
	}
}
