/*
 * The dice casino's shared state: the gold at the table, the level to go back to, the message,
 * the backed result (0 small, 1 big), the stake, and the state of the current throw.
 */
using System;

public class GameStat
{
	public static int goldcount;
	public static string jumpInLevel = "kj";
	public static string message = string.Empty;
	public static int mai;
	public static int xiazhu;
	public static bool go;
	public static float gotime;
	public static bool calresult;
	public static bool isThrownState;
}
