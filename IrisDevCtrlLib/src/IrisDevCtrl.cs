using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace IrisDevCtrlLib
{
    /// <summary>
    /// Coclass interface: the control's dispatch interface together with its events.
    /// </summary>
    [ComImport]
    [Guid("DE84742D-07CD-4C85-8078-080813247E67")]
    [CoClass(typeof(IrisDevCtrlClass))]
    public interface IrisDevCtrl : _DIrisDevCtrl, _DIrisDevCtrlEvents_Event
    {
    }

    /// <summary>
    /// Managed view of _DIrisDevCtrlEvents; subscriptions go through the event provider.
    /// </summary>
    [ComEventInterface(typeof(_DIrisDevCtrlEvents), typeof(_DIrisDevCtrlEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DIrisDevCtrlEvents_Event
    {
        event _DIrisDevCtrlEvents_OnCaptureEventHandler OnCapture;
    }

    public partial class IrisDevCtrlClass
    {
        public virtual extern event _DIrisDevCtrlEvents_OnCaptureEventHandler OnCapture;
    }

    internal sealed partial class _DIrisDevCtrlEvents_EventProvider
    {
        event _DIrisDevCtrlEvents_OnCaptureEventHandler _DIrisDevCtrlEvents_Event.OnCapture
        {
            add { add_OnCapture(value); }
            remove { remove_OnCapture(value); }
        }

        /// <summary>
        /// Unadvises every sink still listed and releases the connection point; errors from a
        /// connection point that is already gone are ignored.
        /// </summary>
        public void Finalize()
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (_DIrisDevCtrlEvents_SinkHelper oSink in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                    }
                    m_aEventSinkHelpers = null;
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                m_ConnectionPoint = null;
                Monitor.Exit(this);
            }
        }
    }
}
