// Stand-in for the iTween package (tweening by Hashtable): ValueTo, ColorTo and ScaleTo with
// their delay, time, easetype, onupdate and oncomplete, run by a component on the object.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInOutCubic, easeOutQuad }

	Hashtable args;
	string kind;
	float elapsed;
	bool begun;
	Color fromColor;
	Vector3 fromScale;

	public static Hashtable Hash(params object[] pairs)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < pairs.Length; i += 2) hash[pairs[i]] = pairs[i + 1];
		return hash;
	}

	/// <summary>Sends onupdate with the value each frame, from "from" to "to", and oncomplete at the end.</summary>
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "value", args); }

	/// <summary>Fades the colour of the object's Text.</summary>
	public static void ColorTo(GameObject target, Hashtable args) { Launch(target, "color", args); }

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	float Number(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	static float Ease(EaseType type, float t)
	{
		if (type == EaseType.easeOutQuad) return -t * (t - 2);
		t *= 2;
		if (t < 1) return t * t * t / 2;
		t -= 2;
		return (t * t * t + 2) / 2;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0), time = Number("time", 1);
		if (elapsed < delay) return;
		if (!begun)
		{
			begun = true;
			if (kind == "color") fromColor = GetComponent<Text>().color;
			if (kind == "scale") fromScale = transform.localScale;
		}
		float t = time > 0 ? Mathf.Clamp01((elapsed - delay) / time) : 1;
		float eased = Ease(args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.easeInOutCubic, t);
		if (kind == "value")
		{
			float from = Number("from", 0);
			if (args.ContainsKey("onupdate")) gameObject.SendMessage((string)args["onupdate"], from + (Number("to", 0) - from) * eased);
		}
		if (kind == "color") GetComponent<Text>().color = Color.Lerp(fromColor, (Color)args["color"], eased);
		if (kind == "scale") transform.localScale = Vector3.Lerp(fromScale, (Vector3)args["scale"], eased);
		if (t < 1) return;
		if (args.ContainsKey("oncomplete")) gameObject.SendMessage((string)args["oncomplete"]);
		Destroy(this);
	}
}
