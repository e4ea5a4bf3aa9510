// Stand-in for iTween, the tween library: a small working replacement written from this game's
// calls. Each running tween is an iTween component on its object, moved on each frame; the keys of
// Hash match whatever their case.
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeOutBounce, easeInOutElastic, easeOutSine, easeOutElastic, spring }
	public enum LoopType { none, loop, pingPong }

	/// <summary>"position", "rotation" or "scale".</summary>
	string property;
	bool shake, local, running, paused, stopped, back;
	Hashtable args;
	/// <summary>For a shake, to holds the amount on each axis.</summary>
	Vector3 from, to;
	float time, delay, elapsed;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "position", false, args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotation", false, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", false, args); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "position", true, args); }
	public static void ShakeRotation(GameObject target, Hashtable args) { Launch(target, "rotation", true, args); }
	/// <summary>Ends every tween of the object at once, where it stands.</summary>
	public static void Stop(GameObject target) {
		foreach (iTween tween in target.GetComponents<iTween>()) {
			tween.stopped = true;
			Destroy(tween);
		}
	}
	public static void Pause(GameObject target) {
		foreach (iTween tween in target.GetComponents<iTween>()) tween.paused = true;
	}
	public static void Resume(GameObject target) {
		foreach (iTween tween in target.GetComponents<iTween>()) tween.paused = false;
	}

	static void Launch(GameObject target, string property, bool shake, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.property = property;
		tween.shake = shake;
		tween.args = args;
		tween.local = args["islocal"] != null && Convert.ToBoolean(args["islocal"]);
		tween.time = Number(args["time"] ?? 1f);
		tween.delay = Number(args["delay"] ?? 0f);
	}

	static float Number(object value) {
		return Convert.ToSingle(value, CultureInfo.InvariantCulture);
	}

	/// <summary>Takes the start after the delay; speed gives the time from the distance, in degrees
	/// for a rotation.</summary>
	void Begin() {
		running = true;
		from = property == "scale" ? transform.localScale
			: property == "rotation" ? transform.localRotation.eulerAngles
			: local ? transform.localPosition : transform.position;
		to = shake ? Vector3.zero : from;
		if (args["position"] != null) to = (Vector3)args["position"];
		if (args["x"] != null) to.x = Number(args["x"]);
		if (args["y"] != null) to.y = Number(args["y"]);
		if (args["z"] != null) to.z = Number(args["z"]);
		if (args["speed"] != null) time = (to - from).magnitude / Number(args["speed"]);
	}

	void Update() {
		if (paused || stopped) return;
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!running) Begin();
		float done = time > 0 ? Math.Min((elapsed - delay) / time, 1f) : 1f;
		Apply(done);
		if (done < 1) return;
		LoopType loop = args["looptype"] is LoopType ? (LoopType)args["looptype"] : LoopType.none;
		if (loop == LoopType.none) {
			stopped = true;
			Destroy(this);
			string message = args["oncomplete"] as string;
			if (message != null) ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
			return;
		}
		// loop starts over from the same start; pingPong turns back.
		if (loop == LoopType.pingPong) back = !back;
		elapsed = delay;
	}

	void Apply(float done) {
		float eased = Ease(back ? 1 - done : done);
		Vector3 value = shake
			? from + new Vector3(to.x * UnityEngine.Random.Range(-1f, 1f), to.y * UnityEngine.Random.Range(-1f, 1f), to.z * UnityEngine.Random.Range(-1f, 1f)) * (1 - done)
			: eased >= 1 ? to : from + (to - from) * eased;
		if (property == "scale") transform.localScale = value;
		else if (property == "rotation") transform.localRotation = Quaternion.Euler(value.x, value.y, value.z);
		else if (local) transform.localPosition = value;
		else transform.position = value;
	}

	/// <summary>Each ease goes from 0 at the start to 1 at the end.</summary>
	float Ease(float t) {
		if (t <= 0 || t >= 1) return t;
		EaseType ease = args["easetype"] is EaseType ? (EaseType)args["easetype"] : EaseType.linear;
		switch (ease) {
		case EaseType.easeOutSine:
			return (float)Math.Sin(t * Math.PI / 2);
		case EaseType.easeOutElastic:
			return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
		case EaseType.easeInOutElastic:
			double wave = Math.Sin((20 * t - 11.125) * 2 * Math.PI / 4.5);
			return (float)(t < 0.5 ? -Math.Pow(2, 20 * t - 10) * wave / 2 : Math.Pow(2, -20 * t + 10) * wave / 2 + 1);
		case EaseType.spring:
			return (float)(1 - Math.Cos(t * Math.PI * 4.5) * (1 - t) * (1 - t));
		case EaseType.easeOutBounce:
			if (t < 1 / 2.75f) return 7.5625f * t * t;
			if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
			if (t < 2.5 / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
			t -= 2.625f / 2.75f;
			return 7.5625f * t * t + 0.984375f;
		default:
			return t;
		}
	}
}
