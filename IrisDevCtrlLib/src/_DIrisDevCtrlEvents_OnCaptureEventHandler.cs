/*
 * Delegate type for OnCapture handlers, matching the event's parameters.
 */
using System.Runtime.InteropServices;

namespace IrisDevCtrlLib
{
    [ComVisible(false)]
    public delegate void _DIrisDevCtrlEvents_OnCaptureEventHandler(int result, [MarshalAs(UnmanagedType.BStr)] string sIrisInfo);
}
