/*
 * Describes a COM control that opens a port from string settings, sends ASCII or hex text, and
 * reports received data and errors through events. Calls go from managed code through ICommToneX,
 * or through CommToneX and CommToneXClass, to the native object by vtable slot or dispatch id.
 * Events go the other way: subscribing reaches ICommToneXEvents_EventProvider, which finds the
 * control's connection point and advises one ICommToneXEvents_SinkHelper per handler. The control
 * then calls the sink's ICommToneXEvents methods, and the sink forwards each call to its stored
 * delegate. Removing a handler unadvises its sink, and dispatch ids, GUIDs and member order must
 * match the native type library.
 */
namespace OpenPort {
    /// <summary>
    /// Receives the control's outgoing events and forwards each to its delegate field. The COM
    /// connection point calls these methods, so every event method must exist even when no handler
    /// is attached; a null delegate makes the event a no-op instead of throwing back into COM.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ICommToneXEvents_SinkHelper : ICommToneXEvents {
        /// <summary>
        /// Each sink is built for one handler, so the provider's Add sets exactly one of these ten
        /// fields and the other nine stay null for that sink's lifetime. An event of another kind
        /// that reaches this sink therefore does nothing. The fields are public, and the provider's
        /// lambdas assign and read them directly.
        /// </summary>
        public ICommToneXEvents_OnActivateEventHandler m_OnActivateDelegate;
        public ICommToneXEvents_OnClickEventHandler m_OnClickDelegate;
        public ICommToneXEvents_OnCreateEventHandler m_OnCreateDelegate;
        public ICommToneXEvents_OnDblClickEventHandler m_OnDblClickDelegate;
        public ICommToneXEvents_OnDestroyEventHandler m_OnDestroyDelegate;
        public ICommToneXEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;
        public ICommToneXEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
        public ICommToneXEvents_OnPaintEventHandler m_OnPaintDelegate;
        public ICommToneXEvents_OnRecvEventHandler m_OnRecvDelegate;
        public ICommToneXEvents_OnCommErrorEventHandler m_OnCommErrorDelegate;
        /// <summary>
        /// Connection point cookie, 0 until the sink is advised. The same value is needed to
        /// unadvise, so it must be kept for the sink's lifetime.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Calls with DispId 1 on ICommToneXEvents arrive here, because the sink exposes IDispatch
        /// through that interface. The method name itself plays no part in routing.
        /// </summary>
        public void OnActivate() {
            if (m_OnActivateDelegate != null) {
                m_OnActivateDelegate();
                return;
            }
        }

        public void OnClick() {
            if (m_OnClickDelegate != null) {
                m_OnClickDelegate();
                return;
            }
        }

        public void OnCreate() {
            if (m_OnCreateDelegate != null) {
                m_OnCreateDelegate();
                return;
            }
        }

        public void OnDblClick() {
            if (m_OnDblClickDelegate != null) {
                m_OnDblClickDelegate();
                return;
            }
        }

        public void OnDestroy() {
            if (m_OnDestroyDelegate != null) {
                m_OnDestroyDelegate();
                return;
            }
        }

        public void OnDeactivate() {
            if (m_OnDeactivateDelegate != null) {
                m_OnDeactivateDelegate();
                return;
            }
        }

        /// <summary>
        /// The key code is passed by ref so a handler can change it and the control sees the
        /// changed value; with no handler it goes back unchanged.
        /// </summary>
        public void OnKeyPress(ref short key) {
            // The ref passes straight through the delegate, so whatever value the handler leaves
            // in key is what the control reads back.
            if (m_OnKeyPressDelegate != null) {
                m_OnKeyPressDelegate(ref key);
                return;
            }
        }

        public void OnPaint() {
            if (m_OnPaintDelegate != null) {
                m_OnPaintDelegate();
                return;
            }
        }

        /// <summary>
        /// Both arguments go to the handler as received, with no check or conversion here.
        /// </summary>
        public void OnRecv(string dwData, int dwSize) {
            // The name dwData is a string here, and nothing in this method relates dwSize to the
            // string's length.
            if (m_OnRecvDelegate != null) {
                m_OnRecvDelegate(dwData, dwSize);
                return;
            }
        }

