// The start: builds the scene in code and runs its frames.
using System;
using System.IO;
using UnityEngine;

GameObject ball = new();
Engine.scene.Remove(ball); // a prefab, out of the live scene
ball.AddComponent<Renderer>();
ball.AddComponent<ball_move>();
ball.AddComponent<MaterialChange>().textures = [new() { name = "red" }, new() { name = "gold" }, new() { name = "white" }];
GameObject emitter = new();
emitter.AddComponent<Animator>().clip = new AnimationClip { length = 2 };
emitter.AddComponent<FireBall>().ball = ball;
emitter.AddComponent<savedata>();

// 600 steps of 0.02 s cover 12 s of game time; the report below prints on every 25th step, so
// every half second.
for (int frame = 1; frame <= 600; frame++)
{
	Engine.Frame(0.02f);
	if (frame % 25 > 0) continue;
	// The count subtracts one for the emitter, since the prefab ball was taken out of the scene.
	Console.WriteLine("{0:F1}s: {1} balls", Time.time, Engine.scene.Count - 1);
	foreach (GameObject g in Engine.scene)
		if (g.components[0] is Renderer r)
			Console.WriteLine("  x {0:F2} y {1:F2} scale {2:F2} {3}", g.transform.position.x, g.transform.position.y, g.transform.localScale.x, r.material.mainTexture?.name);
}
Console.Write(File.ReadAllText(Path.Combine(Application.persistentDataPath, "MyFile.txt")));
