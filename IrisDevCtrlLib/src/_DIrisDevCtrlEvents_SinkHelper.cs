/*
 * Receives OnCapture calls from the COM control and forwards them to an assigned delegate. Both
 * public fields start empty.
 */
using System.Runtime.InteropServices;
namespace IrisDevCtrlLib
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DIrisDevCtrlEvents_SinkHelper : _DIrisDevCtrlEvents
    {
        public _DIrisDevCtrlEvents_OnCaptureEventHandler m_OnCaptureDelegate;
        public int m_dwCookie;
        public void OnCapture(int result, string sIrisInfo)
        {
            // An event that arrives before any delegate is assigned is dropped rather than
            // throwing.
            if (m_OnCaptureDelegate != null)
                this.m_OnCaptureDelegate.Invoke(result, sIrisInfo);
        }
        internal _DIrisDevCtrlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnCaptureDelegate = null;
        }
    }
}
