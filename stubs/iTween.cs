// Stand-in for the iTween store asset: MoveTo, MoveBy and ScaleTo move or scale over the given
// time (after any delay) on scaled time, then send oncomplete to oncompletetarget.
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind, oncomplete;
	GameObject oncompletetarget;
	bool islocal;
	float time = 1, delay, elapsed;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[((string)args[i]).ToLower()] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Tween(target, args, "move", false); }
	public static void MoveBy(GameObject target, Hashtable args) { Tween(target, args, "move", true); }
	public static void ScaleTo(GameObject target, Hashtable args) { Tween(target, args, "scale", false); }

	static void Tween(GameObject target, Hashtable args, string kind, bool by)
	{
		foreach (var old in target.GetComponentsInChildren<iTween>().Where(t => t.gameObject == target && t.kind == kind)) Destroy(old);
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.islocal = args["islocal"] is bool l && l;
		tween.time = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1;
		tween.delay = args.ContainsKey("delay") ? System.Convert.ToSingle(args["delay"]) : 0;
		tween.oncomplete = args["oncomplete"] as string;
		tween.oncompletetarget = args["oncompletetarget"] as GameObject ?? target;
		tween.from = kind == "scale" ? target.transform.localScale : tween.islocal ? target.transform.localPosition : target.transform.position;
		var given = args[kind == "scale" ? "scale" : "position"];
		var to = given is Vector3 v ? v : by ? Vector3.zero : tween.from;
		if (args.ContainsKey("x")) to.x = System.Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) to.y = System.Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) to.z = System.Convert.ToSingle(args["z"]);
		tween.to = by ? tween.from + to : to;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		float t = time <= 0 ? 1 : (elapsed - delay) / time;
		// Moves in a straight line at constant speed, unlike iTween, which eases by default
		// (easeOutExpo).
		var value = Vector3.Lerp(from, to, t);
		if (kind == "scale") transform.localScale = value;
		else if (islocal) transform.localPosition = value;
		else transform.position = value;
		if (t < 1) return;
		Destroy(this);
		if (oncomplete != null && oncompletetarget) oncompletetarget.SendMessage(oncomplete);
	}
}
