// Stand-in for the native serial-port control that COM creates for class id
// 130A0C0E-5CC8-4379-A3CD-E6EABB125142, which this machine does not have. It opens a serial
// device (here one end of a socat pseudo-terminal pair) with two FileStreams and raises the
// control's events on the sinks advised on its ICommToneXEvents connection point. It has no
// window, so it raises no key or window events of its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace OpenPort.StandIn
{
	/// <summary>
	/// Validates the port settings, opens the device path twice (an unbuffered read stream and a
	/// write stream) and starts a background receive thread for each successful open, which passes
	/// every chunk it reads to OnRecv. Validation, open and send failures go to OnCommError
	/// instead. The class serves its own single connection point, for ICommToneXEvents only. Raise
	/// copies the sink table under its lock, so sinks can be advised or removed while an event
	/// runs. Reopening or closing replaces the reader, so an older receive thread stops after its
	/// next read.
	/// </summary>
	public class CommToneXControl : ICommToneX, IConnectionPointContainer, IConnectionPoint
	{
		private readonly Dictionary<int, ICommToneXEvents> sinks = new Dictionary<int, ICommToneXEvents>();

		private int nextCookie;

		private FileStream reader;

		private FileStream writer;

		private stdole.IFontDisp font;

		public bool Visible { get; set; }

		public bool AutoScroll { get; set; }

		public bool AutoSize { get; set; }

		public TxActiveFormBorderStyle AxBorderStyle { get; set; }

		public string Caption { get; set; }

		public uint Color { get; set; }

		public bool KeyPreview { get; set; }

		public int PixelsPerInch { get; set; }

		public TxPrintScale PrintScale { get; set; }

		public bool Scaled { get; set; }

		public bool Active
		{
			get { return false; }
		}

		public bool DropTarget { get; set; }

		public string HelpFile { get; set; }

		public bool ScreenSnap { get; set; }

		public int SnapBuffer { get; set; }

		public bool DoubleBuffered { get; set; }

		public bool AlignDisabled
		{
			get { return false; }
		}

		public int VisibleDockClientCount
		{
			get { return 0; }
		}

		public bool Enabled { get; set; }

		public stdole.IFontDisp get_Font()
		{
			return this.font;
		}

		public void let_Font(stdole.IFontDisp Value)
		{
			this.font = Value;
		}

		public void set_Font(ref stdole.IFontDisp Value)
		{
			this.font = Value;
		}

		public void AboutBox()
		{
			MessageBox.Show("CommToneX serial-port control (stand-in)", "About CommToneX");
		}

		public bool OpenPort(string sComPort, string sBaudRate, string sDataBit, string sParityBit, string sStopBit)
		{
			this.ClosePort();
			int baud;
			int data;
			string error = null;
			if (!int.TryParse(sBaudRate, out baud) || baud <= 0)
			{
				error = "bad baud rate: " + sBaudRate;
			}
			else if (!int.TryParse(sDataBit, out data) || data < 5 || data > 8)
			{
				error = "bad data bits: " + sDataBit;
			}
			else if (string.IsNullOrEmpty(sParityBit) || "NEOMS".IndexOf(char.ToUpperInvariant(sParityBit[0])) < 0)
			{
				error = "bad parity: " + sParityBit;
			}
			else if (sStopBit != "1" && sStopBit != "1.5" && sStopBit != "2")
			{
				error = "bad stop bits: " + sStopBit;
			}
			else
			{
				try
				{
					this.reader = new FileStream(sComPort, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
					this.writer = new FileStream(sComPort, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
					FileStream stream = this.reader;
					new Thread(() => this.Receive(stream)) { IsBackground = true }.Start();
					return true;
				}
				catch (Exception e)
				{
					this.ClosePort();
					error = "cannot open port " + sComPort + ": " + e.Message;
				}
			}
			this.RaiseCommError(error);
			return false;
		}

		public void ClosePort()
		{
			if (this.reader != null)
			{
				this.reader.Dispose();
			}
			if (this.writer != null)
			{
				this.writer.Dispose();
			}
			this.reader = null;
			this.writer = null;
		}

		public int SendAscii(string sData)
		{
			return this.Send(Encoding.ASCII.GetBytes(sData));
		}

		public int SendHex(string sData)
		{
			string digits = new string(sData.Where(c => !char.IsWhiteSpace(c)).ToArray());
			if (digits.Length % 2 != 0 || !digits.All(Uri.IsHexDigit))
			{
				this.RaiseCommError("not whole hex pairs: " + sData);
				return 0;
			}
			byte[] bytes = new byte[digits.Length / 2];
			for (int i = 0; i < bytes.Length; i++)
			{
				bytes[i] = Convert.ToByte(digits.Substring(2 * i, 2), 16);
			}
			return this.Send(bytes);
		}

		private int Send(byte[] bytes)
		{
			try
			{
				if (this.writer == null)
				{
					throw new IOException("port is not open");
				}
				this.writer.Write(bytes, 0, bytes.Length);
				this.writer.Flush();
				return bytes.Length;
			}
			catch (IOException e)
			{
				this.RaiseCommError(e.Message);
				return 0;
			}
		}

		/// <summary>
		/// Raises OnRecv for what arrives until the port is closed; a read that returns after
		/// ClosePort raises nothing.
		/// </summary>
		private void Receive(FileStream stream)
		{
			byte[] buffer = new byte[4096];
			try
			{
				int count;
				while ((count = stream.Read(buffer, 0, buffer.Length)) > 0 && stream == this.reader)
				{
					string text = Encoding.ASCII.GetString(buffer, 0, count);
					this.Raise(sink => sink.OnRecv(text, count));
				}
			}
			catch (Exception)
			{
			}
		}

		private void RaiseCommError(string message)
		{
			this.Raise(sink => sink.OnCommError(message));
		}

		private void Raise(Action<ICommToneXEvents> raise)
		{
			ICommToneXEvents[] advised;
			lock (this.sinks)
			{
				advised = this.sinks.Values.ToArray();
			}
			foreach (ICommToneXEvents sink in advised)
			{
				raise(sink);
			}
		}

		void IConnectionPointContainer.EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new NotSupportedException();
		}

		void IConnectionPointContainer.FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != typeof(ICommToneXEvents).GUID)
			{
				// CONNECT_E_NOCONNECTION, as COM answers for an interface with no connection point.
				throw new COMException("no connection point for " + riid, unchecked((int)0x80040200));
			}
			ppCP = this;
		}

		void IConnectionPoint.GetConnectionInterface(out Guid pIID)
		{
			pIID = typeof(ICommToneXEvents).GUID;
		}

		void IConnectionPoint.GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
		{
			ppCPC = this;
		}

		void IConnectionPoint.Advise(object pUnkSink, out int pdwCookie)
		{
			lock (this.sinks)
			{
				pdwCookie = ++this.nextCookie;
				this.sinks.Add(pdwCookie, (ICommToneXEvents)pUnkSink);
			}
		}

		void IConnectionPoint.Unadvise(int dwCookie)
		{
			lock (this.sinks)
			{
				this.sinks.Remove(dwCookie);
			}
		}

		void IConnectionPoint.EnumConnections(out IEnumConnections ppEnum)
		{
			throw new NotSupportedException();
		}
	}
}
