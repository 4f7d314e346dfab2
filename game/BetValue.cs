/*
 * The four digits of the casino stake: ones, tens, hundreds and thousands.
 */
using System;

public class BetValue
{
	public static int ge;
	public static int shi;
	public static int bai;
	public static int qian;

	public static int getBetValue ()
	{
		return ge + shi * 10 + bai * 100 + qian * 1000;
	}
}
