/*
 * Tests the Tapjoy and social scripts through what they log, capturing the console with
 * HeroTests.Logged and counting substrings.
 */
using System;
using UnityEngine;
using Xunit;

public class SdkTests
{
	/// <summary>
	/// Pieces after splitting, minus one: "aXbX" split on "X" gives three pieces, so two matches.
	/// </summary>
	static int Count(string log, string what) => log.Split(what).Length - 1;

	static string Frame() => HeroTests.Logged(() => Time.RunFrame(0.1f));

	/// <summary>
	/// Adds a Tapjoy inside the capture, so anything it logs on being added counts, then destroys
	/// it so it leaves the object list and its OnDestroy runs before the next test.
	/// </summary>
	static string Tapjoy(Action<Tapjoy> calls)
	{
		GameObject o = new GameObject("Tapjoy");
		string log = HeroTests.Logged(() => calls(o.AddComponent<Tapjoy>()));
		UnityEngine.Object.Destroy(o);
		return log;
	}

	[Fact]
	public void TapjoyConnectsOnceOnAndroidAsksPointsEveryStartAndDetachesOnDestroy()
	{
		GameObject tapjoy = new GameObject("Tapjoy");
		tapjoy.AddComponent<Tapjoy>();
		// On the default LinuxPlayer platform nothing connects, so the stub plugin answers the
		// points request with its failure event.
		string log = Frame();
		Assert.Equal(0, Count(log, "Connect"));
		Assert.Equal(1, Count(log, "HandleGetTapPointsFailed"));
		Application.platform = RuntimePlatform.Android;
		for (int scene = 0; scene < 2; scene++)
		{
			UnityEngine.Object.Destroy(tapjoy);
			tapjoy = new GameObject("Tapjoy");
			tapjoy.AddComponent<Tapjoy>();
			log = Frame();
			// 1 - scene: one connect in the first Android scene and none in the second, but points
			// are asked for in both.
			Assert.Equal(1 - scene, Count(log, "HandleTapjoyConnectSuccess"));
			Assert.Equal(1, Count(log, "HandleGetTapPointsSucceeded"));
		}
		UnityEngine.Object.Destroy(tapjoy);
		// With the last Tapjoy destroyed, the plugin's callbacks reach no handler, so nothing
		// containing Handle is logged.
		Assert.Equal(0, Count(HeroTests.Logged(TapjoyPlugin.GetTapPoints), "Handle"));
	}

	[Fact]
	public void TapjoyShowsAFetchedFullScreenAd()
	{
		Assert.Contains("TapjoyPluginAndroid.ShowFullScreenAd", Tapjoy(t => t.HandleGetFullScreenAdSucceeded()));
	}

	[Fact]
	public void TapjoyShowsAnEventOnlyWhenItsContentIsReadyAndTheFlagIsTrue()
	{
		Assert.Equal(2, Count(Tapjoy(t =>
		{
			t.SendEventSucceeded(new TapjoyEvent(true), true);
			t.SendEventSucceeded(new TapjoyEvent(true), false);
			t.SendEventSucceeded(new TapjoyEvent(false), true);
			t.ContentIsReady(new TapjoyEvent(false), 0);
		}), "TapjoyEvent.Show"));
	}

	[Fact]
	public void SocialInitializesSoomlaProfileOnce()
	{
		new GameObject("Social").AddComponent<mSocial>();
		new GameObject("Social").AddComponent<mSocial>();
		Assert.Equal(1, Count(Frame(), "SoomlaProfile.Initialize"));
	}
}
