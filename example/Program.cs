// The engine's part: builds the home scene, runs its frames, delivers typed lines "Method [value]".
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// GameObject's constructor adds itself to Scene.objects, so clearing first keeps objects
		// left by an earlier Main call, such as a previous test row, out of this scene.
		Scene.objects.Clear();
		var camera = new GameObject();
		var grading = camera.AddComponent<AmplifyColorEffect>();
		var bloom = camera.AddComponent<MobileBloom>();
		var home = camera.AddComponent<HomeSwitch>();
		var model = new GameObject();
		var animation = model.AddComponent<Animation>();
		animation.AddClip(new AnimationClip { length = 1 }, "stidle");
		model.AddComponent<krrish>();
		model.AddComponent<Rotate>();
		home.krrish = model;
		home.mask = new GameObject();
		var clip = new AnimationClip { length = 2.5f };
		home.allnot = new[] { clip, clip };
		home.allnot2 = new[] { clip };
		// One frame runs every component's Start before the first typed message arrives.
		Scene.Step(1 / 60f);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			var words = line.Trim().Split(' ', 2);
			// A second word of true or false is sent as a bool, any other as a string, and a
			// one-word line sends null: "SetRotation true" gives true, "setmask no" gives "no".
			object value = words.Length < 2 ? null : bool.TryParse(words[1], out var on) ? on : words[1];
			foreach (var o in Scene.objects) o.SendMessage(words[0], value);
			// Sixty steps of 1/60 s advance one second before the line is printed.
			for (int i = 0; i < 60; i++) Scene.Step(1 / 60f);
			Console.WriteLine($"x={camera.transform.position.x:F2} mask={(home.mask.activeSelf ? "shown" : "hidden")} grading={grading.enabled} glow={bloom.enabled} turn={model.transform.eulerAngles.y:F0} clip={animation.playing} speed={animation[animation.playing].speed}");
		}
	}
}
