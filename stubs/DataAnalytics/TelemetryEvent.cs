// Stand-in for the telemetry service's client: events are kept inside the process and sent nowhere.
using System.Collections.Generic;

namespace DataAnalytics
{
    public class TelemetryEvent
    {
        private static readonly List<TelemetryEvent> _recorded = new List<TelemetryEvent>();

        private TelemetryEvent(string name, string value, int count)
        {
            Name = name;
            Value = value;
            Count = count;
        }

        public string Name { get; }
        public string Value { get; }
        public int Count { get; }

        public static IReadOnlyList<TelemetryEvent> Recorded => _recorded;

        public static TelemetryEvent Create(string name, string value, int count)
        {
            var telemetryEvent = new TelemetryEvent(name, value, count);
            lock (_recorded)
            {
                _recorded.Add(telemetryEvent);
            }

            return telemetryEvent;
        }
    }
}
