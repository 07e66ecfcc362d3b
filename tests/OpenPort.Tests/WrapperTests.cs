using System;
using System.Threading;
using System.Windows.Forms;
using AxOpenPort;
using OpenPort.StandIn;
using Xunit;

namespace OpenPort.Tests
{
	public class WrapperTests
	{
		/// <summary>
		/// Returns a wrapper whose control is already in place, as AxHost would leave it after
		/// creating it; tests that inspect the control's own state create it themselves and keep
		/// the reference.
		/// </summary>
		private static AxCommToneX Attached(CommToneXControl control)
		{
			AxCommToneX ax = new AxCommToneX();
			ComHost.Attach(ax, control);
			return ax;
		}

		[Fact]
		public void MembersThrowBeforeTheControlExists()
		{
			AxCommToneX ax = new AxCommToneX();
			// Each assert checks only that the exception's text names the member that was called.
			Assert.Contains("OpenPort", Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.OpenPort("ttyV0", "9600", "8", "N", "1")).ToString());
			Assert.Contains("SendAscii", Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.SendAscii("AT")).ToString());
			Assert.Contains("Caption", Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.Caption).ToString());
		}

		[Fact]
		public void OpenedPortSendsTextAndHex()
		{
			using (SerialLine line = new SerialLine())
			{
				AxCommToneX ax = Attached(new CommToneXControl());
				Assert.True(ax.OpenPort(line.A, "9600", "8", "N", "1"));
				// SendAscii returns the count of bytes written, three for 'A', 'T' and CR, and
				// line.Read(3) confirms that they reached the B end.
				Assert.Equal(3, ax.SendAscii("AT\r"));
				Assert.Equal("AT\r", line.Read(3));
				// Whitespace is stripped before pairing, so "41 42 0D" becomes the digits 41420D
				// and the bytes 0x41, 0x42 and 0x0D, which read back as "AB\r".
				Assert.Equal(3, ax.SendHex("41 42 0D"));
				Assert.Equal("AB\r", line.Read(3));
				ax.ClosePort();
			}
		}

		[Fact]
		public void ReceivedDataReachesTheWrapperHandler()
		{
			using (SerialLine line = new SerialLine())
			using (ManualResetEventSlim received = new ManualResetEventSlim())
			{
				AxCommToneX ax = Attached(new CommToneXControl());
				object sender = null;
				ICommToneXEvents_OnRecvEvent recv = null;
				// The handler runs on the control's receive thread, so the test waits on received
				// before it reads sender and recv.
				ax.OnRecv += (s, e) => { sender = s; recv = e; received.Set(); };
				Assert.True(ax.OpenPort(line.A, "9600", "8", "N", "1"));
				line.Write("OK");
				SerialLine.Wait(received);
				// The sender must be the wrapper itself, not the control that raised the event.
				Assert.Same(ax, sender);
				Assert.Equal("OK", recv.dwData);
				Assert.Equal(2, recv.dwSize);
				ax.ClosePort();
			}
		}

		[Fact]
		public void BadSettingAndClosedPortRaiseCommError()
		{
			using (SerialLine line = new SerialLine())
			{
				AxCommToneX ax = Attached(new CommToneXControl());
				string error = null;
				ax.OnCommError += (s, e) => error = e.sError;
				// "fast" fails int.TryParse, so OpenPort raises OnCommError with that value in its
				// message and returns false, both before the call returns.
				Assert.False(ax.OpenPort(line.A, "fast", "8", "N", "1"));
				Assert.Contains("fast", error);
				Assert.True(ax.OpenPort(line.A, "9600", "8", "N", "1"));
				ax.ClosePort();
				// Clearing error means the next assert sees only the error raised by sending on
				// the closed port, whose writer is null.
				error = null;
				Assert.Equal(0, ax.SendAscii("AT\r"));
				Assert.NotNull(error);
			}
		}

		[Fact]
		public void PropertiesAreReadAndWrittenOnTheControl()
		{
			CommToneXControl control = new CommToneXControl();
			AxCommToneX ax = Attached(control);
			ax.Caption = "Terminal";
			// The wrapper's CtlVisible is expected to reach the control's Visible property, as the
			// asserts below check in both directions.
			ax.CtlVisible = true;
			Assert.Equal("Terminal", control.Caption);
			Assert.True(control.Visible);
			Assert.Equal("Terminal", ax.Caption);
			Assert.True(ax.CtlVisible);
		}

		[Fact]
		public void KeyAndWindowEventsReachTheWrapper()
		{
			AxCommToneX ax = Attached(new CommToneXControl());
			// Calling this multicaster directly raises the wrapper's events the way an advised
			// control would.
			AxCommToneXEventMulticaster sink = new AxCommToneXEventMulticaster(ax);
			ax.OnKeyPress += (s, e) => e.key = (short)char.ToUpperInvariant((char)e.key);
			object clicked = null;
			ax.OnClick += (s, e) => clicked = s;
			short key = (short)'a';
			// key is passed by ref, so the handler's upper-casing comes back to the caller: 'a'
			// (97) returns as 'A' (65).
			sink.OnKeyPress(ref key);
			sink.OnClick();
			Assert.Equal((short)'A', key);
			Assert.Same(ax, clicked);
		}

		[Fact]
		public void EachEventHandlerWithoutTheWrapperHasItsOwnSink()
		{
			using (SerialLine line = new SerialLine())
			using (ManualResetEventSlim first = new ManualResetEventSlim())
			using (ManualResetEventSlim second = new ManualResetEventSlim())
			{
				CommToneXControl control = new CommToneXControl();
				// Each += on this provider is expected to advise its own sink on the control, so
				// that -= can unadvise just that one.
				ICommToneXEvents_Event events = ComHost.Events(control);
				string firstData = null;
				int firstSize = 0;
				ICommToneXEvents_OnRecvEventHandler removed = (data, size) => { firstData = data; firstSize = size; first.Set(); };
				events.OnRecv += removed;
				events.OnRecv += (data, size) => second.Set();
				Assert.True(control.OpenPort(line.A, "9600", "8", "N", "1"));
				line.Write("OK");
				SerialLine.Wait(first);
				Assert.Equal("OK", firstData);
				Assert.Equal(2, firstSize);
				// Waiting for the second handler as well ensures the delivery of "OK" has finished
				// before the resets, so it cannot set either event late.
				SerialLine.Wait(second);
				events.OnRecv -= removed;
				first.Reset();
				second.Reset();
				line.Write("again");
				SerialLine.Wait(second);
				// Once second has seen "again", the removed handler has had its chance to run and
				// must not have done so.
				Assert.False(first.IsSet);
				control.ClosePort();
			}
		}
	}
}
