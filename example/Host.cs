// example/: plays Unity's part for the farm game and no more. When a level loads it builds that
// scene's objects (Scenes.cs); it steps the frames and reads the player's commands from standard
// input, one a line. What happens comes from src/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host {
	/// <summary>The camera's view around 0,0, in world units.</summary>
	const float screenWidth = 11f, screenHeight = 6.4f;
	/// <summary>How far the pointer moves in a frame while it drags.</summary>
	const float dragStep = 0.1f;

	static Host() {
		Engine.sceneLoader = Scenes.Build;
	}

	public static void Main() {
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	public static void Run(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		try {
			switch (words[0]) {
			case "load": Application.LoadLevel(words[1]); Engine.Step(); return;
			case "tap": Tap(words[1]); return;
			case "drag": Drag(words); return;
			case "wait": Wait(Number(words[1])); return;
			case "show": Show(words[1]); return;
			case "add": Add(words); return;
			}
		} catch (IndexOutOfRangeException) {
		} catch (Exception e) {
			Console.WriteLine(line + ": " + e.Message);
			return;
		}
		Console.WriteLine("commands: load SCENE | tap NAME | drag NAME TARGET | drag NAME X Y | wait SECONDS | show NAME | add NAME COMPONENT [FIELD=VALUE ...]");
	}

	static float Number(string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>The pointer reaches only an object on the screen with an enabled collider.</summary>
	static GameObject Reach(string name) {
		GameObject target = GameObject.Find(name);
		if (target == null) {
			Console.WriteLine(name + " is not in the scene");
			return null;
		}
		Vector3 p = target.transform.position;
		Collider box = target.GetComponent<Collider>();
		if (Math.Abs(p.x) * 2 > screenWidth || Math.Abs(p.y) * 2 > screenHeight || box == null || !box.enabled) return null;
		Input.mousePosition = p;
		return target;
	}

	static void Tap(string name) {
		GameObject target = Reach(name);
		if (target == null) return;
		Engine.Step(() => { target.SendMessage("OnMouseDown"); target.SendMessage("OnMouseUp"); });
	}

	/// <summary>Moves the pointer a little each frame from the object to the target.</summary>
	static void Drag(string[] words) {
		GameObject held = Reach(words[1]);
		if (held == null) return;
		Vector3 start = held.transform.position;
		GameObject target = words.Length > 3 ? null : GameObject.Find(words[2]);
		if (words.Length <= 3 && target == null) {
			Console.WriteLine(words[2] + " is not in the scene");
			return;
		}
		Vector3 end = target != null ? target.transform.position : new Vector3(Number(words[2]), Number(words[3]), start.z);
		Engine.Step(() => held.SendMessage("OnMouseDown"));
		int steps = (int)Math.Ceiling((end - start).magnitude / dragStep);
		for (int i = 1; i <= steps; i++) {
			Input.mousePosition = start + (end - start) * ((float)i / steps);
			Engine.Step(() => held.SendMessage("OnMouseDrag"));
		}
		Engine.Step(() => held.SendMessage("OnMouseUp"));
	}

	static void Wait(float seconds) {
		for (int i = (int)Math.Round(seconds / Engine.frameTime); i > 0; i--) Engine.Step();
	}

	/// <summary>Position, scale, rotation, then what its components show.</summary>
	static void Show(string name) {
		GameObject target = GameObject.Find(name);
		if (target == null) {
			Console.WriteLine(name + " is not in the scene");
			return;
		}
		Transform t = target.transform;
		List<string> parts = new List<string> {
			"position " + F(t.position.x) + ", " + F(t.position.y),
			"scale " + F(t.localScale.x) + ", " + F(t.localScale.y),
			"rotation " + F(t.localRotation.eulerAngles.z)
		};
		if (t.parent != null) parts.Add("parent " + t.parent.gameObject.name);
		tk2dBaseSprite sprite = target.GetComponent<tk2dBaseSprite>();
		if (sprite != null) {
			Color c = sprite.color;
			parts.Add("sprite \"" + sprite.spriteName + "\" color " + F(c.r) + ", " + F(c.g) + ", " + F(c.b) + ", " + F(c.a) + " order " + sprite.SortingOrder);
		}
		if (sprite is tk2dTiledSprite) {
			Vector2 size = ((tk2dTiledSprite)sprite).dimensions;
			parts.Add("size " + F(size.x) + ", " + F(size.y));
		}
		tk2dButton button = target.GetComponent<tk2dButton>();
		if (button != null) parts.Add("button " + (button.enabled ? "on" : "off"));
		tk2dSpriteAnimator animator = target.GetComponent<tk2dSpriteAnimator>();
		if (animator != null) parts.Add("animation " + (animator.Playing ? "playing" : "still"));
		AudioSource sound = target.GetComponent<AudioSource>();
		if (sound != null) parts.Add("sound " + (sound.isPlaying ? "playing" : "stopped"));
		ParticleSystem particles = target.GetComponent<ParticleSystem>();
		if (particles != null) parts.Add("particles " + (particles.isPlaying ? "playing" : "stopped"));
		parts.Add("components " + string.Join(", ", target.GetComponents<Component>().Select(part => part.GetType().Name)));
		Console.WriteLine(name + ": " + string.Join(" | ", parts));
	}

	static string F(float value) {
		return Math.Round(value, 3).ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>Adds a component by class name, making the object if there is none, and sets its
	/// public fields as a scene would.</summary>
	static void Add(string[] words) {
		Type type = typeof(GameObject).Assembly.GetType(words[2]) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + words[2]);
		if (type == null || !typeof(Component).IsAssignableFrom(type)) {
			Console.WriteLine(words[2] + " is not a component");
			return;
		}
		Component part = (GameObject.Find(words[1]) ?? new GameObject(words[1])).AddComponent(type);
		foreach (string setting in words.Skip(3)) {
			string[] pair = setting.Split('=');
			FieldInfo field = type.GetField(pair[0]);
			if (field == null) Console.WriteLine(words[2] + " has no public field " + pair[0]);
			else field.SetValue(part, Convert.ChangeType(pair[1], field.FieldType, CultureInfo.InvariantCulture));
		}
	}
}
