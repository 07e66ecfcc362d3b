namespace OpenPort {
    /// <summary>
    /// Receives the control's outgoing events and forwards each to its delegate field. The COM
    /// connection point calls these methods, so every event method must exist even when no handler
    /// is attached; a null delegate makes the event a no-op instead of throwing back into COM.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ICommToneXEvents_SinkHelper : ICommToneXEvents {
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
        public void OnKeyPress(ref short a) {
            if (m_OnKeyPressDelegate != null) {
                m_OnKeyPressDelegate(ref a);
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
        public void OnRecv(string a, int b) {
            if (m_OnRecvDelegate != null) {
                m_OnRecvDelegate(a, b);
                return;
            }
        }

        public void OnCommError(string a) {
            if (m_OnCommErrorDelegate != null) {
                m_OnCommErrorDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Internal so only the event plumbing in this assembly creates sinks. Every field starts
        /// null or zero, so an event raised before a handler is attached does nothing.
        /// </summary>
        internal ICommToneXEvents_SinkHelper() {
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
    [System.Runtime.InteropServices.TypeLibType(((short)(34)))]
    [System.Runtime.InteropServices.Guid("130A0C0E-5CC8-4379-A3CD-E6EABB125142")]
    [System.Runtime.InteropServices.ClassInterface(((short)(0)))]
    public class CommToneXClass : ICommToneX, CommToneX, ICommToneXEvents_Event {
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
    }

    /// <summary>
    /// Default interface of the control. TypeLibType 4160 combines the dual and dispatchable flags,
    /// so members can be called through vtable or IDispatch. Member order and signatures must match
    /// the native vtable exactly, and CommToneXClass has to list the same members in the same
    /// order.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("58EA1A3F-A227-4036-BEE5-EEEE6FF3B606")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    public interface ICommToneX {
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
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-552)]
        void AboutBox();
        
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
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(217)]
        int SendHex([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sData);
    }
}
