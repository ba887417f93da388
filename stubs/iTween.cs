// Stand-in for the iTween tween library, written from the game's calls: MoveTo, RotateTo and ScaleTo move an
// object's world position, euler angles (per axis, no wrapping) or localScale from where it is to the target
// over "time" seconds with the "easetype" easing, frame by frame, and end exactly on the target. A new tween of
// the same kind on an object replaces the one running. The tween is a component of its object, so it ends with it.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType {
		linear,
		easeInOutQuad,
		easeInOutBack
	}

	string kind;
	Vector3 from;
	Vector3 to;
	float time;
	float elapsed;
	EaseType easeType;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash [args [i]] = args [i + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Launch (target, "position", args);
	}

	public static void RotateTo (GameObject target, Hashtable args) {
		Launch (target, "rotation", args);
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Launch (target, "scale", args);
	}

	static void Launch (GameObject target, string kind, Hashtable args) {
		iTween tween = null;
		foreach (Component component in target.components) {
			if (component is iTween running && running.kind == kind) {
				tween = running;
			}
		}
		if (tween == null) {
			tween = target.AddComponent<iTween> ();
		}
		tween.kind = kind;
		tween.from = tween.Current ();
		tween.to = (Vector3)args [kind];
		tween.time = Convert.ToSingle (args ["time"]);
		tween.easeType = (EaseType)args ["easetype"];
		tween.elapsed = 0f;
		tween.enabled = true;
	}

	Vector3 Current () {
		switch (kind) {
		case "position":
			return transform.position;
		case "rotation":
			return transform.eulerAngles;
		default:
			return transform.localScale;
		}
	}

	void Update () {
		elapsed += Time.deltaTime;
		float t = elapsed >= time - 1e-4f ? 1f : elapsed / time;
		Vector3 value = t >= 1f ? to : from + (to - from) * Ease (t);
		switch (kind) {
		case "position":
			transform.position = value;
			break;
		case "rotation":
			transform.eulerAngles = value;
			break;
		default:
			transform.localScale = value;
			break;
		}
		if (t >= 1f) {
			enabled = false;
		}
	}

	float Ease (float t) {
		switch (easeType) {
		case EaseType.easeInOutQuad:
			return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
		case EaseType.easeInOutBack:
			// Pulls back a little before it starts and overshoots a little before it settles.
			const float s = 1.70158f * 1.525f;
			float u = 2f * t;
			if (u < 1f) {
				return u * u * ((s + 1f) * u - s) / 2f;
			}
			u -= 2f;
			return (u * u * ((s + 1f) * u + s) + 2f) / 2f;
		default:
			return t;
		}
	}
}
