/*
 * Hosts an ActiveX control inside a Windows Forms AxHost so .NET code can call its methods and
 * handle its OnCapture event. AttachInterfaces casts the hosted COM object into ocx, and each
 * public method checks ocx before forwarding the call, returning the control's result unchanged.
 * CreateSink connects an AxIrisDevCtrlEventMulticaster to the control's event connection point.
 * When the control calls OnCapture on that sink, the arguments are wrapped in a
 * _DIrisDevCtrlEvents_OnCaptureEvent and passed to RaiseOnOnCapture, which invokes the delegates
 * stored in onCaptureHandler.
 */
namespace AxIrisDevCtrlLib {
    /// <summary>
    /// DefaultEvent makes the Forms designer pick OnCapture when the control is double-clicked.
    /// </summary>
    [System.ComponentModel.DefaultEvent("OnCapture")]
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{d0d52d8e-12ad-4c93-bf38-24d90c3398f2}")]
    public class AxIrisDevCtrl : System.Windows.Forms.AxHost {
        /// <summary>
        /// Stays null until AttachInterfaces succeeds, so every wrapper method checks it and throws
        /// InvalidActiveXStateException instead of a NullReferenceException.
        /// </summary>
        private IrisDevCtrlLib._DIrisDevCtrl ocx;
        private AxIrisDevCtrlEventMulticaster eventMulticaster;
        /// <summary>
        /// Kept so DetachSink can disconnect the sink from the same connection point CreateSink
        /// joined.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        private _DIrisDevCtrlEvents_OnCaptureEventHandler onCaptureHandler;
        public AxIrisDevCtrl() : 
                base("d0d52d8e-12ad-4c93-bf38-24d90c3398f2") {
            // Lets AxHost's about-box support route to the control's own AboutBox method.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }
        public event _DIrisDevCtrlEvents_OnCaptureEventHandler OnCapture {
            // Lock-free add: the current list is read, combined with the new handler, and swapped
            // in only if the field still holds the value that was read. If another thread changed
            // the field in between, CompareExchange returns that newer value, v differs from h,
            // and the loop recombines from it, so no subscription is lost.
            add {
                _DIrisDevCtrlEvents_OnCaptureEventHandler h;
                _DIrisDevCtrlEvents_OnCaptureEventHandler v = this.onCaptureHandler;
                do {
                    h = v;
                    _DIrisDevCtrlEvents_OnCaptureEventHandler n = ((_DIrisDevCtrlEvents_OnCaptureEventHandler)(System.Delegate.Combine(h, value)));
                    v = System.Threading.Interlocked.CompareExchange(ref this.onCaptureHandler, n, h);
                }
                while ((v != h));
            }
            // Same retry loop as add; removing a handler that is not subscribed leaves the list as
            // it was, and removing the last one sets the field to null.
            remove {
                _DIrisDevCtrlEvents_OnCaptureEventHandler h;
                _DIrisDevCtrlEvents_OnCaptureEventHandler v = this.onCaptureHandler;
                do {
                    h = v;
                    _DIrisDevCtrlEvents_OnCaptureEventHandler n = ((_DIrisDevCtrlEvents_OnCaptureEventHandler)(System.Delegate.Remove(h, value)));
                    v = System.Threading.Interlocked.CompareExchange(ref this.onCaptureHandler, n, h);
                }
                while ((v != h));
            }
        }
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        /// <summary>
        /// The int result comes straight from the control; nothing here interprets its values.
        /// </summary>
        public virtual int IrisInit(string strInParam) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IrisInit", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IrisInit(strInParam);
        }
        public virtual int IrisClose() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IrisClose", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IrisClose();
        }
        public virtual int StartCapture(string eyeType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartCapture", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.StartCapture(eyeType);
        }
        public virtual int StopCapture() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopCapture", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.StopCapture();
        }
        public virtual int ReSet() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReSet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ReSet();
        }
        public virtual string GetDeivceSn() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDeivceSn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDeivceSn();
        }
        public virtual int StartCaptureStepTwo(string eyeType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartCaptureStepTwo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.StartCaptureStepTwo(eyeType);
        }
        public virtual int StartCaptureForce(string eyeType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartCaptureForce", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.StartCaptureForce(eyeType);
        }
        /// <summary>
        /// Where the runtime cannot host ActiveX controls, the control stays empty and its calls
        /// throw InvalidActiveXStateException.
        /// </summary>
        protected override void CreateHandle() {
            try {
                base.CreateHandle();
            }
            catch (System.NotSupportedException ) {
            }
        }
        /// <summary>
        /// Any failure is swallowed and cookie stays unset, in which case OnCapture is never
        /// raised.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxIrisDevCtrlEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(IrisDevCtrlLib._DIrisDevCtrlEvents));
            }
            catch (System.Exception ) {
            }
        }
        /// <summary>
        /// Any exception from Disconnect, including one caused by a cookie that CreateSink never
        /// set, is discarded.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        /// <summary>
        /// If GetOcx fails or the object lacks the _DIrisDevCtrl interface, ocx stays null and
        /// later calls throw InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((IrisDevCtrlLib._DIrisDevCtrl)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        /// <summary>
        /// Called only by the multicaster; the null check covers the case where no handler is
        /// subscribed, when the field holds null.
        /// </summary>
        internal void RaiseOnOnCapture(object sender, _DIrisDevCtrlEvents_OnCaptureEvent e) {
            if ((this.onCaptureHandler != null)) {
                this.onCaptureHandler(sender, e);
            }
        }
    }
    /// <summary>
    /// Carries the two OnCapture arguments from the control to handlers exactly as received.
    /// </summary>
    public class _DIrisDevCtrlEvents_OnCaptureEvent {
        public int result;
        public string sIrisInfo;
        public _DIrisDevCtrlEvents_OnCaptureEvent(int result, string sIrisInfo) {
            this.result = result;
            this.sIrisInfo = sIrisInfo;
        }
    }
    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented _DIrisDevCtrlEvents interface to COM,
    /// which is the interface the connection point is joined with.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxIrisDevCtrlEventMulticaster : IrisDevCtrlLib._DIrisDevCtrlEvents {
        private AxIrisDevCtrl parent;
        public AxIrisDevCtrlEventMulticaster(AxIrisDevCtrl parent) {
            this.parent = parent;
        }
        /// <summary>
        /// Invoked by the control through the connection point set up in CreateSink.
        /// </summary>
        public virtual void OnCapture(int result, string sIrisInfo) {
            _DIrisDevCtrlEvents_OnCaptureEvent e = new _DIrisDevCtrlEvents_OnCaptureEvent(result, sIrisInfo);
            // The wrapper control, not the multicaster, is passed as sender, so handlers see the
            // form's control instance.
            this.parent.RaiseOnOnCapture(this.parent, e);
        }
    }
    /// <summary>
    /// Signature every OnCapture subscriber must match.
    /// </summary>
    public delegate void _DIrisDevCtrlEvents_OnCaptureEventHandler(object sender, _DIrisDevCtrlEvents_OnCaptureEvent e);
}
