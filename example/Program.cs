// The host's part, as Unity and a scene would play it: the scene's objects, its frames and its input.
using System;
using UnityEngine;

/// <summary>
/// Builds the objects the scripts look up, then plays 135 frames of 1/30 s, 4.5 s in all, printing
/// what moves at set frames.
/// </summary>
static class Program
{
	static void Main()
	{
		Console.WriteLine("Play Games plugin " + GooglePlayGames.PluginVersion.VersionString);
		// Set before any frame runs, since the Tapjoy tests expect a connect request only on
		// Android.
		Application.platform = RuntimePlatform.Android;
		DragonContoller dragon = new GameObject("Dragon").AddComponent<DragonContoller>();
		// Only the third head is placed, and the story test expects the finger to appear at it.
		dragon.Heads = new[] { new GameObject("Head"), new GameObject("Head"), new GameObject("Head") };
		dragon.Heads[2].transform.position = new Vector3(3, 2, 0);
		// The hero tests expect a strike to end at (5.5, 5.3), beside this point.
		new GameObject("Top_Head").transform.position = new Vector3(4, 5, 0);
		new GameObject("Pool").AddComponent<PoolManager>();
		// smoke keeps the last smoke copy found, so an attack can print whether the pool gave that
		// copy back.
		GameObject hero = new GameObject("Hero"), finger = new GameObject("Finger"), smoke = null;
		hero.AddComponent<Animator>();
		hero.AddComponent<Rigidbody2D>();
		hero.AddComponent<Collider2D>();
		Assasin assasin = hero.AddComponent<Assasin>();
		assasin.smokePrefab = new GameObject("Smoke");
		finger.AddComponent<SpriteRenderer>();
		new GameObject("Story").AddComponent<StoryManager>().Finger = finger;
		Tapjoy tapjoy = new GameObject("Tapjoy").AddComponent<Tapjoy>();
		new GameObject("Social").AddComponent<mSocial>();
		new GameObject("Social").AddComponent<mSocial>();
		new GameObject("Panel").AddComponent<StackPanel>();
		new GameObject("Wave").AddComponent<Wave>();
		new GameObject("Item").AddComponent<ListItem>();
		void Show(string what) => Console.WriteLine($"{what}: hero at {hero.transform.position}, collider {assasin.collider2D.enabled}, gravity {assasin.rigidbody2D.gravityScale}");
		for (int frame = 1; frame <= 135; frame++)
		{
			Time.RunFrame(1 / 30f);
			// Every 15th frame, or each 0.5 s.
			if (frame % 15 == 0)
			{
				GameObject copy = GameObject.Find("Finger(Clone)");
				Console.WriteLine($"{frame / 30f:F1} s: finger at {copy.transform.position}, alpha {copy.GetComponent<SpriteRenderer>().color.a:F2}");
			}
			if (frame == 1)
			{
				// RunFrame has already given Tapjoy its first Start here; its handlers are then
				// called directly, and it is replaced as on a scene change.
				tapjoy.HandleGetFullScreenAdSucceeded();
				tapjoy.SendEventSucceeded(new TapjoyEvent(true), true);
				tapjoy.SendEventSucceeded(new TapjoyEvent(false), true);
				tapjoy.ContentIsReady(new TapjoyEvent(true), 0);
				UnityEngine.Object.Destroy(tapjoy.gameObject);
				new GameObject("Tapjoy").AddComponent<Tapjoy>();
			}
			if (frame == 30 || frame == 50)
			{
				GameObject used = smoke;
				assasin.Attack();
				smoke = GameObject.Find("Smoke(Clone)");
				Show($"Attack, smoke at {smoke.transform.position}, reused {smoke == used}");
			}
			if (frame == 40)
			{
				// Freed before Dissapear asks for smoke, so the Find below can only return the
				// copy Dissapear places.
				smoke.SetActive(false);
				assasin.Dissapear();
				Show($"Dissapear, smoke at {GameObject.Find("Smoke(Clone)").transform.position}");
			}
			// Five frames, about 0.17 s, after each action.
			if (frame is 35 or 45 or 55)
				Show("0.17 s later");
		}
	}
}
