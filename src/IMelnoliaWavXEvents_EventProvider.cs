/*
 * Connects .NET handlers to the outgoing IMelnoliaWavXEvents interface of a COM object through
 * that object's connection point. The constructor keeps the container, and the first add_ call
 * runs Init to find the connection point and create the helper list. Each add_ accessor advises
 * one new sink helper that holds a single handler and its cookie. Each remove_ accessor drops and
 * unadvises the first helper whose handler of that kind equals its argument, then releases the
 * connection point once the shared list is empty. Every accessor holds the instance's monitor, so
 * both mutable fields change only under that lock.
 */
namespace IxveZo
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class IMelnoliaWavXEvents_EventProvider : IMelnoliaWavXEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and only read afterwards, by Init, each time the connection
        /// point has to be looked up again.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add call, for every event kind together, in call
        /// order. It is null before the first add and again after the last helper is removed, which
        /// is why the remove accessors treat null and empty alike.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and again after the last remove. The add accessors test this
        /// field, not the list, to decide whether Init must run, so the two fields are always set
        /// and cleared together.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the IMelnoliaWavXEvents IID and starts an empty helper
        /// list. Callers run it under the instance lock, and only when m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            // The interface type's GUID is the IID that the container matches against the outgoing
            // interfaces it supports.
            Guid riid = typeof(IMelnoliaWavXEvents).GUID;
            // A failing HRESULT surfaces here as an exception before the list is created, so
            // m_ConnectionPoint stays null and the next add tries the lookup again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out this.m_ConnectionPoint);
            // A fresh list each time means helpers advised on a released connection point are
            // never mixed with helpers advised on the new one.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes a handler by giving the connection point a sink helper of its own. Every
        /// handler, even a repeat of one already added, gets a separate advise and a separate
        /// cookie.
        /// </summary>
        public void add_OnUnion(IMelnoliaWavXEvents_OnUnionEventHandler value)
        {
            IMelnoliaWavXEvents_SinkHelper helper;
            int cookie;
            // Locking the instance makes the null test, Init and the list append one step with
            // respect to concurrent add and remove calls for any event.
            Monitor.Enter(this);
            try
            {
                // Covers both the very first subscription and the first one after the last remove
                // released the connection point.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IMelnoliaWavXEvents_SinkHelper();
                // The helper object, not the delegate, is the sink registered here. Advise runs
                // before the helper is stored, so if it throws, the finally still exits the lock
                // and the list is unchanged.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // Unadvise needs this cookie later, so it is kept on the helper that the remove
                // accessor will find.
                helper.m_dwCookie = cookie;
                // Only this one delegate field is set, so remove accessors for other events skip
                // the helper because their field on it is null. A null value is also advised and
                // stored, but no remove can match it, because the null test comes before Equals.
                helper.m_OnUnionDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one matching handler. The scan stops at the first helper, in add order,
        /// whose OnUnion delegate equals value, so a handler added twice needs two removes. A value
        /// that matches nothing, or a call made before any add, changes nothing.
        /// </summary>
        public void remove_OnUnion(IMelnoliaWavXEvents_OnUnionEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                // The list is null after the last removal or before any add; in both cases there
                // is no connection point to unadvise from.
                if ((this.m_aEventSinkHelpers == null) || (this.m_aEventSinkHelpers.Count <= 0))
                {
                    return;
                }
                // Captured before any removal. The loop returns right after removing, so the list
                // is never read after it shrinks, and a count of 1 here means the list is now
                // empty.
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IMelnoliaWavXEvents_SinkHelper helper = (IMelnoliaWavXEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                    // Delegate equality compares target and method, so a new delegate built from
                    // the same instance method matches the one added. Example: with list
                    // [A(OnFix), B(OnUnion)] and B's handler passed in, i=0 is skipped because A's
                    // OnUnion field is null, i=1 matches, RemoveAt(1) and Unadvise run, and count
                    // 2 keeps the connection.
                    if ((helper.m_OnUnionDelegate != null) && helper.m_OnUnionDelegate.Equals(value))
                    {
                        // The helper leaves the list before Unadvise, so if Unadvise throws, the
                        // helper is already gone from the list.
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Example: with list [A], count is 1. After A is removed nothing is left,
                        // so the connection point is released, both fields are nulled, and the
                        // next add goes through Init again.
                        if (count <= 1)
                        {
                            // Releases the runtime wrapper's reference only after the last
                            // Unadvise, so no helper is still advised through it.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        return;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same subscribe steps as add_OnUnion, but the handler is stored in m_OnFixDelegate.
        /// Helpers for all events share one list and one connection point.
        /// </summary>
        public void add_OnFix(IMelnoliaWavXEvents_OnFixEventHandler value)
        {
            IMelnoliaWavXEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IMelnoliaWavXEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnFixDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only on m_OnFixDelegate. Helpers added for other events have null there and are
        /// skipped, but they still count toward count, so the connection stays open while any event
        /// has a subscriber.
        /// </summary>
        public void remove_OnFix(IMelnoliaWavXEvents_OnFixEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers == null) || (this.m_aEventSinkHelpers.Count <= 0))
                {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IMelnoliaWavXEvents_SinkHelper helper = (IMelnoliaWavXEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnFixDelegate != null) && helper.m_OnFixDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Compares the size of the whole shared list, not the number of OnFix
                        // helpers. With [X(OnFix), Y(OnClick)], removing X leaves Y, so the
                        // connection point is kept.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        return;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern, storing m_OnFormatDelegate. Adding one handler to three different events
        /// creates three helpers and three advises on the same connection point.
        /// </summary>
        public void add_OnFormat(IMelnoliaWavXEvents_OnFormatEventHandler value)
        {
            IMelnoliaWavXEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IMelnoliaWavXEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnFormatDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one helper per call, even if several hold an equal OnFormat delegate;
        /// the one with the lowest index goes first.
        /// </summary>
        public void remove_OnFormat(IMelnoliaWavXEvents_OnFormatEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers == null) || (this.m_aEventSinkHelpers.Count <= 0))
                {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IMelnoliaWavXEvents_SinkHelper helper = (IMelnoliaWavXEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnFormatDelegate != null) && helper.m_OnFormatDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            // Reached only when this removal emptied the shared list, whatever
                            // event the earlier helpers served.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        return;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same subscribe steps, storing m_OnEndUnionDelegate. If Init or Advise throws, no helper
        /// is added and the lock is still released.
        /// </summary>
        public void add_OnEndUnion(IMelnoliaWavXEvents_OnEndUnionEventHandler value)
        {
            IMelnoliaWavXEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IMelnoliaWavXEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnEndUnionDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scan as the other removes, keyed on m_OnEndUnionDelegate; returning from inside the
        /// try still runs the finally, so the lock is released on every path.
        /// </summary>
        public void remove_OnEndUnion(IMelnoliaWavXEvents_OnEndUnionEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers == null) || (this.m_aEventSinkHelpers.Count <= 0))
                {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IMelnoliaWavXEvents_SinkHelper helper = (IMelnoliaWavXEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnEndUnionDelegate != null) && helper.m_OnEndUnionDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        return;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same subscribe steps, storing m_OnEndFixDelegate on a new helper with its own cookie.
        /// </summary>
        public void add_OnEndFix(IMelnoliaWavXEvents_OnEndFixEventHandler value)
        {
            IMelnoliaWavXEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IMelnoliaWavXEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnEndFixDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scan keyed on m_OnEndFixDelegate. Example: [P(OnEndFix), Q(OnEndFix)] holding equal
        /// delegates loses P first; a second call removes Q and, with count 1, releases the
        /// connection point.
        /// </summary>
        public void remove_OnEndFix(IMelnoliaWavXEvents_OnEndFixEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers == null) || (this.m_aEventSinkHelpers.Count <= 0))
                {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IMelnoliaWavXEvents_SinkHelper helper = (IMelnoliaWavXEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnEndFixDelegate != null) && helper.m_OnEndFixDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        return;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same subscribe steps, storing m_OnEndFormatDelegate.
        /// </summary>
        public void add_OnEndFormat(IMelnoliaWavXEvents_OnEndFormatEventHandler value)
        {
            IMelnoliaWavXEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IMelnoliaWavXEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnEndFormatDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scan keyed on m_OnEndFormatDelegate. A handler added to a different event never
        /// matches here, even if it is the same delegate.
        /// </summary>
        public void remove_OnEndFormat(IMelnoliaWavXEvents_OnEndFormatEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers == null) || (this.m_aEventSinkHelpers.Count <= 0))
                {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IMelnoliaWavXEvents_SinkHelper helper = (IMelnoliaWavXEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnEndFormatDelegate != null) && helper.m_OnEndFormatDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        return;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same subscribe steps, storing m_OnCanResizeDelegate.
        /// </summary>
        public void add_OnCanResize(IMelnoliaWavXEvents_OnCanResizeEventHandler value)
        {
            IMelnoliaWavXEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IMelnoliaWavXEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnCanResizeDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scan keyed on m_OnCanResizeDelegate. Removing while the list is already null
        /// returns at once, without touching the connection point.
        /// </summary>
        public void remove_OnCanResize(IMelnoliaWavXEvents_OnCanResizeEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers == null) || (this.m_aEventSinkHelpers.Count <= 0))
                {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IMelnoliaWavXEvents_SinkHelper helper = (IMelnoliaWavXEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnCanResizeDelegate != null) && helper.m_OnCanResizeDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        return;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same subscribe steps, storing m_OnClickDelegate.
        /// </summary>
        public void add_OnClick(IMelnoliaWavXEvents_OnClickEventHandler value)
        {
            IMelnoliaWavXEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IMelnoliaWavXEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnClickDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scan keyed on m_OnClickDelegate. Unadvise uses the cookie saved by the add call
        /// that created this helper.
        /// </summary>
        public void remove_OnClick(IMelnoliaWavXEvents_OnClickEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers == null) || (this.m_aEventSinkHelpers.Count <= 0))
                {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IMelnoliaWavXEvents_SinkHelper helper = (IMelnoliaWavXEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnClickDelegate != null) && helper.m_OnClickDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        return;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same subscribe steps, storing m_OnConstrainedResizeDelegate.
        /// </summary>
        public void add_OnConstrainedResize(IMelnoliaWavXEvents_OnConstrainedResizeEventHandler value)
        {
            IMelnoliaWavXEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IMelnoliaWavXEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnConstrainedResizeDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scan keyed on m_OnConstrainedResizeDelegate, with the same release of the
        /// connection point once the list empties.
        /// </summary>
        public void remove_OnConstrainedResize(IMelnoliaWavXEvents_OnConstrainedResizeEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers == null) || (this.m_aEventSinkHelpers.Count <= 0))
                {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IMelnoliaWavXEvents_SinkHelper helper = (IMelnoliaWavXEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnConstrainedResizeDelegate != null) && helper.m_OnConstrainedResizeDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        return;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same subscribe steps, storing m_OnDblClickDelegate.
        /// </summary>
        public void add_OnDblClick(IMelnoliaWavXEvents_OnDblClickEventHandler value)
        {
            IMelnoliaWavXEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IMelnoliaWavXEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDblClickDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scan keyed on m_OnDblClickDelegate.
        /// </summary>
        public void remove_OnDblClick(IMelnoliaWavXEvents_OnDblClickEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers == null) || (this.m_aEventSinkHelpers.Count <= 0))
                {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IMelnoliaWavXEvents_SinkHelper helper = (IMelnoliaWavXEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnDblClickDelegate != null) && helper.m_OnDblClickDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        return;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same subscribe steps, storing m_OnResizeDelegate.
        /// </summary>
        public void add_OnResize(IMelnoliaWavXEvents_OnResizeEventHandler value)
        {
            IMelnoliaWavXEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IMelnoliaWavXEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnResizeDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scan keyed on m_OnResizeDelegate. As in every remove, the release decision uses the
        /// shared count taken before RemoveAt.
        /// </summary>
        public void remove_OnResize(IMelnoliaWavXEvents_OnResizeEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers == null) || (this.m_aEventSinkHelpers.Count <= 0))
                {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IMelnoliaWavXEvents_SinkHelper helper = (IMelnoliaWavXEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnResizeDelegate != null) && helper.m_OnResizeDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        return;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container; no COM call is made until the first add. The cast throws
        /// InvalidCastException when the object does not implement IConnectionPointContainer.
        /// </summary>
        public IMelnoliaWavXEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        /// <summary>
        /// Cleanup runs through ReleaseConnection before finalization is suppressed, so if that
        /// call throws, the object stays registered for finalization.
        /// </summary>
        public void Dispose()
        {
            this.ReleaseConnection();
            GC.SuppressFinalize(this);
        }
    }
}
