/*
 * A Unity component that links the Tapjoy plugin's callbacks to the scene. Awake attaches handlers
 * to the plugin's static events, and OnDestroy removes them. Start routes native messages to this
 * GameObject by name, connects at most once per process and only on Android, then asks for the tap
 * point balance. Most handlers only log. A successful full-screen ad fetch and ready event content
 * both lead to showing that content.
 */
using UnityEngine;
using System;

public class Tapjoy : MonoBehaviour, ITapjoyEvent
{
/// <summary>
/// 继承ITapjoyEvent接口的类可以处理广告中回调事件
/// 如果用户满足广告中奖励条件,便可获得一定数量的Tap点
/// 继承ITapjoyEvent接口的类必须实现相应的方法
/// </summary>
	public bool isReady;//用来表示广告视图是否可用
	private TapjoyEvent eve;

	private static bool inited=false;
	void Start () {
		
		//设置 Message 的目标 GameObject
		TapjoyPlugin.SetCallbackHandler(this.gameObject.name);
		
		//关闭调试日志输出
		TapjoyPlugin.EnableLogging(false);
		
		//初始化tapjoy,为了保证此操作只被执行一次,在应用程序的生命周期中
		//只能在只能调用一次,所以加了下面的判断条件
		//这样在切换场景的时候就不用在反复的调用这个方法了
		if(!inited && Application.platform== RuntimePlatform.Android){
			inited=true;
			TapjoyPlugin.RequestTapjoyConnect("YOUR_TAPJOY_APP_ID", "YOUR_TAPJOY_SECRET_KEY");
		}
		// This runs on every Start, on any platform, and does not wait for the connect result; the
		// reply arrives through HandleGetTapPointsSucceeded or HandleGetTapPointsFailed.
		TapjoyPlugin.GetTapPoints();
	}

	void Awake () {
		// Subscribing in Awake, which Unity runs before Start, means the handlers are in place
		// before any request made in Start can call back.
		TapjoyPlugin.connectCallSucceeded += HandleTapjoyConnectSuccess;
		TapjoyPlugin.connectCallFailed += HandleTapjoyConnectFailed;
		TapjoyPlugin.getTapPointsSucceeded += HandleGetTapPointsSucceeded;
		TapjoyPlugin.getTapPointsFailed += HandleGetTapPointsFailed;
		TapjoyPlugin.getFullScreenAdSucceeded += HandleGetFullScreenAdSucceeded;
		TapjoyPlugin.getFullScreenAdFailed += HandleGetFullScreenAdFailed;
	}
	
	void Update () {
	}
	
	public void HandleTapjoyConnectSuccess ()
	{
		Debug.Log("HandleTapjoyConnectSuccess");
	}
	
	public void HandleTapjoyConnectFailed ()
	{
		Debug.Log("HandleTapjoyConnectFailed");
	}
	
	public void HandleGetTapPointsSucceeded (int points)
	{
		Debug.Log ("HandleGetTapPointsSucceeded");
	}
	
	public void HandleGetTapPointsFailed ()
	{
		Debug.Log ("HandleGetTapPointsFailed");
	}

	public void HandleGetFullScreenAdSucceeded()
	{
		Debug.Log("HandleGetFullScreenAdSucceeded");
		// Shows the ad as soon as the fetch succeeds, calling the Android class directly.
		TapjoyPluginAndroid.ShowFullScreenAd();
	}

	public void HandleGetFullScreenAdFailed()
	{
		Debug.Log("HandleGetFullScreenAdFailed");
	}

	/// <param name="e">
	/// A <see cref="TapjoyEvent"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="System.Boolean"/>
	/// </param>
	public void SendEventSucceeded (TapjoyEvent e, bool b)
	{
		Debug.Log("SendEventSucceeded: "+b);
		// Content is shown only when the event reports it is ready and b is true; in every other
		// case this only logs.
		if (e.IsContentReady() && b == true) {
			e.Show ();
		}
	}
	
	public void SendEventFailed (TapjoyEvent e, String s)
	{
		Debug.Log("SendEventFailed");
	}

	/// 一下几个实现函数是ITapjoyEvent接口中的回调方法
	public void ContentIsReady (TapjoyEvent e, int i)
	{
		Debug.Log("ContentIsReady");
		e.Show();
	}
	
	public void ContentDidAppear (TapjoyEvent e)
	{
		Debug.Log("ContentDidAppear");
	}
	
	public void ContentDidDisappear (TapjoyEvent e)
	{
		Debug.Log("ContentDidDisappear");
	}

	public void DidRequestAction (TapjoyEvent e, TapjoyEventRequest r)
	{
		Debug.Log("DidRequestAction");
	}
	
	/// <summary>
	/// The events are static, so without these removals a destroyed instance would stay referenced
	/// and keep getting callbacks.
	/// </summary>
	void OnDestroy () {
		Debug.Log("Important OnDestroy");	
		TapjoyPlugin.connectCallSucceeded -= HandleTapjoyConnectSuccess;
		TapjoyPlugin.connectCallFailed -= HandleTapjoyConnectFailed;
		TapjoyPlugin.getTapPointsSucceeded -= HandleGetTapPointsSucceeded;
		TapjoyPlugin.getTapPointsFailed -= HandleGetTapPointsFailed;
		TapjoyPlugin.getFullScreenAdSucceeded -= HandleGetFullScreenAdSucceeded;
		TapjoyPlugin.getFullScreenAdFailed -= HandleGetFullScreenAdFailed;
	}

}
