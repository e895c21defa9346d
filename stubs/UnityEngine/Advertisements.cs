// Stand-in for the Unity Ads service: no ad is fetched or shown; once initialized, every ad is
// ready and each Show counts as an ad watched to its end.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static bool isInitialized { get; set; }
		public static bool isShowing { get; private set; }
		/// <summary>How many ads have been shown in this run.</summary>
		public static int shownCount { get; private set; }

		public static void Initialize (string gameId, bool testMode) { isInitialized = true; }
		public static bool IsReady () { return isInitialized; }
		public static bool IsReady (string placementId) { return isInitialized; }
		public static void Show () { Show (null, null); }

		public static void Show (string placementId, ShowOptions options) {
			isShowing = true;
			shownCount++;
			isShowing = false;
			options?.resultCallback?.Invoke (ShowResult.Finished);
		}
	}
}
