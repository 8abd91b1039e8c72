using System.Collections.Generic;
using System.Threading.Tasks;

namespace CybeVel.DataAnalytics
{
    /// <summary>
    /// Sends telemetry events to where they are collected; handed in with <see cref="TelemetryController.SetTelemetrySender"/>.
    /// </summary>
    public interface ITelemetrySender
    {
        Task Send(TelemetryEvent e);

        /// <summary>
        /// Batch overload for sending several events in one call.
        /// </summary>
        Task Send(IEnumerable<TelemetryEvent> events);
    }
}
