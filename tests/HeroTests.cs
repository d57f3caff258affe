using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HeroTests
{
	// What the scripts log through Debug.Log while the action runs.
	public static string Logged(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { action(); } finally { Console.SetOut(console); }
		return log.ToString();
	}

	static Assasin Hero(string smoke)
	{
		new GameObject("Pool").AddComponent<PoolManager>();
		(GameObject.Find("Top_Head") ?? new GameObject("Top_Head")).transform.position = new Vector3(4, 5, 0);
		GameObject hero = new GameObject("Hero");
		hero.transform.position = new Vector3(1, 1, 0);
		hero.AddComponent<Animator>();
		hero.AddComponent<Rigidbody2D>();
		hero.AddComponent<Collider2D>();
		Assasin assasin = hero.AddComponent<Assasin>();
		assasin.smokePrefab = new GameObject(smoke);
		Time.RunFrame(0.1f);
		return assasin;
	}

	[Fact]
	public void AttackHidesInSmokeThenStrikesBesideTheTopHead()
	{
		Assasin hero = Hero("AttackSmoke");
		string log = Logged(() =>
		{
			hero.Attack();
			Assert.False(hero.collider2D.enabled);
			Assert.Equal(0, hero.rigidbody2D.gravityScale);
			Assert.Equal("(1.00, 1.00, -1.00)", GameObject.Find("AttackSmoke(Clone)").transform.position.ToString());
			Time.RunFrame(0.1f);
			Assert.Equal("(1.00, 1.00, 0.00)", hero.transform.position.ToString());
			Time.RunFrame(0.1f);
		});
		Assert.Equal("(5.50, 5.30, 0.00)", hero.transform.position.ToString());
		Assert.True(hero.collider2D.enabled);
		Assert.Contains("Animator.SetTrigger Attack", log);
	}

	[Fact]
	public void DissapearReturnsToWhereTheAttackBegan()
	{
		Assasin hero = Hero("Smoke");
		hero.Attack();
		Time.RunFrame(0.15f);
		hero.Dissapear();
		Assert.False(hero.collider2D.enabled);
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
		Assert.NotSame(prefab, first);
		Assert.NotSame(first, pool.Get(prefab));
		first.SetActive(false);
		Assert.Same(first, pool.Get(prefab));
		Assert.True(first.activeSelf);
	}
}
