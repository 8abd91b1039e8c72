using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CybeVel.DataAnalytics;
using Xunit;

namespace CybeVel.Revit.FramingExtensions4D.Tests
{
    /// <summary>
    /// A telemetry sender handed in with <see cref="TelemetryController.SetTelemetrySender"/> that keeps the batches it gets.
    /// </summary>
    internal sealed class TelemetryRecorder : ITelemetrySender
    {
        private readonly BlockingCollection<List<TelemetryEvent>> _batches = new BlockingCollection<List<TelemetryEvent>>();

        /// <summary>
        /// While reset, the sender holds the dispatch thread, so that new events queue up.
        /// </summary>
        public ManualResetEventSlim Gate { get; } = new ManualResetEventSlim(true);

        /// <summary>
        /// Set when the dispatch thread has handed the sender a batch.
        /// </summary>
        public ManualResetEventSlim Entered { get; } = new ManualResetEventSlim(false);

        public TelemetryRecorder()
        {
            TelemetryController.SetTelemetrySender(this);
            // Drains whatever was queued before this sender was installed, so NextBatch starts
            // with this test's own events.
            Flush();
        }

        public Task Send(TelemetryEvent e)
        {
            return Send(new[] { e });
        }

        public Task Send(IEnumerable<TelemetryEvent> events)
        {
            Entered.Set();
            // Entered is set before waiting, so a test that resets Gate can wait on Entered and
            // know the dispatch thread is held here.
            Gate.Wait();
            _batches.Add(events.ToList());
            return Task.CompletedTask;
        }

        public List<TelemetryEvent> NextBatch()
        {
            // Fails the test after 10 seconds instead of hanging when nothing is sent.
            Assert.True(_batches.TryTake(out List<TelemetryEvent> batch, TimeSpan.FromSeconds(10)), "no telemetry arrived");
            return batch;
        }

        /// <summary>
        /// Sends a marker through the queue and returns the events that arrived before it.
        /// </summary>
        public List<TelemetryEvent> Flush()
        {
            // A fresh GUID keeps the marker from matching any real event name.
            string marker = Guid.NewGuid().ToString();
            TelemetryController.Send(TelemetryEvent.Create(marker, ""));
            List<TelemetryEvent> events = new List<TelemetryEvent>();
            while (true)
            {
                foreach (TelemetryEvent e in NextBatch())
                {
                    // Events after the marker in the same batch are not returned.
                    if (e.Name == marker)
                    {
                        return events;
                    }
                    events.Add(e);
                }
            }
        }
    }
}
