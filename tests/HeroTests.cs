/*
 * Tests Assasin's attack and Dissapear and the pool against the stub engine, one at a time,
 * because the object list, frame count, coroutines and console are shared static state.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HeroTests
{
	// What Debug.Log writes while the action runs.
	public static string Logged(Action action)
	{
		TextWriter console = Console.Out, log = new StringWriter();
		Console.SetOut(log);
		action();
		Console.SetOut(console);
		return log.ToString();
	}

	/// <summary>
	/// Builds the pool, Top_Head at (4, 5) and the hero at (1, 1), runs one frame so Start methods
	/// have run, then attacks; smoke copies are named after the prefab plus (Clone).
	/// </summary>
	static Assasin AttackingHero(string smoke)
	{
		new GameObject("Pool").AddComponent<PoolManager>();
		new GameObject("Top_Head").transform.position = new Vector3(4, 5, 0);
		GameObject hero = new GameObject("Hero");
		hero.transform.position = new Vector3(1, 1, 0);
		hero.AddComponent<Animator>();
		hero.AddComponent<Rigidbody2D>();
		hero.AddComponent<Collider2D>();
		Assasin assasin = hero.AddComponent<Assasin>();
		assasin.smokePrefab = new GameObject(smoke);
		Time.RunFrame(0.1f);
		assasin.Attack();
		return assasin;
	}

	[Fact]
	public void AttackHidesInSmokeThenStrikesBesideTheTopHead()
	{
		Assasin hero = AttackingHero("AttackSmoke");
		Assert.False(hero.collider2D.enabled);
		Assert.Equal(0, hero.rigidbody2D.gravityScale);
		Assert.Equal("(1.00, 1.00, -1.00)", GameObject.Find("AttackSmoke(Clone)").transform.position.ToString());
		// One 0.1 s frame leaves the hero in place, and the next one fires the strike, whose log
		// Logged captures.
		Time.RunFrame(0.1f);
		Assert.Equal("(1.00, 1.00, 0.00)", hero.transform.position.ToString());
		Assert.Contains("Animator.SetTrigger Attack", Logged(() => Time.RunFrame(0.1f)));
		// This is Top_Head's (4, 5) moved by (1.5, 0.3).
		Assert.Equal("(5.50, 5.30, 0.00)", hero.transform.position.ToString());
		Assert.True(hero.collider2D.enabled);
	}

	[Fact]
	public void DissapearReturnsToWhereTheAttackBegan()
	{
		Assasin hero = AttackingHero("Smoke");
		// A single 0.15 s frame already reaches the strike point, which one 0.1 s frame did not in
		// the test above.
		Time.RunFrame(0.15f);
		// With this copy inactive, the Find below can only return the smoke that Dissapear places.
		GameObject.Find("Smoke(Clone)").SetActive(false);
		hero.Dissapear();
		Assert.False(hero.collider2D.enabled);
		Assert.Equal("(5.50, 5.30, -1.00)", GameObject.Find("Smoke(Clone)").transform.position.ToString());
		Time.RunFrame(0.15f);
		Assert.Equal("(1.00, 1.00, 0.00)", hero.transform.position.ToString());
		Assert.Equal(1, hero.rigidbody2D.gravityScale);
		Assert.True(hero.collider2D.enabled);
	}

	[Fact]
	public void PoolReusesAnInactiveCopyAndMakesANewOneWhenNoneIsFree()
	{
		PoolManager pool = new GameObject("Pool").AddComponent<PoolManager>();
		GameObject prefab = new GameObject("Bolt");
		GameObject first = pool.Get(prefab);
		// The first copy is still active, so the pool must instantiate another.
		Assert.NotSame(first, pool.Get(prefab));
		first.SetActive(false);
		Assert.Same(first, pool.Get(prefab));
		Assert.True(first.activeSelf);
	}
}
