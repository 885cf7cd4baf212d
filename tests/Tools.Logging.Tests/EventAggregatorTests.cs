/*
 * Tests Ion.Tools.Reactive's EventAggregator. Separate plain instances share one set of
 * subscriptions, so one instance's Publish reaches another's subscribers. EventAggregator.Scoped
 * keeps its own subscribers apart from that set and stops delivering once it is disposed.
 */
using System;
using System.Collections.Generic;
using Ion.Tools.Common;
using Ion.Tools.Reactive;
using Xunit;

namespace Tools.Logging.Tests
{
    public class EventAggregatorTests
    {
        /// <summary>
        /// Each test uses its own message type, so the shared subscriptions of one test never
        /// receive the other test's messages.
        /// </summary>
        private sealed class GlobalPing { public int N; }

        private sealed class ScopedPing { public int N; }

        [Fact]
        public void Global_aggregator_delivers_across_instances()
        {
            IEventAggregator subscriberSide = new EventAggregator();
            IEventAggregator publisherSide = new EventAggregator();
            var got = new List<int>();

            // Disposing the subscription ends delivery, so the later 8 is not received.
            using (subscriberSide.Get<GlobalPing>().Subscribe(p => got.Add(p.N)))
            {
                publisherSide.Publish(new GlobalPing { N = 7 });
            }
            publisherSide.Publish(new GlobalPing { N = 8 });

            Assert.Equal(new[] { 7 }, got);
        }

        [Fact]
        public void Scoped_aggregator_is_isolated_and_stops_after_dispose()
        {
            // The concrete Scoped is kept so that it can be disposed through IDisposable later.
            var scoped = new EventAggregator.Scoped();
            IEventAggregator scope = scoped;
            IEventAggregator global = new EventAggregator();
            var scopedGot = new List<int>();
            var globalGot = new List<int>();
            scope.Get<ScopedPing>().Subscribe(p => scopedGot.Add(p.N));
            // Same message type on both sides: 1 reaches only the scope, 2 only the shared
            // subscriptions.
            global.Get<ScopedPing>().Subscribe(p => globalGot.Add(p.N));

            scope.Publish(new ScopedPing { N = 1 });
            global.Publish(new ScopedPing { N = 2 });
            ((IDisposable)scoped).Dispose();
            // Published after Dispose, so 3 reaches no subscriber.
            scope.Publish(new ScopedPing { N = 3 });

            Assert.Equal(new[] { 1 }, scopedGot);
            Assert.Equal(new[] { 2 }, globalGot);
        }
    }
}
