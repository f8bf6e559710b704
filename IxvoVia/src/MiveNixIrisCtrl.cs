/*
 * Declares the managed side of a COM control's events. There are nine events, in BioID, String and
 * Json groups: they are listed on an event interface, declared extern on the coclass and
 * implemented on an event provider. The ComEventInterface attribute ties the event interface to
 * that provider, so subscribing through the interface reaches the provider's explicit event
 * implementations. Those implementations hand each delegate to add_ and remove_ methods named
 * after the event. Finalize tears the connection down: under a lock on the provider it unadvises
 * every listed sink by its cookie, then releases the connection point and clears it so later calls
 * do nothing.
 */
namespace IxvoVia
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// Coclass interface: the control's dispatch interface together with its events.
    /// </summary>
    [ComImport, Guid("DCCCD0D0-C49A-4CB3-8512-AB6DD891F9AD"), CoClass(typeof(MiveNixIrisCtrlClass))]
    public interface MiveNixIrisCtrl : _DMiveNixIrisCtrl, _DMiveNixIrisCtrlEvents_Event
    {
    }

    /// <summary>
    /// Managed view of _DMiveNixIrisCtrlEvents; subscriptions go through the event provider.
    /// </summary>
    [ComEventInterface(typeof(_DMiveNixIrisCtrlEvents), typeof(_DMiveNixIrisCtrlEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DMiveNixIrisCtrlEvents_Event
    {
        /// <summary>
        /// Enroll events come for both eyes, left and right. Only the BioID and Json groups have a
        /// match event, and the Json group has no single-eye enroll.
        /// </summary>
        event _DMiveNixIrisCtrlEvents_BioIDEnrollBothIrisEventEventHandler BioIDEnrollBothIrisEvent;
        event _DMiveNixIrisCtrlEvents_BioIDMatchIrisEventEventHandler BioIDMatchIrisEvent;
        event _DMiveNixIrisCtrlEvents_BioIDEnrollLeftIrisEventEventHandler BioIDEnrollLeftIrisEvent;
        event _DMiveNixIrisCtrlEvents_BioIDEnrollRightIrisEventEventHandler BioIDEnrollRightIrisEvent;
        event _DMiveNixIrisCtrlEvents_StringEnrollBothIrisEventEventHandler StringEnrollBothIrisEvent;
        event _DMiveNixIrisCtrlEvents_StringEnrollLeftIrisEventEventHandler StringEnrollLeftIrisEvent;
        event _DMiveNixIrisCtrlEvents_StringEnrollRightIrisEventEventHandler StringEnrollRightIrisEvent;
        event _DMiveNixIrisCtrlEvents_JsonEnrollBothIrisEventEventHandler JsonEnrollBothIrisEvent;
        event _DMiveNixIrisCtrlEvents_JsonMatchIrisEventEventHandler JsonMatchIrisEvent;
    }

    public partial class MiveNixIrisCtrlClass
    {
        /// <summary>
        /// These are declared extern, so their add and remove come from outside C#, not from a body
        /// in this class.
        /// </summary>
        public virtual extern event _DMiveNixIrisCtrlEvents_BioIDEnrollBothIrisEventEventHandler BioIDEnrollBothIrisEvent;
        public virtual extern event _DMiveNixIrisCtrlEvents_BioIDMatchIrisEventEventHandler BioIDMatchIrisEvent;
        public virtual extern event _DMiveNixIrisCtrlEvents_BioIDEnrollLeftIrisEventEventHandler BioIDEnrollLeftIrisEvent;
        public virtual extern event _DMiveNixIrisCtrlEvents_BioIDEnrollRightIrisEventEventHandler BioIDEnrollRightIrisEvent;
        public virtual extern event _DMiveNixIrisCtrlEvents_StringEnrollBothIrisEventEventHandler StringEnrollBothIrisEvent;
        public virtual extern event _DMiveNixIrisCtrlEvents_StringEnrollLeftIrisEventEventHandler StringEnrollLeftIrisEvent;
        public virtual extern event _DMiveNixIrisCtrlEvents_StringEnrollRightIrisEventEventHandler StringEnrollRightIrisEvent;
        public virtual extern event _DMiveNixIrisCtrlEvents_JsonEnrollBothIrisEventEventHandler JsonEnrollBothIrisEvent;
        public virtual extern event _DMiveNixIrisCtrlEvents_JsonMatchIrisEventEventHandler JsonMatchIrisEvent;
    }

    sealed internal partial class _DMiveNixIrisCtrlEvents_EventProvider
    {
        /// <summary>
        /// Like the eight after it, this event stores nothing itself: add and remove just pass the
        /// delegate on to the matching add_ and remove_ methods, so any change to how handlers are
        /// kept belongs in those methods.
        /// </summary>
        event _DMiveNixIrisCtrlEvents_BioIDEnrollBothIrisEventEventHandler _DMiveNixIrisCtrlEvents_Event.BioIDEnrollBothIrisEvent
        {
            add { add_BioIDEnrollBothIrisEvent(value); }
            remove { remove_BioIDEnrollBothIrisEvent(value); }
        }

        event _DMiveNixIrisCtrlEvents_BioIDMatchIrisEventEventHandler _DMiveNixIrisCtrlEvents_Event.BioIDMatchIrisEvent
        {
            add { add_BioIDMatchIrisEvent(value); }
            remove { remove_BioIDMatchIrisEvent(value); }
        }

        event _DMiveNixIrisCtrlEvents_BioIDEnrollLeftIrisEventEventHandler _DMiveNixIrisCtrlEvents_Event.BioIDEnrollLeftIrisEvent
        {
            add { add_BioIDEnrollLeftIrisEvent(value); }
            remove { remove_BioIDEnrollLeftIrisEvent(value); }
        }

        event _DMiveNixIrisCtrlEvents_BioIDEnrollRightIrisEventEventHandler _DMiveNixIrisCtrlEvents_Event.BioIDEnrollRightIrisEvent
        {
            add { add_BioIDEnrollRightIrisEvent(value); }
            remove { remove_BioIDEnrollRightIrisEvent(value); }
        }

        event _DMiveNixIrisCtrlEvents_StringEnrollBothIrisEventEventHandler _DMiveNixIrisCtrlEvents_Event.StringEnrollBothIrisEvent
        {
            add { add_StringEnrollBothIrisEvent(value); }
            remove { remove_StringEnrollBothIrisEvent(value); }
        }

        event _DMiveNixIrisCtrlEvents_StringEnrollLeftIrisEventEventHandler _DMiveNixIrisCtrlEvents_Event.StringEnrollLeftIrisEvent
        {
            add { add_StringEnrollLeftIrisEvent(value); }
            remove { remove_StringEnrollLeftIrisEvent(value); }
        }

        event _DMiveNixIrisCtrlEvents_StringEnrollRightIrisEventEventHandler _DMiveNixIrisCtrlEvents_Event.StringEnrollRightIrisEvent
        {
            add { add_StringEnrollRightIrisEvent(value); }
            remove { remove_StringEnrollRightIrisEvent(value); }
        }

        event _DMiveNixIrisCtrlEvents_JsonEnrollBothIrisEventEventHandler _DMiveNixIrisCtrlEvents_Event.JsonEnrollBothIrisEvent
        {
            add { add_JsonEnrollBothIrisEvent(value); }
            remove { remove_JsonEnrollBothIrisEvent(value); }
        }

        event _DMiveNixIrisCtrlEvents_JsonMatchIrisEventEventHandler _DMiveNixIrisCtrlEvents_Event.JsonMatchIrisEvent
        {
            add { add_JsonMatchIrisEvent(value); }
            remove { remove_JsonMatchIrisEvent(value); }
        }

        /// <summary>
        /// Unadvises every sink still listed and releases the connection point; errors from a
        /// connection point that is already gone are ignored.
        /// </summary>
        public void Finalize()
        {
            // Locking this object makes teardown wait for, and then block, any other code that
            // locks the same provider.
            Monitor.Enter(this);
            try
            {
                // A null connection point means nothing is connected or teardown already ran,
                // since finally clears it; a second call therefore skips the loop.
                if (this.m_ConnectionPoint != null)
                {
                    // Each sink is unadvised by the cookie it carries before the connection point
                    // is released, because after release the wrapper may no longer be usable.
                    foreach (_DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    }
                    // Dropping the list leaves no sink for a later pass to unadvise again.
                    this.m_aEventSinkHelpers = null;
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // It is cleared even when the body threw, so the provider never keeps a connection
                // point it may already have released.
                this.m_ConnectionPoint = null;
                // Exit in finally pairs with Enter above, so the lock is freed on every path.
                Monitor.Exit(this);
            }
        }
    }
}
