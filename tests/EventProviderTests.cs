/*
 * Checks, through the stub control, how handlers added to the MelnoliaWavX events reach and leave
 * the control's connection point. Each test subscribes lambdas that record into calls. It then
 * triggers events with the control's Click, DblClick, Resize or UnionWav and compares the recorded
 * list. Four cases are covered, one test each: removing one handler, reading replies from ref
 * arguments, disposing the control, and finalizing a provider that was never disposed.
 */
namespace IxveZo.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using IxveZo.Stubs;
    using Xunit;

    /// <summary>
    /// The rules of the event provider and sink helper that the jobs rest on.
    /// </summary>
    public sealed class EventProviderTests
    {
        private readonly MelnoliaWavXControl control = new MelnoliaWavXControl();
        private readonly List<string> calls = new List<string>();

        [Fact]
        public void RemoveDropsOnlyTheMatchingHandlerOfItsEvent()
        {
            MelnoliaWavX wav = this.control;
            IMelnoliaWavXEvents_OnClickEventHandler second = () => this.calls.Add("second click");
            wav.OnDblClick += () => this.calls.Add("double click");
            wav.OnClick += () => this.calls.Add("first click");
            wav.OnClick += second;

            // Only second is removed, so first click still fires, and the handler on the other
            // event is untouched.
            wav.OnClick -= second;
            this.control.Click();
            this.control.DblClick();

            Assert.Equal(new[] { "first click", "double click" }, this.calls);
        }

        [Fact]
        public void ResizeHandlersReplyThroughTheirRefArguments()
        {
            MelnoliaWavX wav = this.control;
            bool allow = false;
            wav.OnCanResize += (ref int width, ref int height, ref bool resize) => resize = allow;
            wav.OnConstrainedResize += (ref int minWidth, ref int minHeight, ref int maxWidth, ref int maxHeight) => maxWidth = 80;
            wav.OnResize += () => this.calls.Add("resize");

            // With allow false, OnCanResize sets resize to false and Resize returns early. Width
            // and Height keep their initial 0, and OnResize is not raised.
            this.control.Resize(100, 50);
            Assert.Equal((0, 0), (this.control.Width, this.control.Height));

            allow = true;
            this.control.Resize(100, 50);
            // Width 100 is clamped by the reply maxWidth 80. Height 50 stays, because maxHeight is
            // still 0, which means no limit.
            Assert.Equal((80, 50), (this.control.Width, this.control.Height));
            Assert.Equal(new[] { "resize" }, this.calls);
        }

        [Fact]
        public void DisposingTheControlUnadvisesEveryHandler()
        {
            MelnoliaWavX wav = this.control;
            wav.OnClick += () => this.calls.Add("click");
            wav.OnEndUnion += () => this.calls.Add("end union");

            this.control.Dispose();
            this.control.Click();
            // UnionWav raises OnEndUnion even with an empty list, so any handler still subscribed
            // would be recorded.
            wav.UnionWav("unused.wav", false);

            Assert.Empty(this.calls);
        }

        [Fact]
        public void AProviderNeverDisposedUnadvisesItsHandlersWhenFinalized()
        {
            // The provider is made inside a non-inlined method, so no local in this frame keeps it
            // reachable when GC.Collect runs. Its finalizer is then expected to unadvise the click
            // handler.
            this.AdviseThroughADroppedProvider();
            GC.Collect();
            GC.WaitForPendingFinalizers();

            this.control.Click();

            Assert.Empty(this.calls);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdviseThroughADroppedProvider()
        {
            Type type = typeof(IMelnoliaWavXEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            IMelnoliaWavXEvents_Event provider = (IMelnoliaWavXEvents_Event) Activator.CreateInstance(type, this.control);
            provider.OnClick += () => this.calls.Add("click");
        }
    }
}