        /// <summary>
        /// With no OnCommError handler attached, errors the control reports this way never reach
        /// managed code. The other failure signals here are OpenPort's bool result and the int
        /// results of SendAscii and SendHex.
        /// </summary>
        public void OnCommError(string sError) {
            if (m_OnCommErrorDelegate != null) {
                m_OnCommErrorDelegate(sError);
                return;
            }
        }

        /// <summary>
        /// Internal so only the event plumbing in this assembly creates sinks. Every field starts
        /// null or zero, so an event raised before a handler is attached does nothing.
        /// </summary>
        internal ICommToneXEvents_SinkHelper() {
            // The provider's Add overwrites this value through Advise's out parameter before it
            // stores the sink. A sink whose Advise call threw keeps 0 and is never added to the
            // list.
            m_dwCookie = 0;
            m_OnActivateDelegate = null;
            m_OnClickDelegate = null;
            m_OnCreateDelegate = null;
            m_OnDblClickDelegate = null;
            m_OnDestroyDelegate = null;
            m_OnDeactivateDelegate = null;
            m_OnKeyPressDelegate = null;
            m_OnPaintDelegate = null;
            m_OnRecvDelegate = null;
            m_OnCommErrorDelegate = null;
        }
    }

    /// <summary>
    /// COM coclass wrapper; instances are created through COM by the class GUID and calls go to the
    /// native control, not to these extern bodies. ComSourceInterfaces names the event interface
    /// with a double null terminator, the list format the attribute expects.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ComSourceInterfaces("OpenPort.ICommToneXEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibType(34)]
    [System.Runtime.InteropServices.Guid("130A0C0E-5CC8-4379-A3CD-E6EABB125142")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CommToneXClass : ICommToneX, CommToneX, ICommToneXEvents_Event {
        /// <summary>
        /// Property dispatch ids run from 201 to 216 in declaration order. Each id here must equal
        /// the id on the same member of ICommToneX.
        /// </summary>
        [System.Runtime.InteropServices.DispId(201)]
        public virtual extern bool Visible {
            // InternalCall is what lets an extern accessor have no managed body on a ComImport
            // class. Each accessor carries it separately, so a new setter needs the attribute as
            // well.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(202)]
        public virtual extern bool AutoScroll {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(203)]
        public virtual extern bool AutoSize {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The enum marshals as its underlying int, so the members of TxActiveFormBorderStyle must
        /// keep the numbers the control uses.
        /// </summary>
        [System.Runtime.InteropServices.DispId(204)]
        public virtual extern TxActiveFormBorderStyle AxBorderStyle {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A negative id falls in the range reserved for standard properties; -518 is the standard
        /// caption id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-518)]
        public virtual extern string Caption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// -501 is the standard back-color id. The value is an unsigned 32-bit color as the control
        /// returns it, and no conversion happens here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-501)]
        public virtual extern uint Color {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// DispId -512 is the standard DISPID_FONT, so Font shares one dispatch id across get, let
        /// and set; these three must keep the same id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(-512)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
        public virtual extern stdole.IFontDisp get_Font();
        
        /// <summary>
        /// let_Font takes the font by value, while set_Font takes it by ref for by-reference
        /// property assignment; both update the same property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(-512)]
        public virtual extern void let_Font([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(-512)]
        public virtual extern void set_Font([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
        
        /// <summary>
        /// From here on the numbered ids resume at 205, after the standard-id members above. The
        /// numbering is not tied to position in the class.
        /// </summary>
        [System.Runtime.InteropServices.DispId(205)]
        public virtual extern bool KeyPreview {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The int goes to the control unchecked, so any range rule belongs to the control.
        /// </summary>
        [System.Runtime.InteropServices.DispId(206)]
        public virtual extern int PixelsPerInch {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Like AxBorderStyle, the value crosses as an int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(207)]
        public virtual extern TxPrintScale PrintScale {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(208)]
        public virtual extern bool Scaled {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Only a getter is declared, so assigning Active does not compile, and no set call is ever
        /// sent to the control.
        /// </summary>
        [System.Runtime.InteropServices.DispId(209)]
        public virtual extern bool Active {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(210)]
        public virtual extern bool DropTarget {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(211)]
        public virtual extern string HelpFile {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(212)]
        public virtual extern bool ScreenSnap {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(213)]
        public virtual extern int SnapBuffer {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(214)]
        public virtual extern bool DoubleBuffered {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(215)]
        public virtual extern bool AlignDisabled {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This property is read-only, like Active and AlignDisabled.
        /// </summary>
        [System.Runtime.InteropServices.DispId(216)]
        public virtual extern int VisibleDockClientCount {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// -514 is the standard enabled id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-514)]
        public virtual extern bool Enabled {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// DispId -552 is the standard DISPID_ABOUTBOX id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// The dispatch ids 217 to 220 must match the control's type library; changing one breaks
        /// late-bound calls even though the managed signature still compiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(218)]
        public virtual extern void ClosePort();
        
        /// <summary>
        /// The data is marshalled as a BSTR. The int result comes from the control and nothing here
        /// checks it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(219)]
        public virtual extern int SendAscii([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sData);
        
        /// <summary>
        /// Every setting, including baud rate, data bits, parity and stop bits, is passed as a BSTR
        /// string rather than a number, so parsing and validation happen in the control. The bool
        /// result is the only success signal; no exception is raised here on failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(220)]
        public virtual extern bool OpenPort([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sComPort, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sBaudRate, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDataBit, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sParityBit, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sStopBit);
        
        /// <summary>
        /// Takes the same BSTR argument form as SendAscii; how the text is read as hex is decided
        /// by the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(217)]
        public virtual extern int SendHex([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sData);
        
        /// <summary>
        /// These events have no managed bodies. The runtime routes add and remove through the
        /// ComEventInterface on ICommToneXEvents_Event to an ICommToneXEvents_EventProvider, which
        /// it constructs with this COM object as its pointContainer.
        /// </summary>
        public virtual extern event ICommToneXEvents_OnActivateEventHandler OnActivate;
        
        public virtual extern event ICommToneXEvents_OnClickEventHandler OnClick;
        
        public virtual extern event ICommToneXEvents_OnCreateEventHandler OnCreate;
        
        public virtual extern event ICommToneXEvents_OnDblClickEventHandler OnDblClick;
        
        public virtual extern event ICommToneXEvents_OnDestroyEventHandler OnDestroy;
        
        public virtual extern event ICommToneXEvents_OnDeactivateEventHandler OnDeactivate;
        
        public virtual extern event ICommToneXEvents_OnKeyPressEventHandler OnKeyPress;
        
        public virtual extern event ICommToneXEvents_OnPaintEventHandler OnPaint;
        
        public virtual extern event ICommToneXEvents_OnRecvEventHandler OnRecv;
        
        public virtual extern event ICommToneXEvents_OnCommErrorEventHandler OnCommError;
    }

    /// <summary>
    /// Default interface of the control. TypeLibType 4160 combines the dual and dispatchable flags,
    /// so members can be called through vtable or IDispatch. Member order and signatures must match
    /// the native vtable exactly, and CommToneXClass has to list the same members in the same
    /// order.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("58EA1A3F-A227-4036-BEE5-EEEE6FF3B606")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface ICommToneX {
        /// <summary>
        /// These declarations repeat CommToneXClass with the same ids and order. A member added to
        /// one must be added to the other in the same position.
        /// </summary>
        [System.Runtime.InteropServices.DispId(201)]
        bool Visible { get; set; }
        
        [System.Runtime.InteropServices.DispId(202)]
        bool AutoScroll { get; set; }
        
        [System.Runtime.InteropServices.DispId(203)]
        bool AutoSize { get; set; }
        
        [System.Runtime.InteropServices.DispId(204)]
        TxActiveFormBorderStyle AxBorderStyle { get; set; }
        
        [System.Runtime.InteropServices.DispId(-518)]
        string Caption { get; set; }
        
        [System.Runtime.InteropServices.DispId(-501)]
        uint Color { get; set; }
        
        /// <summary>
        /// Font is declared as three SpecialName methods rather than as a C# property, so callers
        /// invoke get_Font, let_Font or set_Font by name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(-512)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp get_Font();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(-512)]
        void let_Font([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(-512)]
        void set_Font([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
        
        [System.Runtime.InteropServices.DispId(205)]
        bool KeyPreview { get; set; }
        
        [System.Runtime.InteropServices.DispId(206)]
        int PixelsPerInch { get; set; }
        
        [System.Runtime.InteropServices.DispId(207)]
        TxPrintScale PrintScale { get; set; }
        
        [System.Runtime.InteropServices.DispId(208)]
        bool Scaled { get; set; }
        
        /// <summary>
        /// This interface also declares only a getter, matching the class.
        /// </summary>
        [System.Runtime.InteropServices.DispId(209)]
        bool Active { get; }
        
        [System.Runtime.InteropServices.DispId(210)]
        bool DropTarget { get; set; }
        
        [System.Runtime.InteropServices.DispId(211)]
        string HelpFile { get; set; }
        
        [System.Runtime.InteropServices.DispId(212)]
        bool ScreenSnap { get; set; }
        
        [System.Runtime.InteropServices.DispId(213)]
        int SnapBuffer { get; set; }
        
        [System.Runtime.InteropServices.DispId(214)]
        bool DoubleBuffered { get; set; }
        
        [System.Runtime.InteropServices.DispId(215)]
        bool AlignDisabled { get; }
        
        [System.Runtime.InteropServices.DispId(216)]
        int VisibleDockClientCount { get; }
        
        [System.Runtime.InteropServices.DispId(-514)]
        bool Enabled { get; set; }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-552)]
        void AboutBox();
        
        /// <summary>
        /// ClosePort returns nothing, so the call gives no success value back. The matching
        /// OpenPort returns a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(218)]
        void ClosePort();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(219)]
        int SendAscii([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sData);
        
        /// <summary>
        /// The argument order is port, baud, data, parity, stop. All are strings, so a swapped
        /// argument still compiles but is sent to the wrong setting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(220)]
        bool OpenPort([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sComPort, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sBaudRate, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDataBit, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sParityBit, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sStopBit);
        
        /// <summary>
        /// SendHex has the lowest method id, 217, yet comes last. Its vtable slot comes from
        /// position and its IDispatch call from the id, so moving it or renumbering it breaks one
        /// of the two call paths.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(217)]
        int SendHex([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sData);
    }

    /// <summary>
    /// Values cross COM as ints. Any int cast to this enum, such as (TxActiveFormBorderStyle)7,
    /// passes through unchanged, and only the control decides what it means.
    /// </summary>
    public enum TxActiveFormBorderStyle {
        afbNone = 0,
        afbSingle = 1,
        afbSunken = 2,
        afbRaised = 3,
    }

    /// <summary>
    /// Defines three values, 0 to 2, with the same int marshalling and the same lack of range
    /// checking as TxActiveFormBorderStyle.
    /// </summary>
    public enum TxPrintScale {
        poNone = 0,
        poProportional = 1,
        poPrintToFit = 2,
    }

    /// <summary>
    /// Coclass interface: shares the Guid of ICommToneX, so <c>new CommToneX()</c> creates a
    /// CommToneXClass through COM.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("58EA1A3F-A227-4036-BEE5-EEEE6FF3B606")]
    [System.Runtime.InteropServices.CoClass(typeof(CommToneXClass))]
    public interface CommToneX : ICommToneX, ICommToneXEvents_Event {
    }

    /// <summary>
    /// Source interface of the control's events, called through IDispatch by DispId.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("2969F927-F27D-4C3C-8096-E8461D3F2DED")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommToneXEvents {
        /// <summary>
        /// The control raises events by these ids, 1 to 10. Swapping two ids, for example OnPaint's
        /// 8 with OnRecv's 9, would deliver each event to the other's sink method.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        void OnActivate();
        
        [System.Runtime.InteropServices.DispId(2)]
        void OnClick();
        
        [System.Runtime.InteropServices.DispId(3)]
        void OnCreate();
        
        [System.Runtime.InteropServices.DispId(4)]
        void OnDblClick();
        
        [System.Runtime.InteropServices.DispId(5)]
        void OnDestroy();
        
        [System.Runtime.InteropServices.DispId(6)]
        void OnDeactivate();
        
        /// <summary>
        /// Declaring ref makes the argument in-out, which is how a handler's change to the key
        /// reaches the control through the sink.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        void OnKeyPress(ref short key);
        
        [System.Runtime.InteropServices.DispId(8)]
        void OnPaint();
        
        /// <summary>
        /// The argument order, string then int, matches ICommToneXEvents_OnRecvEventHandler, so the
        /// sink forwards both arguments positionally.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        void OnRecv(string dwData, int dwSize);
        
        [System.Runtime.InteropServices.DispId(10)]
        void OnCommError(string sError);
    }

    /// <summary>
    /// The control's events as .NET events; the runtime hands their handlers to the provider.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(ICommToneXEvents), typeof(ICommToneXEvents_EventProvider))]
    public interface ICommToneXEvents_Event {
        /// <summary>
        /// Each event's delegate type matches the sink field that the provider assigns for it.
        /// CommToneXClass and CommToneX expose these events through this interface.
        /// </summary>
        event ICommToneXEvents_OnActivateEventHandler OnActivate;
        event ICommToneXEvents_OnClickEventHandler OnClick;
        event ICommToneXEvents_OnCreateEventHandler OnCreate;
        event ICommToneXEvents_OnDblClickEventHandler OnDblClick;
        event ICommToneXEvents_OnDestroyEventHandler OnDestroy;
        event ICommToneXEvents_OnDeactivateEventHandler OnDeactivate;
        event ICommToneXEvents_OnKeyPressEventHandler OnKeyPress;
        event ICommToneXEvents_OnPaintEventHandler OnPaint;
        event ICommToneXEvents_OnRecvEventHandler OnRecv;
        event ICommToneXEvents_OnCommErrorEventHandler OnCommError;
    }

    /// <summary>
    /// Each delegate mirrors one ICommToneXEvents method exactly, which lets the sink forward its
    /// arguments without any conversion.
    /// </summary>
    public delegate void ICommToneXEvents_OnActivateEventHandler();

    public delegate void ICommToneXEvents_OnClickEventHandler();

    public delegate void ICommToneXEvents_OnCreateEventHandler();

    public delegate void ICommToneXEvents_OnDblClickEventHandler();

    public delegate void ICommToneXEvents_OnDestroyEventHandler();

    public delegate void ICommToneXEvents_OnDeactivateEventHandler();

    /// <summary>
    /// The ref short here is what carries the key change back through the sink's own ref parameter.
    /// </summary>
    public delegate void ICommToneXEvents_OnKeyPressEventHandler(ref short key);

    public delegate void ICommToneXEvents_OnPaintEventHandler();

    /// <summary>
    /// Shares the parameter names of the event interface method.
    /// </summary>
    public delegate void ICommToneXEvents_OnRecvEventHandler(string dwData, int dwSize);

    public delegate void ICommToneXEvents_OnCommErrorEventHandler(string sError);

    /// <summary>
    /// Gives each handler its own ICommToneXEvents_SinkHelper, advised on the control's connection
    /// point for ICommToneXEvents, and unadvises that sink when the handler is removed.
    /// </summary>
    internal sealed class ICommToneXEvents_EventProvider : ICommToneXEvents_Event {
        /// <summary>
        /// Set once in the constructor and never reassigned. Every connection point lookup goes
        /// through it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null until the first Add and set back to null when the last sink is removed. The next
        /// Add then calls FindConnectionPoint again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Holds one sink per attached handler across all ten events. Add creates it together with
        /// m_ConnectionPoint, and Remove clears both together.
        /// </summary>
        private System.Collections.Generic.List<ICommToneXEvents_SinkHelper> m_aEventSinkHelpers;

        public ICommToneXEvents_EventProvider(object pointContainer) {
            // The cast throws InvalidCastException here, at construction, if the object does not
            // implement IConnectionPointContainer.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pointContainer;
        }

        /// <summary>
        /// The lock on this serializes Add with Remove, so the lazy lookup and the list creation
        /// happen once even when handlers are attached from several threads.
        /// </summary>
        private void Add(System.Action<ICommToneXEvents_SinkHelper> setHandler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    // The IID comes from the Guid attribute on ICommToneXEvents.
                    // FindConnectionPoint takes it by ref, which is why it sits in a local first.
                    System.Guid iid = typeof(ICommToneXEvents).GUID;
                    m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
                    m_aEventSinkHelpers = new System.Collections.Generic.List<ICommToneXEvents_SinkHelper>();
                }
                ICommToneXEvents_SinkHelper sink = new ICommToneXEvents_SinkHelper();
                // The handler is stored before Advise. After Advise the control may call the sink
                // at once, and with the field still null that first event would be dropped.
                setHandler(sink);
                m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
                // The sink is listed only after Advise returns a cookie, so an Advise that throws
                // leaves no entry for Remove to find.
                m_aEventSinkHelpers.Add(sink);
            }
        }

        /// <summary>
        /// Matching uses Equals, so an equal delegate, meaning the same target and method, finds
        /// the sink even if it is a different instance. getHandler reads only the field of the
        /// event being removed. A handler attached to both OnClick and OnPaint therefore matches
        /// only the sink of the event named in the remove.
        /// </summary>
        private void Remove(System.Func<ICommToneXEvents_SinkHelper, System.Delegate> getHandler, System.Delegate handler) {
            lock (this) {
                // A remove before any add, or after every sink is gone, returns here without
                // touching COM.
                if (m_aEventSinkHelpers == null) {
                    return;
                }
                // Find returns the first match. If the same handler h was added twice, there are
                // two sinks with two cookies; one remove unadvises one sink, and h is still called
                // once per event until a second remove.
                ICommToneXEvents_SinkHelper sink = m_aEventSinkHelpers.Find(s => handler.Equals(getHandler(s)));
                // A handler that was never added, or was already removed, is ignored.
                if (sink == null) {
                    return;
                }
                m_aEventSinkHelpers.Remove(sink);
                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                // With the last sink gone, both fields are cleared. A later Add repeats
                // FindConnectionPoint and starts a new list.
                if (m_aEventSinkHelpers.Count == 0) {
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }

        /// <summary>
        /// The add and remove lambdas must name the same field. If they named different fields,
        /// remove would never find the sink and the handler would stay advised.
        /// </summary>
        public event ICommToneXEvents_OnActivateEventHandler OnActivate {
            add { Add(s => s.m_OnActivateDelegate = value); }
            remove { Remove(s => s.m_OnActivateDelegate, value); }
        }

        public event ICommToneXEvents_OnClickEventHandler OnClick {
            add { Add(s => s.m_OnClickDelegate = value); }
            remove { Remove(s => s.m_OnClickDelegate, value); }
        }

        public event ICommToneXEvents_OnCreateEventHandler OnCreate {
            add { Add(s => s.m_OnCreateDelegate = value); }
            remove { Remove(s => s.m_OnCreateDelegate, value); }
        }

        public event ICommToneXEvents_OnDblClickEventHandler OnDblClick {
            add { Add(s => s.m_OnDblClickDelegate = value); }
            remove { Remove(s => s.m_OnDblClickDelegate, value); }
        }

        public event ICommToneXEvents_OnDestroyEventHandler OnDestroy {
            add { Add(s => s.m_OnDestroyDelegate = value); }
            remove { Remove(s => s.m_OnDestroyDelegate, value); }
        }

        public event ICommToneXEvents_OnDeactivateEventHandler OnDeactivate {
            add { Add(s => s.m_OnDeactivateDelegate = value); }
            remove { Remove(s => s.m_OnDeactivateDelegate, value); }
        }

        public event ICommToneXEvents_OnKeyPressEventHandler OnKeyPress {
            add { Add(s => s.m_OnKeyPressDelegate = value); }
            remove { Remove(s => s.m_OnKeyPressDelegate, value); }
        }

        public event ICommToneXEvents_OnPaintEventHandler OnPaint {
            add { Add(s => s.m_OnPaintDelegate = value); }
            remove { Remove(s => s.m_OnPaintDelegate, value); }
        }

        /// <summary>
        /// The same pattern as the other events: each OnRecv handler gets its own sink, advised
        /// with its own cookie.
        /// </summary>
        public event ICommToneXEvents_OnRecvEventHandler OnRecv {
            add { Add(s => s.m_OnRecvDelegate = value); }
            remove { Remove(s => s.m_OnRecvDelegate, value); }
        }

        /// <summary>
        /// The remove lambda reads m_OnCommErrorDelegate, the field its add assigned, so Remove can
        /// find the sink created for that handler.
        /// </summary>
        public event ICommToneXEvents_OnCommErrorEventHandler OnCommError {
            add { Add(s => s.m_OnCommErrorDelegate = value); }
            remove { Remove(s => s.m_OnCommErrorDelegate, value); }
        }
    }
}
