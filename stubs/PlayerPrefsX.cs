// Stand-in for PlayerPrefsX, an outside script (no registry serves it) that keeps arrays and vectors
// in PlayerPrefs: own code, with just the members the scripts call. Each value is kept as text.
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
		return true;
	}

	/// <summary>The saved array; empty when the key was never set.</summary>
	public static int[] GetIntArray(string key)
	{
		string text = PlayerPrefs.GetString(key);
		return text == "" ? new int[0] : text.Split(',').Select(int.Parse).ToArray();
	}

	public static bool SetVector3(string key, Vector3 vector)
	{
		PlayerPrefs.SetString(key, string.Join(",", new[] { vector.x, vector.y, vector.z }.Select(f => f.ToString("R", CultureInfo.InvariantCulture))));
		return true;
	}

	public static Vector3 GetVector3(string key)
	{
		float[] f = PlayerPrefs.GetString(key).Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
		return new Vector3(f[0], f[1], f[2]);
	}
}
