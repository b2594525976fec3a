namespace TeltaLix.DataAnalytics;

/// <summary>
/// One usage event: what happened, where, and a count.
/// </summary>
public class TelemetryEvent
{
    private TelemetryEvent(string name, string source, int value)
    {
        Name = name;
        Source = source;
        Value = value;
    }

    public string Name { get; }

    public string Source { get; }

    public int Value { get; }

    public static TelemetryEvent Create(string name, string source, int value) => new(name, source, value);
}
