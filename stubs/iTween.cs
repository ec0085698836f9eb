// Replacement for iTween, the tween library, which no registry here serves. No frame loop runs here,
// so a tween puts its target at its end pose at once, from the "x", "y" and "z" keys; the other keys
// (time, delay, easeType, ...) do not change the end pose.
using System;
using System.Collections;
using UnityEngine;

public class iTween {
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		target.transform.position = end(target.transform.position, args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		target.transform.eulerAngles = end(target.transform.eulerAngles, args);
	}

	static Vector3 end(Vector3 from, Hashtable args)
	{
		if (args.Contains("x")) from.x = Convert.ToSingle(args["x"]);
		if (args.Contains("y")) from.y = Convert.ToSingle(args["y"]);
		if (args.Contains("z")) from.z = Convert.ToSingle(args["z"]);
		return from;
	}
}
