/*
 * Wraps a COM ActiveX control in a Windows Forms AxHost so it can sit on a form and be driven from
 * .NET code. The base class creates the control from its class ID. AttachInterfaces then stores
 * the control's ICommToneX interface in ocx, and CreateSink connects a multicaster object to the
 * control's ICommToneXEvents connection point. Properties and methods such as OpenPort, SendAscii,
 * SendHex and ClosePort forward straight to ocx and throw InvalidActiveXStateException while it is
 * null; Font and Enabled instead fall back to the base values. Each control event has a delegate
 * field, a synchronized add/remove pair and an internal RaiseOn method that invokes the delegate
 * when handlers exist.
 */
using OpenPort;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using stdole;

namespace AxOpenPort
{
	/// <summary>
	/// The class ID in this attribute is the same string passed to the base constructor below, and
	/// DesignTimeVisible(true) lets designers offer the wrapper as a component.
	/// </summary>
	[AxHost.Clsid("{130a0c0e-5cc8-4379-a3cd-e6eabb125142}")]
	[DesignTimeVisible(true)]
	public class AxCommToneX : AxHost
	{
		/// <summary>
		/// Typed interface to the hosted control, assigned only in AttachInterfaces. It is null
		/// before then or if the cast there fails, and each member that reaches the control checks
		/// it first.
		/// </summary>
		private ICommToneX ocx;

		/// <summary>
		/// Sink object built in CreateSink and handed to the connection point as the receiver of
		/// ICommToneXEvents calls.
		/// </summary>
		private AxCommToneXEventMulticaster eventMulticaster;

		/// <summary>
		/// Connection made in CreateSink. DetachSink disconnects through it, and it stays null if
		/// CreateSink failed before assigning it.
		/// </summary>
		private ConnectionPointCookie cookie;

		/// <summary>
		/// Backing delegates for the events below. Each is null until a handler is added and
		/// returns to null when the last handler is removed.
		/// </summary>
		private EventHandler onActivate;

		private EventHandler onClick;

		private EventHandler onCreate;

		private EventHandler onDblClick;

		private EventHandler onDestroy;

		private EventHandler onDeactivate;

		/// <summary>
		/// Unlike the EventHandler fields, this field and the two fields below use event-specific
		/// argument classes that carry the control's values.
		/// </summary>
		private ICommToneXEvents_OnKeyPressEventHandler onKeyPress;

		private EventHandler onPaint;

		private ICommToneXEvents_OnRecvEventHandler onRecv;

		private ICommToneXEvents_OnCommErrorEventHandler onCommError;

		/// <summary>
		/// Reads and writes the control's own Visible through ocx, not the Visible that AxHost
		/// inherits from Control. The property is hidden from the property grid and from designer
		/// serialization.
		/// </summary>
		[DispId(201)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool CtlVisible
		{
			get
			{
				// Every ocx-backed member uses this guard: with no control attached, the exception
				// names the member and says whether it was a get, a set or an invoke.
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Visible;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Visible = value;
			}
		}

		/// <summary>
		/// Serialization is hidden, so the designer writes no assignment for this property into
		/// generated code.
		/// </summary>
		[DispId(202)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool AutoScroll
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AutoScroll", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.AutoScroll;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AutoScroll", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.AutoScroll = value;
			}
		}

