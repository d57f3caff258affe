// Stand-in for the Tapjoy ad SDK: no network; each call is logged.
using System;
using UnityEngine;

public static class TapjoyPlugin
{
	public static event Action connectCallSucceeded, connectCallFailed, getTapPointsFailed, getFullScreenAdSucceeded, getFullScreenAdFailed;
	public static event Action<int> getTapPointsSucceeded;

	static bool connected;
	/// <summary>
	/// Never changed, so a connected GetTapPoints always reports 0 points here, while the real SDK
	/// reports the balance held on its server.
	/// </summary>
	static int tapPoints = 0;

	public static void SetCallbackHandler(string handlerName) => Debug.Log("TapjoyPlugin.SetCallbackHandler " + handlerName);

	public static void EnableLogging(bool enable) => Debug.Log("TapjoyPlugin.EnableLogging " + enable);

	public static void RequestTapjoyConnect(string appID, string secretKey)
	{
		Debug.Log("TapjoyPlugin.RequestTapjoyConnect");
		connected = true;
		connectCallSucceeded?.Invoke();
	}

	public static void GetTapPoints()
	{
		Debug.Log("TapjoyPlugin.GetTapPoints");
		if (connected)
			getTapPointsSucceeded?.Invoke(tapPoints);
		else
			getTapPointsFailed?.Invoke();
	}
}

public static class TapjoyPluginAndroid
{
	public static void ShowFullScreenAd() => Debug.Log("TapjoyPluginAndroid.ShowFullScreenAd");
}

public interface ITapjoyEvent
{
	void SendEventSucceeded(TapjoyEvent e, bool contentIsAvailable);
	void SendEventFailed(TapjoyEvent e, string error);
	void ContentIsReady(TapjoyEvent e, int status);
	void ContentDidAppear(TapjoyEvent e);
	void ContentDidDisappear(TapjoyEvent e);
	void DidRequestAction(TapjoyEvent e, TapjoyEventRequest request);
}

public class TapjoyEvent
{
	bool contentReady;

	// contentReady stands for what the SDK's server answered.
	public TapjoyEvent(bool contentReady) => this.contentReady = contentReady;

	public bool IsContentReady() => contentReady;

	public void Show() => Debug.Log("TapjoyEvent.Show");
}

public class TapjoyEventRequest { }
