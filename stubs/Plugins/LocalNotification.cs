// Stand-in for the local notification plug-in (a device's notifications): nothing is shown. It
// keeps one pending notification per id, a new one replacing the old, with the time it is due.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotification
{
	public enum NotificationExecuteMode { Inexact, Exact, ExactAndAllowWhileIdle }

	public class Notification
	{
		public long Delay;
		public DateTime Due;
		public string Title;
		public string Message;
	}

	static Dictionary<int, Notification> pending;

	public static Notification Pending(int id)
	{
		Notification found = null;
		if (pending != null) pending.TryGetValue(id, out found);
		return found;
	}

	public static void SendNotification(int id, long delay, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon, NotificationExecuteMode executeMode)
	{
		if (pending == null) pending = new Dictionary<int, Notification>();
		pending[id] = new Notification { Delay = delay, Due = DateTime.Now.AddSeconds(delay), Title = title, Message = message };
	}
}
