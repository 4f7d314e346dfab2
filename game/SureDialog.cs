/*
 * Static message text and sprite name read every frame by the dialog's label and sprite updaters.
 */
using UnityEngine;

[System.Serializable]
public class SureDialog : MonoBehaviour 
{
	public static string message;
	public static string icon="game_i2";
}
