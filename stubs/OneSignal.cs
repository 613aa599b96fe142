// Stand-in for the OneSignal push service: registers the app's notification handler and delivers to it the
// notifications that the host sends with Deliver.
using System;
using System.Collections.Generic;

public static class OneSignal
{
	public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

	static NotificationReceived handler;

	public class Builder
	{
		NotificationReceived received;

		public Builder HandleNotification(NotificationReceived onReceived)
		{
			received = onReceived;
			return this;
		}

		public void EndInit()
		{
			handler = received;
			Console.WriteLine("OneSignal: initialized");
		}
	}

	public static Builder StartInit(string appId, string googleProjectNumber)
	{
		return new Builder();
	}

	public static void EnableVibrate(bool enabled)
	{
		Console.WriteLine("OneSignal: vibrate " + enabled);
	}

	public static void SendTag(string key, string value)
	{
		Console.WriteLine("OneSignal: tag " + key + "=" + value);
	}

	/// <summary>For the host: a notification arrives with its additional data.</summary>
	public static void Deliver(string message, Dictionary<string, object> additionalData, bool isActive)
	{
		if (handler != null)
			handler(message, additionalData, isActive);
	}
}
