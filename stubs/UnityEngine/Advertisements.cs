// Plain stand-in for Unity Ads (UnityEngine.Advertisements): no network; ready once initialised, and a shown ad finishes at once.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		// Only a test sets this, to have no ad ready.
		public static bool available = true;
		static bool initialized;

		public static void Initialize(string gameId)
		{
			initialized = true;
		}

		public static bool IsReady(string placementId = null)
		{
			return initialized && available;
		}

		// Show() plays the default placement, "video".
		public static void Show()
		{
			Show("video", null);
		}

		public static void Show(string placementId, ShowOptions showOptions)
		{
			if (!IsReady(placementId))
			{
				showOptions?.resultCallback?.Invoke(ShowResult.Failed);
				return;
			}
			Engine.Report("unity ad shown " + placementId);
			showOptions?.resultCallback?.Invoke(ShowResult.Finished);
		}

		public static void Reset()
		{
			initialized = false;
			available = true;
		}
	}
}
