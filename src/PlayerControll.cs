using UnityEngine;

/// <summary>
/// The car's controller. powerUpsTrigger sets its speed back to 125 when the turbo ends.
/// </summary>
public class PlayerControll : MonoBehaviour {

	public float speed = 125;
}
