// Replacement for iTween, the tweening library that the scripts call: own code, written from those calls.
// MoveTo, ScaleTo and RotateTo move the object frame by frame, end exactly on the target, then send oncomplete.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	string kind;
	bool local;
	Vector3 from, to;
	float time, elapsed;
	string oncomplete;
	GameObject oncompletetarget;

	// Keys are read without regard to case ("Position" is position).
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);

	// Only linear easing is asked for, so easetype changes nothing.
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (var running in target.components.OfType<iTween>().Where(t => t.kind == kind).ToList()) Destroy(running);
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.local = kind != "move" || args["islocal"] is true;
		tween.from = tween.value;
		var to = args["position"] is Vector3 position ? position : tween.from;
		tween.to = new Vector3(Axis(args, "x", to.x), Axis(args, "y", to.y), Axis(args, "z", to.z));
		tween.time = Axis(args, "time", 1f);
		tween.oncomplete = args["oncomplete"] as string;
		tween.oncompletetarget = args["oncompletetarget"] as GameObject ?? target;
	}

	static float Axis(Hashtable args, string key, float keep) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : keep;

	Vector3 value
	{
		get => kind == "scale" ? transform.localScale : kind == "rotate" ? transform.localEulerAngles : local ? transform.localPosition : transform.position;
		set
		{
			if (kind == "scale") transform.localScale = value;
			else if (kind == "rotate") transform.localEulerAngles = value;
			else if (local) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		value = elapsed >= time ? to : from + (to - from) * (elapsed / time);
		if (elapsed < time) return;
		Destroy(this);
		if (oncomplete != null) oncompletetarget.SendMessage(oncomplete);
	}
}
