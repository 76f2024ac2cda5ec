// Plain stand-in for the AdMob plug-in (GoogleMobileAds.Api): no network; every load succeeds at once and what is shown is reported to the engine.
using System;
using UnityEngine;

#pragma warning disable CS0067 // events the game listens to that the stand-in never raises

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		/// <summary>
		/// Does nothing here, unlike the real call, which starts the Mobile Ads SDK.
		/// </summary>
		public static void Initialize(string appId) { }
	}

	public class AdRequest
	{
		public class Builder
		{
			/// <summary>
			/// The extra is dropped, so every built request is empty, unlike the real builder.
			/// </summary>
			public Builder AddExtra(string key, string value) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		public static readonly AdSize MediumRectangle = new AdSize(300, 250);
		public int Width { get; }
		public int Height { get; }
		public AdSize(int width, int height) { Width = width; Height = height; }
		public override string ToString() { return Width + "x" + Height; }
	}

	public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class Reward : EventArgs
	{
	}

	public class BannerView
	{
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public readonly AdSize size;
		public AdPosition position;
		public bool shown;
		bool destroyed;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			size = adSize;
			this.position = position;
		}

		// A loaded banner shows itself, as the real one does.
		public void LoadAd(AdRequest request)
		{
			if (destroyed) return;
			// OnAdLoaded fires synchronously inside LoadAd, unlike the real plug-in, which raises
			// it after a network load.
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
			Show();
		}

		public void Show() { Set(true, position); }
		public void Hide() { Set(false, position); }
		public void SetPosition(AdPosition adPosition) { Set(shown, adPosition); }

		public void Destroy()
		{
			Hide();
			destroyed = true;
		}

		void Set(bool show, AdPosition adPosition)
		{
			if (destroyed || (show == shown && adPosition == position)) return;
			bool wasShown = shown;
			shown = show;
			position = adPosition;
			if (show) Engine.Report("banner shown " + size + " " + position);
			else if (wasShown) Engine.Report("banner hidden " + size);
		}
	}

	public class InterstitialAd
	{
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		bool loaded;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded() { return loaded; }

		// The ad opens and the player closes it at once.
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Engine.Report("interstitial shown");
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy() { loaded = false; }
	}

	public class RewardBasedVideoAd
	{
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdStarted, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<Reward> OnAdRewarded;
		// Only a test sets this, to have no AdMob video loaded.
		public static bool available = true;
		static RewardBasedVideoAd instance;
		bool loaded;

		public static RewardBasedVideoAd Instance => instance ??= new RewardBasedVideoAd();

		public static void Reset()
		{
			instance = null;
			available = true;
		}

		public void LoadAd(AdRequest request, string adUnitId)
		{
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded() { return loaded && available; }

		// The video plays to its end: the player is rewarded, then closes it.
		public void Show()
		{
			if (!IsLoaded()) return;
			loaded = false;
			Engine.Report("rewarded video shown");
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdStarted?.Invoke(this, EventArgs.Empty);
			OnAdRewarded?.Invoke(this, new Reward());
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}
