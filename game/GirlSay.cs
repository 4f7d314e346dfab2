/*
 * Holds the current speech line in static fields, which display scripts read every frame.
 */
using UnityEngine;

[System.Serializable]
public class GirlSay : MonoBehaviour 
{
	public static string say;
	public static float closeTime;
	public static bool isbig;
	
	public static void sayword (string word,float dur) 
	{
		say = word;
		// The line stays on screen until this realtime moment; lines of 20 or more characters are
		// marked big.
		closeTime = Time.realtimeSinceStartup+dur;
		if (word.Length<20)
		{		
			isbig = false;
		}
		else
		{
			isbig = true;
		}
	}
	
	/// <summary>
	/// Uses a default duration of 4 seconds.
	/// </summary>
	public static void sayword (string word) 
	{
		sayword(word,4);
	}
}
