/*
 * Forwards callbacks from the control's ICommToneXEvents interface to the AxCommToneX wrapper
 * given at construction, which raises the matching .NET event with the wrapper as sender.
 * Callbacks without data pass a new EventArgs; the others wrap their arguments in event-specific
 * objects.
 */
#pragma warning disable 1591

namespace AxOpenPort
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// COM sees this object only through the event interface it implements, since no class
    /// interface is generated.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxCommToneXEventMulticaster : OpenPort.ICommToneXEvents {
        
        /// <summary>
        /// Used as both the raise target and the sender for every callback.
        /// </summary>
        private AxCommToneX parent;
        
        public AxCommToneXEventMulticaster(AxCommToneX parent) {
            this.parent = parent;
        }
        virtual public void OnActivate() {
            parent.RaiseOnOnActivate(parent, new System.EventArgs());
        }
        virtual public void OnClick() {
            parent.RaiseOnOnClick(parent, new System.EventArgs());
        }
        virtual public void OnCreate() {
            parent.RaiseOnOnCreate(parent, new System.EventArgs());
        }
        virtual public void OnDblClick() {
            parent.RaiseOnOnDblClick(parent, new System.EventArgs());
        }
        virtual public void OnDestroy() {
            parent.RaiseOnOnDestroy(parent, new System.EventArgs());
        }
        virtual public void OnDeactivate() {
            parent.RaiseOnOnDeactivate(parent, new System.EventArgs());
        }
        /// <summary>
        /// The key is copied into the event object and read back after the handlers run, so a
        /// handler's change reaches the caller through the ref parameter.
        /// </summary>
        virtual public void OnKeyPress(ref short key) {
            ICommToneXEvents_OnKeyPressEvent e = new ICommToneXEvents_OnKeyPressEvent(key);
            parent.RaiseOnOnKeyPress(parent, e);
            key = e.key;
        }
        virtual public void OnPaint() {
            parent.RaiseOnOnPaint(parent, new System.EventArgs());
        }
        /// <summary>
        /// The data string and its size are passed on unchanged.
        /// </summary>
        virtual public void OnRecv(string dwData, int dwSize) {
            parent.RaiseOnOnRecv(parent, new ICommToneXEvents_OnRecvEvent(dwData, dwSize));
        }
        virtual public void OnCommError(string sError) {
            parent.RaiseOnOnCommError(parent, new ICommToneXEvents_OnCommErrorEvent(sError));
        }
    }
}
#pragma warning restore 1591
