/*
 * Plain stand-ins for the platform services the scripts call, which are not rebuilt: the ad offer
 * wall (ADUtils: nothing opens, no coins are granted) and the achievement service (MyAchievement:
 * keeps each achievement's progress here).
 */
using System.Collections.Generic;
using UnityEngine;

public static class ADUtils
{
	public static void GoToGainScore() => Engine.Say("ads", "offer wall stand-in: no offer wall opens and no coins are granted");
}

public static class MyAchievement
{
	public static readonly Dictionary<string, int> progress = new Dictionary<string, int>();

	public static void setAchieveProgressConditionAdd(string id, int n)
	{
		progress[id] = (progress.TryGetValue(id, out int p) ? p : 0) + n;
		Engine.Say("achievement", id + " progress " + progress[id]);
	}
}
