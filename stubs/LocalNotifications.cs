// Stand-in for the device's local notifications: keeps and prints what is scheduled and cancelled.
using System;
using System.Collections.Generic;

public static class LocalNotifications
{
	internal static Dictionary<int, string> scheduled = new Dictionary<int, string>();

	public static void Schedule(int id, int delaySeconds, string text)
	{
		scheduled[id] = text;
		Console.WriteLine("Local notification " + id + " in " + delaySeconds + " s: " + text);
	}

	public static void CancelAll()
	{
		scheduled.Clear();
		Console.WriteLine("Local notifications cancelled");
	}
}