		/// <summary>
		/// Maps to the control's AutoSize, kept apart from the AutoSize member inherited from
		/// Control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(203)]
		public virtual bool CtlAutoSize
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlAutoSize", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.AutoSize;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlAutoSize", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.AutoSize = value;
			}
		}

		/// <summary>
		/// Passes the TxActiveFormBorderStyle value through unchanged in both directions.
		/// </summary>
		[DispId(204)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TxActiveFormBorderStyle AxBorderStyle
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AxBorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.AxBorderStyle;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AxBorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.AxBorderStyle = value;
			}
		}

		/// <summary>
		/// The string goes through as is; this side applies no null or length check.
		/// </summary>
		[DispId(-518)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string Caption
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Caption", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Caption;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Caption", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Caption = value;
			}
		}

		/// <summary>
		/// The control stores colours as a 32-bit OLE colour, so the getter converts with
		/// GetColorFromOleColor and the setter with GetOleColorFromColor. For example, Color.Red is
		/// sent as 0x000000FF, with red in the low byte, and reading it back gives a Color again.
		/// </summary>
		[ComAliasName("System.UInt32")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(-501)]
		public virtual Color Color
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Color", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return AxHost.GetColorFromOleColor(this.ocx.Color);
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Color", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Color = AxHost.GetOleColorFromColor(value);
			}
		}

		[ComAliasName("stdole.IFontDisp")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(-512)]
		public override System.Drawing.Font Font
		{
			get
			{
				// Returns the base Font instead of throwing while no control is attached or AxHost
				// reports its properties as not yet valid.
				if (this.ocx == null || !base.PropsValid())
				{
					return base.Font;
				}
				return AxHost.GetFontFromIFont(this.ocx.get_Font());
			}
			set
			{
				// The font is converted first and base.Font is stored even without a control, so
				// the host keeps the value. The control receives the IFontDisp only when ocx
				// exists.
				IFontDisp fontDisp = (IFontDisp)AxHost.GetIFontFromFont(value);
				base.Font = value;
				if (this.ocx != null)
				{
					this.ocx.let_Font(fontDisp);
				}
			}
		}

		/// <summary>
		/// A boolean forwarded unchanged in both directions.
		/// </summary>
		[DispId(205)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool KeyPreview
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("KeyPreview", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.KeyPreview;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("KeyPreview", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.KeyPreview = value;
			}
		}

		/// <summary>
		/// The integer is passed through unchanged; no range check is made on this side.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(206)]
		public virtual int PixelsPerInch
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PixelsPerInch", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.PixelsPerInch;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PixelsPerInch", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.PixelsPerInch = value;
			}
		}

		/// <summary>
		/// The enum value is forwarded as is.
		/// </summary>
		[DispId(207)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TxPrintScale PrintScale
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PrintScale", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.PrintScale;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PrintScale", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.PrintScale = value;
			}
		}

		[DispId(208)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool Scaled
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Scaled", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Scaled;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Scaled", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Scaled = value;
			}
		}

		/// <summary>
		/// Read-only: there is only a getter, so .NET code can read this state but cannot set it.
		/// </summary>
		[DispId(209)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool Active
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Active", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Active;
			}
		}

		/// <summary>
		/// Read and write are forwarded directly and the property is hidden from the property grid.
		/// </summary>
		[Browsable(false)]
		[DispId(210)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool DropTarget
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("DropTarget", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.DropTarget;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("DropTarget", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.DropTarget = value;
			}
		}

		/// <summary>
		/// The path string is forwarded without checking that the file exists.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DispId(211)]
		public virtual string HelpFile
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("HelpFile", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.HelpFile;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("HelpFile", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.HelpFile = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DispId(212)]
		public virtual bool ScreenSnap
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ScreenSnap", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.ScreenSnap;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ScreenSnap", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.ScreenSnap = value;
			}
		}

		/// <summary>
		/// The integer is forwarded unchanged and is read and written like ScreenSnap above.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DispId(213)]
		public virtual int SnapBuffer
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("SnapBuffer", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.SnapBuffer;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("SnapBuffer", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.SnapBuffer = value;
			}
		}

		/// <summary>
		/// Reaches the control's DoubleBuffered setting, not the double-buffering of the host
		/// window.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(214)]
		public virtual bool DoubleBuffered
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("DoubleBuffered", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.DoubleBuffered;
			}
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("DoubleBuffered", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.DoubleBuffered = value;
			}
		}

		/// <summary>
		/// Read-only, like Active.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(215)]
		public virtual bool AlignDisabled
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AlignDisabled", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.AlignDisabled;
			}
		}

		/// <summary>
		/// Read-only count taken from the control on each get; nothing is cached here.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DispId(216)]
		public virtual int VisibleDockClientCount
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("VisibleDockClientCount", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.VisibleDockClientCount;
			}
		}

		/// <summary>
		/// Overrides Control.Enabled. Unlike most members here, neither accessor throws when no
		/// control is attached.
		/// </summary>
		[DispId(-514)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool Enabled
		{
			get
			{
				// Uses the base value until a control is attached and its properties are valid.
				if (this.ocx == null || !base.PropsValid())
				{
					return base.Enabled;
				}
				return this.ocx.Enabled;
			}
			set
			{
				// The base is updated first, so the host window's enabled state always follows.
				// The value is then mirrored to the control only if ocx exists.
				base.Enabled = value;
				if (this.ocx != null)
				{
					this.ocx.Enabled = value;
				}
			}
		}

		/// <summary>
		/// Each event has explicit accessors that lock on the instance while combining or removing
		/// delegates, so concurrent subscribes don't overwrite each other. Removing a handler that
		/// was never added leaves the list unchanged.
		/// </summary>
		public event EventHandler OnActivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.onActivate = (EventHandler)System.Delegate.Combine(this.onActivate, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.onActivate = (EventHandler)System.Delegate.Remove(this.onActivate, value);
			}
		}

		public event EventHandler OnClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.onClick = (EventHandler)System.Delegate.Combine(this.onClick, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.onClick = (EventHandler)System.Delegate.Remove(this.onClick, value);
			}
		}

		public event EventHandler OnCreate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.onCreate = (EventHandler)System.Delegate.Combine(this.onCreate, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.onCreate = (EventHandler)System.Delegate.Remove(this.onCreate, value);
			}
		}

		public event EventHandler OnDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.onDblClick = (EventHandler)System.Delegate.Combine(this.onDblClick, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.onDblClick = (EventHandler)System.Delegate.Remove(this.onDblClick, value);
			}
		}

		public event EventHandler OnDestroy
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.onDestroy = (EventHandler)System.Delegate.Combine(this.onDestroy, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.onDestroy = (EventHandler)System.Delegate.Remove(this.onDestroy, value);
			}
		}

		public event EventHandler OnDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.onDeactivate = (EventHandler)System.Delegate.Combine(this.onDeactivate, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.onDeactivate = (EventHandler)System.Delegate.Remove(this.onDeactivate, value);
			}
		}

		/// <summary>
		/// Handlers receive the key value inside an ICommToneXEvents_OnKeyPressEvent.
		/// </summary>
		public event ICommToneXEvents_OnKeyPressEventHandler OnKeyPress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.onKeyPress = (ICommToneXEvents_OnKeyPressEventHandler)System.Delegate.Combine(this.onKeyPress, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.onKeyPress = (ICommToneXEvents_OnKeyPressEventHandler)System.Delegate.Remove(this.onKeyPress, value);
			}
		}

		public event EventHandler OnPaint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.onPaint = (EventHandler)System.Delegate.Combine(this.onPaint, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.onPaint = (EventHandler)System.Delegate.Remove(this.onPaint, value);
			}
		}

		/// <summary>
		/// Handlers receive the dwData string and the dwSize count inside an
		/// ICommToneXEvents_OnRecvEvent.
		/// </summary>
		public event ICommToneXEvents_OnRecvEventHandler OnRecv
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.onRecv = (ICommToneXEvents_OnRecvEventHandler)System.Delegate.Combine(this.onRecv, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.onRecv = (ICommToneXEvents_OnRecvEventHandler)System.Delegate.Remove(this.onRecv, value);
			}
		}

		/// <summary>
		/// Handlers receive the sError text inside an ICommToneXEvents_OnCommErrorEvent.
		/// </summary>
		public event ICommToneXEvents_OnCommErrorEventHandler OnCommError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.onCommError = (ICommToneXEvents_OnCommErrorEventHandler)System.Delegate.Combine(this.onCommError, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.onCommError = (ICommToneXEvents_OnCommErrorEventHandler)System.Delegate.Remove(this.onCommError, value);
			}
		}

		/// <summary>
		/// Passes the class ID to AxHost, which creates the control from it. Registering AboutBox
		/// routes the host's about-box request to the method below.
		/// </summary>
		public AxCommToneX()
			: base("130a0c0e-5cc8-4379-a3cd-e6eabb125142")
		{
			base.SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(this.AboutBox));
		}

		public virtual void AboutBox()
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			this.ocx.AboutBox();
		}

		/// <summary>
		/// No port state is tracked here, so nothing on this side stops a call before OpenPort.
		/// </summary>
		public virtual void ClosePort()
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("ClosePort", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			this.ocx.ClosePort();
		}

		/// <summary>
		/// Sends the string as given and returns the control's integer result unchanged; no null
		/// check is made here.
		/// </summary>
		public virtual int SendAscii(string sData)
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("SendAscii", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.SendAscii(sData);
		}

		/// <summary>
		/// All five settings travel as text with no parsing or validation here, and the control's
		/// bool result is returned unchanged.
		/// </summary>
		public virtual bool OpenPort(string sComPort, string sBaudRate, string sDataBit, string sParityBit, string sStopBit)
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("OpenPort", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.OpenPort(sComPort, sBaudRate, sDataBit, sParityBit, sStopBit);
		}

		/// <summary>
		/// Works like SendAscii but goes through the control's SendHex entry, with no conversion of
		/// the string on this side.
		/// </summary>
		public virtual int SendHex(string sData)
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("SendHex", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.SendHex(sData);
		}

		/// <summary>
		/// AxHost hook for connecting events. It uses ocx as the connection-point source, so it
		/// depends on AttachInterfaces having set ocx.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				this.eventMulticaster = new AxCommToneXEventMulticaster(this);
				// Advises the control's ICommToneXEvents connection point with the multicaster. If
				// this throws, the exception is discarded, cookie stays null and no control events
				// reach the handlers.
				this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ICommToneXEvents));
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Undoes the advise made in CreateSink. Any exception is discarded, including one from a
		/// null cookie after a failed CreateSink.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				this.cookie.Disconnect();
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// AxHost calls this once the control exists. GetOcx returns the control object and the
		/// cast gives the typed interface.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				// If the cast throws, the exception is discarded and ocx stays null, so later
				// members throw InvalidActiveXStateException.
				this.ocx = (ICommToneX)base.GetOcx();
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Each RaiseOn method fires its matching event. It checks for null because the backing
		/// field is null while nobody is subscribed, and it passes sender and arguments through
		/// unchanged.
		/// </summary>
		internal void RaiseOnOnActivate(object sender, EventArgs e)
		{
			if (this.onActivate != null)
			{
				this.onActivate(sender, e);
			}
		}

		internal void RaiseOnOnClick(object sender, EventArgs e)
		{
			if (this.onClick != null)
			{
				this.onClick(sender, e);
			}
		}

		internal void RaiseOnOnCreate(object sender, EventArgs e)
		{
			if (this.onCreate != null)
			{
				this.onCreate(sender, e);
			}
		}

		internal void RaiseOnOnDblClick(object sender, EventArgs e)
		{
			if (this.onDblClick != null)
			{
				this.onDblClick(sender, e);
			}
		}

		internal void RaiseOnOnDestroy(object sender, EventArgs e)
		{
			if (this.onDestroy != null)
			{
				this.onDestroy(sender, e);
			}
		}

		internal void RaiseOnOnDeactivate(object sender, EventArgs e)
		{
			if (this.onDeactivate != null)
			{
				this.onDeactivate(sender, e);
			}
		}

		/// <summary>
		/// The key argument object is passed to handlers as received.
		/// </summary>
		internal void RaiseOnOnKeyPress(object sender, ICommToneXEvents_OnKeyPressEvent e)
		{
			if (this.onKeyPress != null)
			{
				this.onKeyPress(sender, e);
			}
		}

		internal void RaiseOnOnPaint(object sender, EventArgs e)
		{
			if (this.onPaint != null)
			{
				this.onPaint(sender, e);
			}
		}

		/// <summary>
		/// The dwData and dwSize values reach handlers inside the argument object exactly as passed
		/// in.
		/// </summary>
		internal void RaiseOnOnRecv(object sender, ICommToneXEvents_OnRecvEvent e)
		{
			if (this.onRecv != null)
			{
				this.onRecv(sender, e);
			}
		}

		/// <summary>
		/// The sError argument object is passed through as received.
		/// </summary>
		internal void RaiseOnOnCommError(object sender, ICommToneXEvents_OnCommErrorEvent e)
		{
			if (this.onCommError != null)
			{
				this.onCommError(sender, e);
			}
		}
	}
}
