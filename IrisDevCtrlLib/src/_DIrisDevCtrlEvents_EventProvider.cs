/*
 * Bridges .NET handlers for the OnCapture event to a COM connection point. The constructor stores
 * the container, and the first add_OnCapture call looks up the connection point and creates the
 * sink list. Each added handler gets its own sink helper, advised with its own cookie.
 * remove_OnCapture unadvises the first matching sink; once the last one goes, it releases the
 * connection point so a later add starts over. Both accessors lock on the instance.
 */
namespace IrisDevCtrlLib {
    using System.Runtime.InteropServices;
    using System;
    
    
    // Source interface adapter events class.
    [ComVisibleAttribute(false)]
    internal sealed partial class _DIrisDevCtrlEvents_EventProvider : _DIrisDevCtrlEvents_Event, IDisposable {
        
        /// <summary>
        /// Set once by the constructor; Init asks it for the events connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid eventsGuid = new System.Guid(new byte[] {
                        125, 249, 118, 194, 107, 22, 194, 73,
                        156, 88, 117, 37, 141, 10, 120, 139});
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_OnCapture(_DIrisDevCtrlEvents_OnCaptureEventHandler handler) {
            _DIrisDevCtrlEvents_SinkHelper oSink = null;
            System.Threading.Monitor.Enter(this);
            try {
                // Null both before the first add and after the last remove, so Init runs again in
                // either case.
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                oSink = new _DIrisDevCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                // The cookie is kept so that remove_OnCapture can pass it to Unadvise.
                oSink.m_dwCookie = cookie;
                oSink.m_OnCaptureDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnCapture(_DIrisDevCtrlEvents_OnCaptureEventHandler handler) {
            int index;
            int count;
            _DIrisDevCtrlEvents_SinkHelper oSinkHelper;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    count = m_aEventSinkHelpers.Count;
                    index = 0;
                    // Only the first matching sink is removed, so a handler added twice must be
                    // removed twice; a handler that matches no sink changes nothing.
                    for (
                    ; (index < count); 
                    index = (index + 1)) {
                        oSinkHelper = ((_DIrisDevCtrlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((oSinkHelper.m_OnCaptureDelegate != null) 
                                    && oSinkHelper.m_OnCaptureDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                            // count was read before RemoveAt, so 1 means the list is now empty;
                            // with two sinks, for example, the first removal keeps the connection
                            // point alive.
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public _DIrisDevCtrlEvents_EventProvider(object container) : 
                base() {
            // A container that does not implement IConnectionPointContainer throws
            // InvalidCastException at this cast.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));

        }
        
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
