// Stands in for the iTween tweening library: each tween is a component on the object it moves,
// changing position, scale, rotation, alpha or a plain value over scaled time after its delay,
// then sending oncomplete (and onupdate each step, for values) by name to its target. Written
// from the calls the game's scripts make; only those calls are here.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only these four ease types exist in this stub, and any other easetype name falls back to
	/// easeOutExpo; iTween itself defines many more.
	/// </summary>
	public enum EaseType { easeOutExpo, easeOutQuad, easeOutBack, linear }

	string kind;
	Hashtable args;
	bool from, running;
	float time, delay, elapsed;
	EaseType ease;
	Vector3 start, end;

	/// <summary>Pairs of key and value; keys are case-insensitive.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i].ToString().ToLower()] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move", false); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, args, "move", true); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale", false); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, args, "scale", true); }
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, args, "punch", false); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate", false); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, "fade", false); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, args, "fade", true); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, "value", false); }

	static void Launch(GameObject target, Hashtable args, string kind, bool from)
	{
		var t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		t.from = from;
		t.time = t.Get("time", 1);
		t.delay = t.Get("delay", 0);
		object e = args["easetype"];
		if (e is EaseType) t.ease = (EaseType)e;
		else if (e == null || !Enum.TryParse(e.ToString(), out t.ease)) t.ease = EaseType.easeOutExpo;
		if (t.delay <= 0) t.Begin();
	}

	float Get(string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	Vector3 With(Vector3 v) { return new Vector3(Get("x", v.x), Get("y", v.y), Get("z", v.z)); }

	/// <summary>Starts after the delay: stops older tweens of the same kind here and takes the current value.</summary>
	void Begin()
	{
		running = true;
		foreach (var other in GetComponents<iTween>())
			if (other != this && other.running && other.kind == kind) Destroy(other);
		Vector3 now = Current();
		end = kind == "fade" ? new Vector3(Get("alpha", Get("a", now.x)), 0, 0)
			: kind == "value" ? new Vector3(Get("to", 0), 0, 0)
			: kind == "punch" ? With(Vector3.zero) : With(now);
		start = kind == "value" ? new Vector3(Get("from", 0), 0, 0) : now;
		if (from) { Vector3 s = start; start = end; end = s; }
		if (time <= 0) Finish(); else Apply(0);
	}

	Vector3 Current()
	{
		if (kind == "move") return transform.position;
		if (kind == "scale" || kind == "punch") return transform.localScale;
		if (kind == "rotate") return transform.eulerAngles;
		if (kind == "fade")
		{
			if (GetComponent<GUITexture>() != null) return new Vector3(GetComponent<GUITexture>().color.a, 0, 0);
			if (GetComponent<GUIText>() != null) return new Vector3(GetComponent<GUIText>().color.a, 0, 0);
			if (GetComponent<Renderer>() != null) return new Vector3(GetComponent<Renderer>().material.color.a, 0, 0);
		}
		return Vector3.zero;
	}

	void Apply(float t)
	{
		float e = Ease(t);
		Vector3 v = start + (end - start) * e;
		if (kind == "rotate") v = start + new Vector3(Turn(start.x, end.x), Turn(start.y, end.y), Turn(start.z, end.z)) * e;
		if (kind == "punch") v = start + end * ((float)Math.Sin(t * Math.PI * 4) * (1 - t));
		if (kind == "move") transform.position = v;
		else if (kind == "scale" || kind == "punch") transform.localScale = v;
		else if (kind == "rotate") transform.eulerAngles = v;
		else if (kind == "fade")
		{
			var g = GetComponent<GUITexture>();
			var x = GetComponent<GUIText>();
			var r = GetComponent<Renderer>();
			if (g != null) g.color = new Color(g.color.r, g.color.g, g.color.b, v.x);
			if (x != null) x.color = new Color(x.color.r, x.color.g, x.color.b, v.x);
			if (r != null) r.material.color = new Color(r.material.color.r, r.material.color.g, r.material.color.b, v.x);
		}
		else if (args.ContainsKey("onupdate")) Target("onupdatetarget").SendMessage((string)args["onupdate"], v.x);
	}

	static float Turn(float a, float b) { float d = (b - a) % 360; return d > 180 ? d - 360 : d < -180 ? d + 360 : d; }

	float Ease(float t)
	{
		switch (ease)
		{
			case EaseType.linear: return t;
			case EaseType.easeOutQuad: return -t * (t - 2);
			case EaseType.easeOutBack: t -= 1; return t * t * (2.70158f * t + 1.70158f) + 1;
			default: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
		}
	}

	GameObject Target(string key) { return args[key] as GameObject ?? gameObject; }

	void Update()
	{
		if (!running)
		{
			elapsed += Time.deltaTime;
			if (elapsed >= delay) { elapsed = 0; Begin(); }
			return;
		}
		elapsed += Time.deltaTime;
		if (elapsed >= time) Finish(); else Apply(elapsed / time);
	}

	void Finish()
	{
		Apply(1);
		Destroy(this);
		// Only oncomplete and oncompletetarget are read here. oncompleteparams, looptype and
		// iTween's other options are ignored.
		if (args.ContainsKey("oncomplete")) Target("oncompletetarget").SendMessage((string)args["oncomplete"]);
	}
}
