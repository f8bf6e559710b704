/*
 * Lets managed code subscribe delegates to nine events raised by a COM object through its
 * connection point. The constructor keeps the object as a connection-point container. The first
 * add call looks up one connection point, and every add then advises a new sink helper that holds
 * the handler and its cookie. All nine events share that one connection point and one ordered
 * helper list. A remove call unadvises one matching helper, and the connection point is released
 * only when the last subscription of any kind goes. Each add and remove body runs under a lock on
 * this instance.
 */
namespace IxvoVia
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Threading;

    sealed internal partial class _DMiveNixIrisCtrlEvents_EventProvider : 
        _DMiveNixIrisCtrlEvents_Event, 
        IDisposable
    {
        /// <summary>
        /// Set once by the constructor from the object passed in. Init asks it for the connection
        /// point, and nothing in this class releases it.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// This holds one _DMiveNixIrisCtrlEvents_SinkHelper per subscription, in the order added. It
        /// is null exactly when m_ConnectionPoint is null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by all nine events. It is null before the first subscription, and null again once
        /// the last one is removed and it has been released with Marshal.ReleaseComObject. The next
        /// add then looks it up afresh.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface and starts an empty helper list.
        /// It is called only from an add method holding the lock, and only when m_ConnectionPoint
        /// is null, so a list with live subscriptions is never replaced.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;

            // Interface ID of the outgoing interface looked up below. A different value selects a
            // different connection point of the container, or none at all.
            Guid tmpIID = new Guid(0xa48b4882, 0xb116, 0x4bfe, 0xbb, 0xb7, 0xa0, 0xb, 0x7f, 0x68, 0xd8, 0x82);
            // The ComTypes declaration returns void, so a failing HRESULT, such as the container
            // not offering this interface, surfaces as an exception here. Both fields then stay
            // null, and the add call that triggered Init fails before any Advise.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            // Created only after the connection point is assigned, which keeps the list and the
            // connection point non-null together.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes one handler by advising a fresh sink helper. Adding the same delegate twice
        /// makes two helpers with two cookies, and each one needs its own remove call.
        /// </summary>
        public void add_BioIDEnrollBothIrisEvent(_DMiveNixIrisCtrlEvents_BioIDEnrollBothIrisEventEventHandler handler)
        {
            // Locks on this instance, so add and remove for all nine events run one at a time,
            // also against any other code that locks on the provider.
            Monitor.Enter(this);
            try
            {
                // Lazy setup: the connection point is looked up only for the first subscription,
                // or again after the last one was removed.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = new _DMiveNixIrisCtrlEvents_SinkHelper();
                int tmpCookie;
                // Registers the helper with the COM source, which returns a cookie identifying
                // this one connection. If Advise throws, the helper is never stored, and a
                // connection point that Init just created stays in place with an empty list.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                // The cookie is the only handle for undoing this Advise later; the matching remove
                // method passes it to Unadvise.
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only this event's delegate field is assigned on the new helper. That is how the
                // remove method for this event tells its helpers apart from those added for other
                // events.
                tmpSinkHelper.m_BioIDEnrollBothIrisEventDelegate = handler;
                // Appended in subscription order, so the remove methods find the earliest matching
                // registration first.
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Undoes one earlier add of an equal handler. If the handler was never added, or nothing
        /// is subscribed, the call does nothing.
        /// </summary>
        public void remove_BioIDEnrollBothIrisEvent(_DMiveNixIrisCtrlEvents_BioIDEnrollBothIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // A null list means there are no subscriptions and no connection point, so there
                // is nothing to undo.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // The count is taken before any removal and decides below whether this was the
                    // last subscription. The loop stops right after RemoveAt, so the shrinking
                    // list never lets the index run past its end.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < tmpCount); index++)
                    {
                        _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = ((_DMiveNixIrisCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Delegate Equals compares target and method, so a new delegate built from
                        // the same object and method still matches. Helpers added for other events
                        // never had this field assigned here and fail the check. Only the first
                        // match is removed; duplicates need further calls.
                        if (((tmpSinkHelper.m_BioIDEnrollBothIrisEventDelegate != null) 
                                    && tmpSinkHelper.m_BioIDEnrollBothIrisEventDelegate.Equals(handler)))
                        {
                            // The helper comes out of the list first and is then disconnected from
                            // the source by the cookie stored when it was added.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // More than one helper before removal means others remain, possibly
                            // for other events, so the shared connection point must stay open.
                            // Example: with three subscriptions tmpCount is 3 and the loop just
                            // breaks; with one, tmpCount is 1 and the code below tears the
                            // connection down.
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // The last subscription is gone, so the runtime wrapper for the
                            // connection point is released. Both fields are then set to null,
                            // which returns the provider to its starting state, and the next add
                            // calls Init again.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add for the match event. It uses the same steps as the other add methods: lazy Init,
        /// then one new advised helper per call, appended under the lock.
        /// </summary>
        public void add_BioIDMatchIrisEvent(_DMiveNixIrisCtrlEvents_BioIDMatchIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = new _DMiveNixIrisCtrlEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only the match delegate is set, so remove_BioIDMatchIrisEvent finds this helper
                // and the other remove methods pass over it.
                tmpSinkHelper.m_BioIDMatchIrisEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose match delegate equals the handler. The connection point
        /// is released only if that helper held the last subscription across all events.
        /// </summary>
        public void remove_BioIDMatchIrisEvent(_DMiveNixIrisCtrlEvents_BioIDMatchIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Example: one BioIDEnrollBothIrisEvent subscription plus one here gives a
                    // count of 2. Removing this one then breaks early and keeps the connection
                    // point open for the other.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < tmpCount); index++)
                    {
                        _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = ((_DMiveNixIrisCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_BioIDMatchIrisEventDelegate != null) 
                                    && tmpSinkHelper.m_BioIDMatchIrisEventDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add for the enroll-left event. Apart from the delegate field it sets, it acts like the
        /// other add methods, including leaving a newly initialized connection point in place if
        /// Advise throws.
        /// </summary>
        public void add_BioIDEnrollLeftIrisEvent(_DMiveNixIrisCtrlEvents_BioIDEnrollLeftIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = new _DMiveNixIrisCtrlEvents_SinkHelper();
                int tmpCookie;
                // Each Advise on the shared connection point yields its own cookie, so many
                // helpers can stay connected at the same time.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_BioIDEnrollLeftIrisEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove for the enroll-left event. It does nothing when nothing is subscribed or when no
        /// helper carries an equal delegate.
        /// </summary>
        public void remove_BioIDEnrollLeftIrisEvent(_DMiveNixIrisCtrlEvents_BioIDEnrollLeftIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < tmpCount); index++)
                    {
                        _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = ((_DMiveNixIrisCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_BioIDEnrollLeftIrisEventDelegate != null) 
                                    && tmpSinkHelper.m_BioIDEnrollLeftIrisEventDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Reached only when this helper was the only entry in the list, across
                            // all nine events.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add for the enroll-right event, with the same locking, lazy Init and Advise steps as the
        /// other add methods.
        /// </summary>
        public void add_BioIDEnrollRightIrisEvent(_DMiveNixIrisCtrlEvents_BioIDEnrollRightIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = new _DMiveNixIrisCtrlEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only the enroll-right field is filled in, so the remove method for this event
                // can find this helper.
                tmpSinkHelper.m_BioIDEnrollRightIrisEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove for the enroll-right event. Only the first equal handler in subscription order is
        /// disconnected.
        /// </summary>
        public void remove_BioIDEnrollRightIrisEvent(_DMiveNixIrisCtrlEvents_BioIDEnrollRightIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < tmpCount); index++)
                    {
                        _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = ((_DMiveNixIrisCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_BioIDEnrollRightIrisEventDelegate != null) 
                                    && tmpSinkHelper.m_BioIDEnrollRightIrisEventDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise uses the cookie saved when this helper was advised; the
                            // helper's list index plays no part.
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add for the string enroll-both event. Each call adds one more helper and one more live
        /// connection to the shared list.
        /// </summary>
        public void add_StringEnrollBothIrisEvent(_DMiveNixIrisCtrlEvents_StringEnrollBothIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = new _DMiveNixIrisCtrlEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Assigned after Advise returns, and the whole method runs under the lock, so no
                // remove can see this helper before the field is set.
                tmpSinkHelper.m_StringEnrollBothIrisEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove for the string enroll-both event, following the same last-subscription rule as
        /// every other remove method.
        /// </summary>
        public void remove_StringEnrollBothIrisEvent(_DMiveNixIrisCtrlEvents_StringEnrollBothIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < tmpCount); index++)
                    {
                        _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = ((_DMiveNixIrisCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_StringEnrollBothIrisEventDelegate != null) 
                                    && tmpSinkHelper.m_StringEnrollBothIrisEventDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Release and reset happen only when the count taken before removal
                            // was 1.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add for the string enroll-left event; it calls Init first if no connection point is held
        /// yet.
        /// </summary>
        public void add_StringEnrollLeftIrisEvent(_DMiveNixIrisCtrlEvents_StringEnrollLeftIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = new _DMiveNixIrisCtrlEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only the string enroll-left field is set, so helpers stay tied to one event
                // each.
                tmpSinkHelper.m_StringEnrollLeftIrisEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove for the string enroll-left event. It is a no-op when the list is null.
        /// </summary>
        public void remove_StringEnrollLeftIrisEvent(_DMiveNixIrisCtrlEvents_StringEnrollLeftIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < tmpCount); index++)
                    {
                        _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = ((_DMiveNixIrisCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_StringEnrollLeftIrisEventDelegate != null) 
                                    && tmpSinkHelper.m_StringEnrollLeftIrisEventDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Both fields are cleared together after the release, which keeps them
                            // null together.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add for the string enroll-right event, with the same pattern as the other add methods.
        /// </summary>
        public void add_StringEnrollRightIrisEvent(_DMiveNixIrisCtrlEvents_StringEnrollRightIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = new _DMiveNixIrisCtrlEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_StringEnrollRightIrisEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove for the string enroll-right event; it matches by delegate equality, not by
        /// reference.
        /// </summary>
        public void remove_StringEnrollRightIrisEvent(_DMiveNixIrisCtrlEvents_StringEnrollRightIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < tmpCount); index++)
                    {
                        _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = ((_DMiveNixIrisCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_StringEnrollRightIrisEventDelegate != null) 
                                    && tmpSinkHelper.m_StringEnrollRightIrisEventDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // The cookie identifies the exact connection to drop on the COM
                            // source.
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add for the JSON enroll-both event. It shares the connection point and helper list with
        /// every other event.
        /// </summary>
        public void add_JsonEnrollBothIrisEvent(_DMiveNixIrisCtrlEvents_JsonEnrollBothIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = new _DMiveNixIrisCtrlEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only the JSON enroll-both delegate is placed on this helper.
                tmpSinkHelper.m_JsonEnrollBothIrisEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove for the JSON enroll-both event. Helpers for other events are skipped by the field
        /// check.
        /// </summary>
        public void remove_JsonEnrollBothIrisEvent(_DMiveNixIrisCtrlEvents_JsonEnrollBothIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < tmpCount); index++)
                    {
                        _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = ((_DMiveNixIrisCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_JsonEnrollBothIrisEventDelegate != null) 
                                    && tmpSinkHelper.m_JsonEnrollBothIrisEventDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Disconnects this helper only; other helpers keep their own cookies
                            // and connections.
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add for the JSON match event. It follows the same lazy setup and Advise steps as the
        /// other add methods.
        /// </summary>
        public void add_JsonMatchIrisEvent(_DMiveNixIrisCtrlEvents_JsonMatchIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = new _DMiveNixIrisCtrlEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only the JSON match delegate is set, so remove_JsonMatchIrisEvent alone will
                // match this helper.
                tmpSinkHelper.m_JsonMatchIrisEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove for the JSON match event, with the same early exit when others remain and full
        /// teardown when none do.
        /// </summary>
        public void remove_JsonMatchIrisEvent(_DMiveNixIrisCtrlEvents_JsonMatchIrisEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < tmpCount); index++)
                    {
                        _DMiveNixIrisCtrlEvents_SinkHelper tmpSinkHelper = ((_DMiveNixIrisCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_JsonMatchIrisEventDelegate != null) 
                                    && tmpSinkHelper.m_JsonMatchIrisEventDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount > 1))
                            {
                                break;
                            }
                            // Release happens only after the last subscription of any event is
                            // removed.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Keeps the given object as a connection-point container and makes no COM call until an
        /// event is subscribed.
        /// </summary>
        public _DMiveNixIrisCtrlEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException if the object does not support
            // IConnectionPointContainer, so a wrong object fails here at construction rather than
            // at the first add.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        public void Dispose()
        {
            // Runs the class's own Finalize method now, so its cleanup happens when Dispose is
            // called.
            this.Finalize();
            // Tells the runtime not to run this object's finalizer during garbage collection,
            // since Dispose has already done that cleanup.
            System.GC.SuppressFinalize(this);
        }
    }
}
