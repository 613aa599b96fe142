// Stand-in for the analytics service: prints each event and error it is given.
using System;

public class GoogleAnalytics
{
	public static GoogleAnalytics Instance = new GoogleAnalytics();

	public void LogEvent(string category, string action, string label, long value)
	{
		Console.WriteLine("Analytics event: " + category + " / " + action + " / " + label + " / " + value);
	}

	public void LogError(string description, bool isFatal)
	{
		Console.WriteLine("Analytics error: " + description + (isFatal ? " (fatal)" : string.Empty));
	}
}
