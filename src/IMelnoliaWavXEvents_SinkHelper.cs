/*
 * Relays events from a COM source to managed delegates. The source calls the IMelnoliaWavXEvents
 * methods on this sink, and each method calls its matching public delegate field only when that
 * field holds a handler. Callers in the same assembly create the sink and store handlers in the
 * fields. Events with ref arguments let the handler change the values before control returns to
 * the caller.
 */
namespace IxveZo
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The COM event source calls this sink through the IMelnoliaWavXEvents interface, so no class
    /// interface is generated.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IMelnoliaWavXEvents_SinkHelper : IMelnoliaWavXEvents
    {
        
        /// <summary>
        /// Each delegate field is public and starts as null. A field left null makes its event a
        /// silent no-op. Assigning a new delegate replaces any earlier handler, unless the caller
        /// combines delegates itself.
        /// </summary>
        public IMelnoliaWavXEvents_OnUnionEventHandler m_OnUnionDelegate;
        
        public IMelnoliaWavXEvents_OnFixEventHandler m_OnFixDelegate;
        
        public IMelnoliaWavXEvents_OnFormatEventHandler m_OnFormatDelegate;
        
        public IMelnoliaWavXEvents_OnEndUnionEventHandler m_OnEndUnionDelegate;
        
        public IMelnoliaWavXEvents_OnEndFixEventHandler m_OnEndFixDelegate;
        
        public IMelnoliaWavXEvents_OnEndFormatEventHandler m_OnEndFormatDelegate;
        
        public IMelnoliaWavXEvents_OnCanResizeEventHandler m_OnCanResizeDelegate;
        
        public IMelnoliaWavXEvents_OnClickEventHandler m_OnClickDelegate;
        
        public IMelnoliaWavXEvents_OnConstrainedResizeEventHandler m_OnConstrainedResizeDelegate;
        
        public IMelnoliaWavXEvents_OnDblClickEventHandler m_OnDblClickDelegate;
        
        public IMelnoliaWavXEvents_OnResizeEventHandler m_OnResizeDelegate;
        
        /// <summary>
        /// Starts at 0, and no method in this class reads or changes it, so any other value comes
        /// from code outside the class.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Because the constructor is internal, only code in this assembly can create a sink. It
        /// sets the cookie to 0 and every handler to null, so a new sink ignores every event until
        /// handlers are stored.
        /// </summary>
        internal IMelnoliaWavXEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnUnionDelegate = null;
            this.m_OnFixDelegate = null;
            this.m_OnFormatDelegate = null;
            this.m_OnEndUnionDelegate = null;
            this.m_OnEndFixDelegate = null;
            this.m_OnEndFormatDelegate = null;
            this.m_OnCanResizeDelegate = null;
            this.m_OnClickDelegate = null;
            this.m_OnConstrainedResizeDelegate = null;
            this.m_OnDblClickDelegate = null;
            this.m_OnResizeDelegate = null;
        }
        
        public void OnUnion()
        {
            // When no handler is stored, the event is ignored and nothing is thrown back to the
            // COM caller. The other argument-free events below use the same check.
            if ((this.m_OnUnionDelegate != null))
            {
                this.m_OnUnionDelegate();
            }
        }
        
        public void OnFix()
        {
            if ((this.m_OnFixDelegate != null))
            {
                this.m_OnFixDelegate();
            }
        }
        
        public void OnFormat()
        {
            if ((this.m_OnFormatDelegate != null))
            {
                this.m_OnFormatDelegate();
            }
        }
        
        public void OnEndUnion()
        {
            if ((this.m_OnEndUnionDelegate != null))
            {
                this.m_OnEndUnionDelegate();
            }
        }
        
        public void OnEndFix()
        {
            if ((this.m_OnEndFixDelegate != null))
            {
                this.m_OnEndFixDelegate();
            }
        }
        
        public void OnEndFormat()
        {
            if ((this.m_OnEndFormatDelegate != null))
            {
                this.m_OnEndFormatDelegate();
            }
        }
        
        /// <summary>
        /// The ref arguments pass through unchanged, so values the handler writes into NewWidth,
        /// NewHeight or Resize reach the control as its reply.
        /// </summary>
        public void OnCanResize(ref int NewWidth, ref int NewHeight, ref bool Resize)
        {
            // With no handler stored, the ref values are left as the control sent them. For
            // example, NewWidth 200, NewHeight 100 and Resize true come back as 200, 100 and true.
            if ((this.m_OnCanResizeDelegate != null))
            {
                this.m_OnCanResizeDelegate(ref NewWidth, ref NewHeight, ref Resize);
            }
        }
        
        public void OnClick()
        {
            if ((this.m_OnClickDelegate != null))
            {
                this.m_OnClickDelegate();
            }
        }
        
        /// <summary>
        /// As with OnCanResize, handler changes to MinWidth through MaxHeight go back to the control.
        /// </summary>
        public void OnConstrainedResize(ref int MinWidth, ref int MinHeight, ref int MaxWidth, ref int MaxHeight)
        {
            // With no handler, all four limits return unchanged. For example, a MinWidth of 10 and
            // a MaxWidth of 500 reach the control again as 10 and 500.
            if ((this.m_OnConstrainedResizeDelegate != null))
            {
                this.m_OnConstrainedResizeDelegate(ref MinWidth, ref MinHeight, ref MaxWidth, ref MaxHeight);
            }
        }
        
        public void OnDblClick()
        {
            if ((this.m_OnDblClickDelegate != null))
            {
                this.m_OnDblClickDelegate();
            }
        }
        
        public void OnResize()
        {
            // Takes no arguments, so the handler gets no size values here. Any it needs must come
            // from elsewhere.
            if ((this.m_OnResizeDelegate != null))
            {
                this.m_OnResizeDelegate();
            }
        }
    }
}
