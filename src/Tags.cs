/*
 * Holds the tag strings that scripts compare against and search by, such as the Key, ExitPoint and
 * LevelManager tags used by PlayerScript.
 */
using UnityEngine;


public static class Tags{

	public static string keyTag = "Key";
	public static string playerTag = "Player";
	public static string exitPoint = "ExitPoint";
	public static string levelManager = "LevelManager";
	public static string pauseGUI = "PauseGUI";
	public static string pauseHideGUI = "PauseHideGUI";
	public static string levelFinishedGUI = "LevelFinishedGUI";
}
