using System;
using System.Windows.Forms;
using AxOpenPort;
using Xunit;

namespace OpenPort.Tests
{
    public class WrapperTests
    {
        [Fact]
        public void MembersThrowBeforeTheControlExists()
        {
            AxCommToneX ax = new AxCommToneX();
            Assert.Contains("OpenPort", Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.OpenPort("ttyV0", "9600", "8", "N", "1")).ToString());
            Assert.Contains("SendAscii", Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.SendAscii("AT")).ToString());
            Assert.Contains("Caption", Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.Caption).ToString());
        }
    }
}
