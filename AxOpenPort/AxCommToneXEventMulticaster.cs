#pragma warning disable 1591

namespace AxOpenPort
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// With ClassInterfaceType.None no class interface is exposed to COM, so callers reach this
    /// sink only through ICommToneXEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxCommToneXEventMulticaster : OpenPort.ICommToneXEvents {
        
        private AxCommToneX parent;
        
        /// <summary>
        /// Every event is raised on this parent with the parent as sender, so handlers see the
        /// wrapper rather than this sink.
        /// </summary>
        public AxCommToneXEventMulticaster(AxCommToneX parent) {
            this.parent = parent;
        }
        virtual public void OnActivate() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnActivate(parent, e);
        }
        virtual public void OnClick() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnClick(parent, e);
        }
        virtual public void OnCreate() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnCreate(parent, e);
        }
        virtual public void OnDblClick() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDblClick(parent, e);
        }
        virtual public void OnDestroy() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDestroy(parent, e);
        }
        virtual public void OnDeactivate() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDeactivate(parent, e);
        }
        virtual public void OnKeyPress(ref short key) {
            ICommToneXEvents_OnKeyPressEvent e = new ICommToneXEvents_OnKeyPressEvent(key);
            parent.RaiseOnOnKeyPress(parent, e);
            // Copy e.key back into the ref parameter after the handlers run, so a key a handler
            // changes on the event object is what the control receives.
            key = e.key;
        }
        virtual public void OnPaint() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnPaint(parent, e);
        }
        virtual public void OnRecv(string dwData, int dwSize) {
            ICommToneXEvents_OnRecvEvent e = new ICommToneXEvents_OnRecvEvent(dwData, dwSize);
            parent.RaiseOnOnRecv(parent, e);
        }
        virtual public void OnCommError(string sError) {
            ICommToneXEvents_OnCommErrorEvent e = new ICommToneXEvents_OnCommErrorEvent(sError);
            parent.RaiseOnOnCommError(parent, e);
        }
    }
}
#pragma warning restore 1591
