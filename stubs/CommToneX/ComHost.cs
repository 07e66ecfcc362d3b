// Stand-in for what COM and AxHost do on Windows and Mono does not: Mono's AxHost creates no
// ActiveX control and connects no events, and the runtime creates no event provider for a
// managed object's ComEventInterface.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using AxOpenPort;

namespace OpenPort.StandIn
{
	public static class ComHost
	{
		/// <summary>
		/// What AxHost does when it creates the control: stores it where GetOcx() reads it, lets the
		/// wrapper attach its interfaces, and advises the wrapper's event sink on the control, as
		/// CreateSink does on Windows (under Mono its ConnectionPointCookie is not implemented).
		/// </summary>
		public static void Attach(AxCommToneX host, object control)
		{
			typeof(AxHost).GetField("instance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(host, control);
			typeof(AxCommToneX).GetMethod("AttachInterfaces", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host, null);
			Guid iid = typeof(ICommToneXEvents).GUID;
			IConnectionPoint point;
			((IConnectionPointContainer)control).FindConnectionPoint(ref iid, out point);
			int cookie;
			point.Advise(new AxCommToneXEventMulticaster(host), out cookie);
		}

		/// <summary>
		/// What the runtime does when a handler is added to a COM object's events: creates the
		/// event provider that ICommToneXEvents_Event's ComEventInterface names, over the control.
		/// </summary>
		public static ICommToneXEvents_Event Events(object control)
		{
			ComEventInterfaceAttribute events = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(ICommToneXEvents_Event), typeof(ComEventInterfaceAttribute));
			return (ICommToneXEvents_Event)Activator.CreateInstance(events.EventProvider, control);
		}
	}
}
