// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad can be fetched here, so no ad is ever ready and nothing is
// bought by watching one. Nothing in the game, the stand-ins or the example makes one ready.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
#pragma warning disable CS0649
		static bool ready;
#pragma warning restore CS0649

		public static bool isSupported { get { return true; } }

		public static void Initialize (string appId) { }

		public static bool IsReady () { return ready; }

		public static void Show (string zoneId, ShowOptions options)
		{
			if (ready) options.resultCallback (ShowResult.Finished);
		}
	}
}
