/*
 * The player's saved state. Every value lives in PlayerPrefs, so clearing PlayerPrefs resets the
 * player: a new player has no gold, no affection, heart level 1, sound and voice on, and may play
 * the gold game at once.
 */
using System;
using UnityEngine;

public class PlayerData
{
	public static int getGold ()
	{
		return PlayerPrefs.GetInt("gold", 0);
	}

	public static void setGold (int gold)
	{
		PlayerPrefs.SetInt("gold", gold);
	}

	public static float getGoodfeeling ()
	{
		return PlayerPrefs.GetFloat("goodfeeling", 0);
	}

	public static void setGoodfeeling (float goodfeeling)
	{
		PlayerPrefs.SetFloat("goodfeeling", goodfeeling);
	}

	public static int getHighLevel ()
	{
		return PlayerPrefs.GetInt("highlevel", 1);
	}

	public static void setHighLevel (int highlevel)
	{
		PlayerPrefs.SetInt("highlevel", highlevel);
	}

	// The same "sound" setting that JsButtonClickTest prints; only "off" turns it off.
	public static bool getSound ()
	{
		return PlayerPrefs.GetString("sound") != "off";
	}

	public static bool getVoice ()
	{
		return PlayerPrefs.GetString("voice") != "off";
	}

	public static DateTime getLastPlayGoldTime ()
	{
		return new DateTime(long.Parse(PlayerPrefs.GetString("lastPlayGoldTime", "0")));
	}

	public static void setLastPlayGoldTime (DateTime time)
	{
		PlayerPrefs.SetString("lastPlayGoldTime", time.Ticks.ToString());
	}

	public static void save ()
	{
		PlayerPrefs.Save();
	}
}
