/*
 * Xunit checks of FireBall, MaterialChange, ball_move and savedata on the stub engine: each test
 * builds objects, steps frames and asserts on the scene's object count, a Renderer's texture, a
 * ball's position and scale, or the saved file. The scene list and clock are static, so the
 * constructor clears both before every test.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests {
	public JobTests () { Engine.scene.Clear(); Time.time = 0; }

	static int Run (int frames)
	{
		// Each step is 1/128 s, a power of two, so the summed clock stays exact at these counts;
		// 128 steps make one second.
		for (int i = 0; i < frames; i++) Engine.Frame(1f / 128);
		return Engine.scene.Count;
	}

	[Fact]
	public void FireBallSpawnsBurstsLateInEachLoop ()
	{
		GameObject emitter = new();
		emitter.AddComponent<Animator>().clip = new AnimationClip { length = 2 };
		emitter.AddComponent<FireBall>().ball = new GameObject();
		// The first two objects are the emitter and the ball template, which stays in the scene
		// here.
		Assert.Equal(2, Run(136));
		Assert.Equal(3, Run(1));
		Assert.Equal(4, Run(10));
		Assert.Equal(14, Run(245));
		Assert.Equal(15, Run(1));
	}

	[Fact]
	public void MaterialChangeFlipsTexturesEverySecondFrame ()
	{
		Texture[] textures = [new(), new(), new()];
		Renderer r = new GameObject().AddComponent<Renderer>();
		r.gameObject.AddComponent<MaterialChange>().textures = textures;
		Renderer untouched = new GameObject().AddComponent<Renderer>();
		untouched.gameObject.AddComponent<MaterialChange>().textures = [];
		Run(3);
		Assert.Same(textures[1], r.material.mainTexture);
		Run(3);
		Assert.Same(textures[0], r.material.mainTexture);
		Assert.Null(untouched.material.mainTexture);
	}

	[Fact]
	public void BallRisesAndLeavesAfterItsLife ()
	{
		ball_move b = new GameObject().AddComponent<ball_move>();
		Run(2);
		Assert.InRange(b.transform.position.x, -1.3f, 1.3f);
		Assert.Equal(0.4f, b.transform.position.y, 4);
		Assert.InRange(b.transform.localScale.x, 0.5f, 1f);
		// With the two earlier steps that makes 640, so 5 s; the ball is still there then and is
		// gone one step later.
		Assert.Equal(1, Run(638));
		Assert.Equal(0, Run(1));
	}

	[Fact]
	public void SavedataWritesDeviceId ()
	{
		savedata s = new GameObject().AddComponent<savedata>();
		s.fileName = Path.GetRandomFileName();
		Run(1);
		Assert.Equal("deviceid=" + SystemInfo.deviceUniqueIdentifier + "&", File.ReadAllLines(Path.Combine(Application.persistentDataPath, s.fileName))[0]);
	}
}
