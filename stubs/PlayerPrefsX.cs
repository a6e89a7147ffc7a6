// Stand-in for the outside PlayerPrefsX script, written fresh: an int array kept through
// PlayerPrefs, comma-separated, under the key itself, so that PlayerPrefs.DeleteKey clears it.
using System;
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
	}

	/// <summary>An unset key gives defaultSize items of defaultValue.</summary>
	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		string stored = PlayerPrefs.GetString(key, null);
		if (stored == null)
		{
			int[] items = new int[defaultSize];
			Array.Fill(items, defaultValue);
			return items;
		}
		return stored == "" ? new int[0] : Array.ConvertAll(stored.Split(','), int.Parse);
	}
}
