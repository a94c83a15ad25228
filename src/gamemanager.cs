using UnityEngine;

/// <summary>
/// The state of a run, shared by the play scripts: paused, failed or finished. While any is set,
/// pickups are ignored and the play overlay hides its buttons.
/// </summary>
public class gamemanager : MonoBehaviour {

	public static bool gamepaused;
	public static bool gamefailed;
	public static bool gamefinished;
}
