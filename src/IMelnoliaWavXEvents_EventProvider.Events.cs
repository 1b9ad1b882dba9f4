/*
 * Connects handlers added to IMelnoliaWavXEvents_Event to the provider's add_ and remove_ methods,
 * and tears down the provider's connection to the control's connection point. Each event shown
 * here is implemented explicitly and passes the handler straight on to its add_X or remove_X
 * method. The finalizer goes through ReleaseConnection. Under a lock on the provider,
 * ReleaseConnection unadvises each sink helper's cookie from the stored connection point and then
 * releases that point. With the stub control as the container, those unadvise calls remove the
 * helpers from the control's sinks dictionary, so its Fire stops reaching them.
 */
namespace IxveZo
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    internal sealed partial class IMelnoliaWavXEvents_EventProvider
    {
        /// <summary>
        /// The events of IMelnoliaWavXEvents_Event. C# lets no method named add_X implement an
        /// event accessor, so each event hands value to the add_X and remove_X methods.
        /// </summary>
        event IMelnoliaWavXEvents_OnUnionEventHandler IMelnoliaWavXEvents_Event.OnUnion
        {
            // Because these accessors are explicit implementations, they are reached only through
            // a reference typed as IMelnoliaWavXEvents_Event. That is how the control's Provider
            // property holds the provider. Every event below follows the same pattern.
            add
            {
                this.add_OnUnion(value);
            }
            // Removal is also forwarded, so remove_OnUnion decides which subscription goes. The
            // tests expect only the matching handler of this one event to be dropped.
            remove
            {
                this.remove_OnUnion(value);
            }
        }

        event IMelnoliaWavXEvents_OnFixEventHandler IMelnoliaWavXEvents_Event.OnFix
        {
            add
            {
                this.add_OnFix(value);
            }
            remove
            {
                this.remove_OnFix(value);
            }
        }

        event IMelnoliaWavXEvents_OnFormatEventHandler IMelnoliaWavXEvents_Event.OnFormat
        {
            add
            {
                this.add_OnFormat(value);
            }
            remove
            {
                this.remove_OnFormat(value);
            }
        }

        event IMelnoliaWavXEvents_OnEndUnionEventHandler IMelnoliaWavXEvents_Event.OnEndUnion
        {
            add
            {
                this.add_OnEndUnion(value);
            }
            remove
            {
                this.remove_OnEndUnion(value);
            }
        }

        event IMelnoliaWavXEvents_OnEndFixEventHandler IMelnoliaWavXEvents_Event.OnEndFix
        {
            add
            {
                this.add_OnEndFix(value);
            }
            remove
            {
                this.remove_OnEndFix(value);
            }
        }

        event IMelnoliaWavXEvents_OnEndFormatEventHandler IMelnoliaWavXEvents_Event.OnEndFormat
        {
            add
            {
                this.add_OnEndFormat(value);
            }
            remove
            {
                this.remove_OnEndFormat(value);
            }
        }

        event IMelnoliaWavXEvents_OnCanResizeEventHandler IMelnoliaWavXEvents_Event.OnCanResize
        {
            add
            {
                this.add_OnCanResize(value);
            }
            remove
            {
                this.remove_OnCanResize(value);
            }
        }

        event IMelnoliaWavXEvents_OnClickEventHandler IMelnoliaWavXEvents_Event.OnClick
        {
            add
            {
                this.add_OnClick(value);
            }
            remove
            {
                this.remove_OnClick(value);
            }
        }

        event IMelnoliaWavXEvents_OnConstrainedResizeEventHandler IMelnoliaWavXEvents_Event.OnConstrainedResize
        {
            add
            {
                this.add_OnConstrainedResize(value);
            }
            remove
            {
                this.remove_OnConstrainedResize(value);
            }
        }

        event IMelnoliaWavXEvents_OnDblClickEventHandler IMelnoliaWavXEvents_Event.OnDblClick
        {
            add
            {
                this.add_OnDblClick(value);
            }
            remove
            {
                this.remove_OnDblClick(value);
            }
        }

        event IMelnoliaWavXEvents_OnResizeEventHandler IMelnoliaWavXEvents_Event.OnResize
        {
            add
            {
                this.add_OnResize(value);
            }
            remove
            {
                this.remove_OnResize(value);
            }
        }

        /// <summary>
        /// A provider that is never disposed is cleaned up when the garbage collector finalizes it.
        /// </summary>
        ~IMelnoliaWavXEvents_EventProvider()
        {
            // This runs on the finalizer thread. The empty catch in ReleaseConnection keeps any
            // error from escaping, which would otherwise end the process.
            this.ReleaseConnection();
        }

        /// <summary>
        /// The provider's finalization logic, called by Dispose and the finalizer: while a
        /// connection is open, every helper is unadvised and the connection point is released.
        /// No exception gets out.
        /// </summary>
        private void ReleaseConnection()
        {
            // The lock on the provider object serializes this with other code locking it.
            // Monitor.Exit in finally frees the lock even when an unadvise or the release throws.
            Monitor.Enter(this);
            try
            {
                // With no connection point there is nothing to unadvise or release, so such a
                // provider does nothing here.
                if (this.m_ConnectionPoint != null)
                {
                    // Each helper's m_dwCookie goes to Unadvise. With the stub control, that
                    // removes the sink stored under that key, and later Click or job events skip
                    // it.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IMelnoliaWavXEvents_SinkHelper helper = (IMelnoliaWavXEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // The unadvise loop runs first, so the sinks are detached even when this
                    // release fails. For a connection point that is not a runtime COM wrapper,
                    // such as the managed stub control, ReleaseComObject throws ArgumentException,
                    // and the empty catch swallows it.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
