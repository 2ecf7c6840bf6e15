// Replacement for iTween, written from this game's calls: each call adds an iTween component to its target that
// moves, scales, turns or shakes it frame by frame, then sends "oncomplete" to "oncompletetarget".
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutElastic, easeInElastic, easeOutSine, easeInBounce, easeOutBounce }

	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	bool paused, running;
	float delay;
	double duration, elapsed;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);

	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);

	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);

	public static void ShakePosition(GameObject target, Hashtable args) => Launch(target, "shake", args);

	public static void Stop(GameObject target)
	{
		foreach (var tween in target.components.OfType<iTween>().ToArray())
			Destroy(tween);
	}

	public static void Pause(GameObject target)
	{
		foreach (var tween in target.components.OfType<iTween>())
			tween.paused = true;
	}

	public static void Resume(GameObject target)
	{
		foreach (var tween in target.components.OfType<iTween>())
			tween.paused = false;
	}

	// The same tween again leaves the running one alone; a different one of the same kind replaces it.
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (var old in target.components.OfType<iTween>().Where(t => t.kind == kind).ToArray())
		{
			if (old.args.Count == args.Count && args.Keys.Cast<object>().All(k => Equals(old.args[k], args[k])))
				return;
			Destroy(old);
		}
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number(args, "delay", 0f);
	}

	static float Number(Hashtable args, string key, float otherwise) => args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;

	bool Local => args["islocal"] is bool local && local;

	Vector3 Current
	{
		get => kind == "scale" ? transform.localScale : kind == "rotate" ? transform.eulerAngles : Local ? transform.localPosition : transform.position;
		set
		{
			if (kind == "scale")
				transform.localScale = value;
			else if (kind == "rotate")
				transform.eulerAngles = value;
			else if (Local)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	void Begin()
	{
		running = true;
		from = Current;
		to = args["position"] is Vector3 position ? position
			: new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), Number(args, "z", from.z));
		duration = args.Contains("speed") && kind != "shake" ? (to - from).magnitude / Number(args, "speed", 1f) : Number(args, "time", 1f);
	}

	void Update()
	{
		if (paused)
			return;
		if (!running)
		{
			if ((delay -= Time.deltaTime) > 0f)
				return;
			Begin();
		}
		elapsed += Time.deltaTime;
		var loop = args["looptype"] is LoopType type ? type : LoopType.none;
		double progress = duration <= 0 ? 1 : elapsed / duration;
		if (loop == LoopType.none && progress >= 1)
		{
			Finish();
			return;
		}
		int round = (int)Math.Floor(progress);
		progress -= round;
		if (loop == LoopType.pingPong && round % 2 == 1)
			progress = 1 - progress;
		if (kind == "shake")
		{
			var amount = args["amount"] is Vector3 a ? a : new Vector3(1f, 1f, 1f);
			// Each frame jitters uniformly around the start by up to the amount, with no falloff;
			// iTween's ShakePosition shrinks the shake over its time.
			Current = from + new Vector3(Jitter(amount.x), Jitter(amount.y), Jitter(amount.z));
		}
		else
			Current = from + (to - from) * (float)Ease(args["easetype"] is EaseType ease ? ease : EaseType.linear, progress);
	}

	static float Jitter(float amount) => UnityEngine.Random.Range(-amount, amount);

	void Finish()
	{
		Current = kind == "shake" ? from : to;
		Destroy(this);
		var callback = args["oncomplete"] as string;
		var receiver = args["oncompletetarget"] as GameObject ?? gameObject;
		if (callback != null && !receiver.destroyed)
			receiver.SendMessage(callback);
	}

	// Progress p in 0..1 shaped by the ease kind: elastic curves overshoot and settle, bounce curves hop.
	static double Ease(EaseType ease, double p)
	{
		// These elastic and bounce curves are simpler than iTween's own formulas, so positions
		// partway through differ from iTween's; Finish still sets the exact end position.
		switch (ease)
		{
			case EaseType.easeOutSine:
				return Math.Sin(p * Math.PI / 2);
			case EaseType.easeOutElastic:
				return 1 - Math.Pow(2, -10 * p) * Math.Cos(p * 7 * Math.PI);
			case EaseType.easeInElastic:
				return 1 - Ease(EaseType.easeOutElastic, 1 - p);
			case EaseType.easeOutBounce:
				return 1 - Math.Abs(Math.Cos(p * 3.5 * Math.PI)) * (1 - p) * (1 - p);
			case EaseType.easeInBounce:
				return 1 - Ease(EaseType.easeOutBounce, 1 - p);
			default:
				return p;
		}
	}
}
