/*
 * A level-select showroom. The index field picks which of the Images is shown, and Update enforces
 * that every frame. StoreNext and StorePrvious move index between 0 and 4 and switch the arrow
 * buttons and a lock overlay using the saved "Progress" value. MissionStart checks whether that
 * lock overlay is active to decide between a "Locked" message and loading the scene for the
 * selected index. Progress is read from PlayerPrefs on every step, so a change made elsewhere
 * shows the next time the player moves.
 */
using UnityEngine;
using UnityEngine.UI;

public class BusShowroom2 : MonoBehaviour {
    /// <summary>
    /// Zero-based position of the selected entry; Start resets it to 0, and the two step methods
    /// keep it between 0 and 4.
    /// </summary>
    int index;
    public GameObject right;
    public GameObject left;
    public Text txt;
    public GameObject lvlLock;
    public GameObject NECOINS;
    public GameObject NOCOINS;
    public GameObject[] Images;

    void Start() {
        NECOINS.SetActive(false);
        index = 0;
        left.SetActive(false);
        lvlLock.SetActive(false);
        Debug.Log("Level is: " + PlayerPrefs.GetInt("Progress"));
    }

    void Update() {
        // Only the Images entry at index stays active and all others are hidden; if index is past
        // the end of the array, every image is hidden.
        for (int i = 0; i <= Images.Length - 1; i++) {
            if (i == index) {
                Images[i].SetActive(true);
            }
            else {
                Images[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Moves forward until index reaches 4. The lock shows when the new index is not below
    /// Progress: with Progress 2, stepping from 1 to 2 turns the lock on. At 4 the right arrow
    /// hides.
    /// </summary>
    public void StoreNext() {
        txt.text = string.Empty;
        NECOINS.SetActive(false);
        // PlayerPrefs.GetInt gives 0 when "Progress" was never saved, so on a fresh install every
        // entry after 0 is locked.
        int progressCurrent = PlayerPrefs.GetInt("Progress");
        if (index < 4) {
            index = index + 1;
            if (index < progressCurrent) {
                lvlLock.SetActive(false);
            }
            else {
                lvlLock.SetActive(true);
            }
            if (index == 4) {
                left.SetActive(true);
                right.SetActive(false);
            }
            else if (index >= 1 || index <= 4) {
                left.SetActive(true);
                right.SetActive(true);
            }
        }
    }

    public void NotEnoughCoins() {
        NECOINS.SetActive(true);
    }
    public void NotEnoughCoins2() {
        NOCOINS.SetActive(true);
    }

    /// <summary>
    /// Moves back while index is above 0. Index 0 is never locked here, whatever Progress holds;
    /// any other index locks when it is at or above Progress. Reaching 0 hides the left arrow.
    /// </summary>
    public void StorePrvious() {
        txt.text = string.Empty;
        NECOINS.SetActive(false);

        int progressCurrent = PlayerPrefs.GetInt("Progress");
        if (index > 0) {
            index = index - 1;
            if (index > 0 && index >= progressCurrent) {
                lvlLock.SetActive(true);
            }
            else {
                lvlLock.SetActive(false);
            }
            if (index == 0) {
                left.SetActive(false);
                right.SetActive(true);
            }
            else if (index >= 1 || index <= 5) {
                left.SetActive(true);
                right.SetActive(true);
            }
        }

    }

    public void MissionStart() {

        // Only the lock overlay's active state decides; both checks run, but only one matches
        // because nothing between them changes that state.
        if (lvlLock.activeInHierarchy)
        {
            txt.text = "Locked....";
        }

        if (!lvlLock.activeInHierarchy)
        {
            txt.text = "Loading....";
            if (index == 0)
            {
                // Starting a level raises Progress to index + 1 and never lowers it, so replaying
                // index 0 keeps the later levels open.
                PlayerPrefs.SetInt("Progress", Mathf.Max(0 + 1, PlayerPrefs.GetInt("Progress")));
                Debug.Log(index + 1 + " level is Loading");
                Application.LoadLevel("Scene1");
            }
            if (index == 1)
            {
                // With Progress at n + 1 after starting entry n, StoreNext treats entries 0
                // through n as open; e.g. starting entry 1 makes Progress at least 2.
                PlayerPrefs.SetInt("Progress", Mathf.Max(1 + 1, PlayerPrefs.GetInt("Progress")));
                Debug.Log(index + 1 + " level is Loading");
                Application.LoadLevel("Scene2");
            }
            if (index == 2)
            {
                PlayerPrefs.SetInt("Progress", Mathf.Max(2 + 1, PlayerPrefs.GetInt("Progress")));
                Debug.Log(index + 1 + " level is Loading");
                Application.LoadLevel("Scene3");
            }
            if (index == 3)
            {
                PlayerPrefs.SetInt("Progress", Mathf.Max(3 + 1, PlayerPrefs.GetInt("Progress")));
                Debug.Log(index + 1 + " level is Loading");
                Application.LoadLevel("Scene4");
            }
            if (index == 4)
            {
                PlayerPrefs.SetInt("Progress", Mathf.Max(4 + 1, PlayerPrefs.GetInt("Progress")));
                Debug.Log(index + 1 + " level is Loading");
                Application.LoadLevel("Scene5");
            }
            if (index == 5)
            {
                PlayerPrefs.SetInt("Progress", Mathf.Max(5 + 1, PlayerPrefs.GetInt("Progress")));
                Debug.Log(index + 1 + " level is Loading");
                Application.LoadLevel("Scene7");
            }
        }
    }
}
