// Stand-in for Unity Ads: no ad network is reached; Show prints that an ad was shown.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static string initializedGameId;

		public static bool isSupported { get; set; } = true;

		public static bool allowPrecache { get; set; }

		public static void Initialize(string appId, bool testMode)
		{
			initializedGameId = appId;
		}

		/// <summary>
		/// An ad is ready once the ads were initialized.
		/// </summary>
		public static bool isReady(string zoneId = null)
		{
			return initializedGameId != null;
		}

		public static void Show(string zoneId, ShowOptions options)
		{
			Console.WriteLine("[ad] shown for " + initializedGameId);
			if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
		}
	}
}
