using UnityEngine;

/// <summary>
/// The bus's health. A new run and the shield set it back to 100.
/// </summary>
public class HealthBar : MonoBehaviour {

	public static int Health = 100;
}
