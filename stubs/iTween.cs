// Stand-in for iTween, an outside tweening script (no registry serves it): own code, with just the
// calls the scripts make. Like the original, each tween is a component on the tweened object that
// moves it on in its Update; every ease type runs as plain linear.
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind, method;
	Hashtable args;
	float delay, time;
	double created = -1, began = -1;
	Vector3 from, to;
	Quaternion fromRotation;

	/// <summary>A Hashtable of the name, value pairs.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>To "position", or to any of "x", "y", "z" alone.</summary>
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", "to", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", "to", args); }

	/// <summary>From "scale" back to the object's present scale.</summary>
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, "scale", "from", args); }

	/// <summary>To "rotation", Euler angles in degrees.</summary>
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", "to", args); }

	/// <summary>By "x", "y", "z" in whole turns, about the object's own axes.</summary>
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, "rotate", "by", args); }

	/// <summary>Ends every tween of the object, with no oncomplete.</summary>
	public static void Stop(GameObject target)
	{
		foreach (Component t in target.GetComponents(typeof(iTween))) Destroy(t);
	}

	static void Launch(GameObject target, string kind, string method, Hashtable args)
	{
		iTween t = (iTween)target.AddComponent(typeof(iTween));
		t.kind = kind;
		t.method = method;
		t.args = args;
		t.time = Number(args, "time", 1);
		t.delay = Number(args, "delay", 0);
		t.created = Engine.clock;
		if (method == "from")
		{
			t.to = target.transform.localScale;
			target.transform.localScale = (Vector3)args["scale"];
		}
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key], CultureInfo.InvariantCulture) : otherwise;
	}

	/// <summary>The tween starts once its delay is over, and replaces a running one of its kind.</summary>
	void Begin()
	{
		foreach (iTween t in gameObject.GetComponents(typeof(iTween)))
			if (t != this && t.kind == kind && t.began >= 0) Destroy(t);
		began = Engine.clock;
		Transform tr = transform;
		if (kind == "move")
		{
			from = tr.position;
			to = args.ContainsKey("position") ? (Vector3)args["position"]
				: new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), Number(args, "z", from.z));
		}
		else if (kind == "scale")
		{
			from = tr.localScale;
			if (method == "to") to = (Vector3)args["scale"];
		}
		else if (method == "to")
		{
			from = tr.eulerAngles;
			Vector3 target = (Vector3)args["rotation"];
			to = new Vector3(from.x + Turn(target.x - from.x), from.y + Turn(target.y - from.y), from.z + Turn(target.z - from.z));
		}
		else
		{
			fromRotation = tr.rotation;
			to = new Vector3(Number(args, "x", 0), Number(args, "y", 0), Number(args, "z", 0)) * 360;
		}
	}

	/// <summary>The shortest way round to an angle difference.</summary>
	static float Turn(float degrees)
	{
		degrees %= 360;
		if (degrees > 180) degrees -= 360;
		if (degrees < -180) degrees += 360;
		return degrees;
	}

	public virtual void Update()
	{
		if (began < 0)
		{
			if (Engine.clock + 1e-9 < created + delay) return;
			Begin();
		}
		float p = time <= 0 ? 1 : (float)Math.Min(1, (Engine.clock + 1e-9 - began) / time);
		Vector3 v = from + (to - from) * p;
		if (kind == "move") transform.position = v;
		else if (kind == "scale") transform.localScale = v;
		else if (method == "to") transform.eulerAngles = p < 1 ? v : (Vector3)args["rotation"];
		else transform.rotation = fromRotation * Quaternion.Euler(to.x * p, to.y * p, to.z * p);
		if (p < 1) return;
		Destroy(this);
		if (args.ContainsKey("oncomplete"))
		{
			GameObject target = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
			target.SendMessage((string)args["oncomplete"], args["oncompleteparams"]);
		}
	}
}
