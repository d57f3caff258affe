/*
 * Tests the finger hint's timing with frames of chosen length: it fades in at the third head,
 * slides, fades out and starts over.
 */
using UnityEngine;
using Xunit;

public class StoryTests
{
	[Fact]
	public void FingerFadesInAtTheThirdHeadSlidesFadesOutAndStartsOver()
	{
		DragonContoller dragon = new GameObject("Dragon").AddComponent<DragonContoller>();
		dragon.Heads = new[] { null, null, new GameObject("Head") };
		dragon.Heads[2].transform.position = new Vector3(3, 2, 0);
		GameObject prefab = new GameObject("Finger");
		prefab.AddComponent<SpriteRenderer>();
		new GameObject("Story").AddComponent<StoryManager>().Finger = prefab;
		Time.RunFrame(0.25f);
		GameObject finger = GameObject.Find("Finger(Clone)");
		SpriteRenderer sprite = finger.GetComponent<SpriteRenderer>();
		Assert.Equal("(3.00, 2.00, -10.00)", finger.transform.position.ToString());
		// One 0.25 s frame gives alpha 0.25, and three more bring it to 1.
		Assert.Equal(0.25f, sprite.color.a);
		for (int i = 0; i < 3; i++)
			Time.RunFrame(0.25f);
		Assert.Equal(1, sprite.color.a);
		for (int i = 0; i < 2; i++)
			Time.RunFrame(0.5f);
		// z -10.06: Vector3.Slerp turns the whole position vector, so the slide bows out of the z
		// = -10 plane.
		Assert.Equal("(1.99, 1.50, -10.06)", finger.transform.position.ToString());
		Time.RunFrame(0.5f);
		Assert.Equal(0.5f, sprite.color.a);
		for (int i = 0; i < 3; i++)
			Time.RunFrame(0.75f);
		// Three 0.75 s frames end back at the third head.
		Assert.Equal("(3.00, 2.00, -10.00)", finger.transform.position.ToString());
	}
}
