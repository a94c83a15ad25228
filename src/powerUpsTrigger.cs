/*
 * Handles pickups on the player vehicle. OnTriggerEnter matches the other collider's name against
 * magnet, shield, money and big_coin. It spawns an effect parented to the player, destroys the
 * pickup and sets public static flags or counters. Timed effects run as coroutines started by
 * name, so picking up another stops and restarts the timer. Start resets every static counter and
 * flag, and Update records the z position as distance.
 */
using UnityEngine;
using System.Collections;

public class powerUpsTrigger : MonoBehaviour {
	public Transform particlePoint;
	public Transform magnetCollide;
	public Transform turboCollide;
	public Transform shieldCollide;
	public Transform coinsCollide;
	public Transform DistanceCovered;
	public Transform magnetFx;
	public Transform turboFx;
	public Transform sheildFx;
	public Transform cameraTurboFx;
	public GUIStyle timeStyle;
	public Texture turboBlack;
	public Texture turboBlue;
	public Texture timeBlack;
	public Texture timeBlue;
	float time;
	float NosTime;
	bool oneTime;
	int distanceCount;
	int timeBeat;
	public static int turboCount;
	public static bool turbo;
	public static bool shield;
	public static bool magnet;
	public static bool truck;
	public static int turboInc;
	public static int shieldInc;
	public static int bigCoinsInc;
	public static int coinsInc;
	public static int distanceCovered;
	public static int policeCar;
	public static int truckHitCars;
	public static int truchHitPolice;
	public static int turboCounter;
	public static int truckCounter;
	AudioSource audio;
	public AudioClip Magnetsound;
	public AudioClip ShieldSound;
	public AudioClip turboSound;
	public AudioClip NitroSound;
	public AudioClip CoinSound;
	public AudioClip BigCoin;
	public AudioClip BigFootSound;
	public AudioClip GoalAchived;
	public AudioClip ShowTime;
	public AudioClip ChkPoint;
	public AudioSource EngineAudio;
	public AudioSource nitroStartSound;
	public AudioSource busSound;
	void Start ()
	{
		audio = GetComponent<AudioSource> ();
		StartCoroutine (engineSound ());
		distanceCount = 0;
		transform.GetComponent<GUIManagerScript> ().enabled = false;
		oneTime= true;
		turboCount = 0;
		timeBeat = 0;
		truck = false;
		// Static fields keep their values across scene loads, so each run resets them here.
		turboCounter = truckCounter = truchHitPolice = truckHitCars = policeCar = bigCoinsInc = coinsInc = distanceCovered = shieldInc = turboInc = 0;
		magnet = shield = turbo = false;
		// Scales the font with screen height; at 1080 pixels high, the font size is 54.
		timeStyle.fontSize = (int)(Screen.height * 0.05f);
		NosTime = 0;
		transform.GetComponent<GUIManagerScript> ().enabled = true;
		timeBeat = PlayerPrefs.GetInt ("TimeBeat");
		if(timeBeat==1){
			time = Time.timeSinceLevelLoad + 1000000.0f;
		}
		else{
			time = Time.timeSinceLevelLoad + 2500000.0f;
		}
	}
	/// <summary>
	/// The engine sound starts two seconds after Start.
	/// </summary>
	IEnumerator engineSound(){
		yield return new WaitForSeconds (2.0f);
		EngineAudio.Play ();

	}
	void Update ()
	{
		// Runs on the first Update only, after which oneTime stays false.
		if (oneTime) {
			if(PlayerPrefs.GetInt("TwoWay")==1)
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 1 * coinsInc);
			else
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + coinsInc);
			oneTime = false;
		}
		// Truncates toward zero, so z = 123.9 is recorded as 123.
		distanceCovered = (int)(transform.position.z);

	}
	void OnTriggerEnter(Collider other){
		// While the game is failed, finished or paused, pickups are ignored and left in place.
		if (!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused) {
			// Contains also matches names like "magnet(Clone)". The checks are separate ifs, so a
			// name containing two keywords triggers both.
			if (other.name.Contains ("magnet")) {
				Transform magnetEffect = (Transform)Instantiate (magnetCollide, particlePoint.position, other.transform.rotation);
				magnetEffect.parent = this.transform;
				Destroy (other.gameObject);
				magnetFx.active = true;
				magnet =true;
				// Stopping by name first means a second magnet restarts the full 5 second timer
				// instead of running two.
				StopCoroutine("MagnetRoutine");
				StartCoroutine("MagnetRoutine", 5);
			}
			if (other.name.Contains ("shield")) {
				Transform shielded = (Transform)Instantiate (shieldCollide, particlePoint.position, other.transform.rotation);
				shielded.parent = this.transform;
				Destroy (other.gameObject);
				sheildFx.active = true;
				shield =true;
				HealthBar.Health = 100;
				StopCoroutine("ShieldRoutine");
				StartCoroutine("ShieldRoutine", 1);
				HealthBar.Health = 100;
			}
			// big_coin needs an exact name match, unlike the Contains checks.
			if(other.name.Contains("money")){
				Transform coins = (Transform)Instantiate (coinsCollide, particlePoint.position, other.transform.rotation);
				audio.PlayOneShot(CoinSound);
				coins.parent = this.transform;
				Destroy (other.gameObject);
				coinsInc++;
			}
			if (other.name.Equals ("big_coin")) {
				Transform Bigcoins = (Transform)Instantiate (coinsCollide, particlePoint.position, other.transform.rotation);
				Bigcoins.parent = this.transform;
				audio.PlayOneShot(BigCoin);
				Destroy (other.gameObject);
				bigCoinsInc++;
			}
		}
	}
	void OnGUI(){
		if(!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused){
		
			}
	}
	/// <summary>
	/// Waits the given number of scaled seconds, then clears the magnet effect and flag.
	/// </summary>
	IEnumerator MagnetRoutine(int wait){
		audio.PlayOneShot (turboSound);
		yield return new WaitForSeconds (wait);
		magnetFx.active = false;
		magnet = false;
		StopCoroutine ("MagnetRoutine");
	}
	/// <summary>
	/// On expiry it restores speed to 125, resets turboCount and stops the nitro sound.
	/// </summary>
	IEnumerator TurboRoutine(int wait){

		yield return new WaitForSeconds (wait);
		turboFx.active = false;
		turbo = false;
		cameraTurboFx.active = false;
		transform.GetComponent<PlayerControll> ().speed = 125;
		turboCount = 0;
		StopCoroutine ("TurboRoutine");
		nitroStartSound.Stop ();
	}
	/// <summary>
	/// The shield flag and effect are cleared after the given number of seconds; Health is not
	/// reset here.
	/// </summary>
	IEnumerator ShieldRoutine(int wait){
		audio.PlayOneShot (turboSound);
		yield return new WaitForSeconds (wait);
		sheildFx.active = false;
		shield = false;
		StopCoroutine ("ShieldRoutine");
	}
}
