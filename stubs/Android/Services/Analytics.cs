// Stand-in for Google Analytics (Google.Analytics.Tracking): screen starts and events are written to the device log.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Google.Analytics.Tracking
{
	public sealed class MapBuilder : Java.Lang.Object
	{
		readonly Dictionary<string, string> map = new Dictionary<string, string>();

		MapBuilder()
		{
		}

		public static MapBuilder CreateEvent(string category, string action, string label, Java.Lang.Long value)
		{
			var builder = new MapBuilder();
			builder.map["&t"] = "event";
			builder.map["&ec"] = category;
			builder.map["&ea"] = action;
			builder.map["&el"] = label;
			if (value != null)
				builder.map["&ev"] = value.ToString();
			return builder;
		}

		public IDictionary<string, string> Build()
		{
			return new Dictionary<string, string>(map);
		}
	}

	public class EasyTracker : Java.Lang.Object
	{
		static readonly EasyTracker instance = new EasyTracker();

		EasyTracker()
		{
		}

		public static EasyTracker GetInstance(Context context)
		{
			return instance;
		}

		/// <summary>
		/// This writes a device log line and sends nothing, where the Google Analytics library
		/// records a screen view hit. Send below likewise only logs.
		/// </summary>
		public void ActivityStart(Activity activity)
		{
			Device.Require().AddLog("analytics: screen " + activity.GetType().Name);
		}

		public void ActivityStop(Activity activity)
		{
		}

		/// <summary>An event hit is logged as "analytics: event category / action / label".</summary>
		public void Send(IDictionary<string, string> parameters)
		{
			string type;
			parameters.TryGetValue("&t", out type);
			if (type == "event") {
				string category, action, label;
				parameters.TryGetValue("&ec", out category);
				parameters.TryGetValue("&ea", out action);
				parameters.TryGetValue("&el", out label);
				Device.Require().AddLog("analytics: event " + category + " / " + action + " / " + label);
			} else {
				Device.Require().AddLog("analytics: " + (type ?? "hit"));
			}
		}
	}
}
