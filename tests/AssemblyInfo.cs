using Xunit;

// Tests share the telemetry queue, the global state of the tool and the message boxes: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
