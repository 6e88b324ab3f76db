/*
 * Holds the finished game's player name and total score in statics, which stay set across level
 * loads.
 */
using UnityEngine;

public class aftergameglobalscript : MonoBehaviour {

	public static string playerName;
	public static int totalScore;
}
