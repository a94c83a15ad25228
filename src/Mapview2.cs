/*
 * Drives a map-selection screen where index picks which entry of Images is shown, arrow buttons
 * step it through maps 0 to 4, and a lock overlay marks maps the saved "Progress" value has not
 * reached yet. Update re-applies the visible image from index every frame, so StoreNext and
 * StorePrvious only change index and the arrow and lock objects. MissionStart reads the lock
 * overlay's current state to choose between showing "Locked...." and loading the map's scene,
 * raising "Progress" on the way.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapView2 : MonoBehaviour {
    /// <summary>
    /// Zero-based selected map, kept between 0 and 4 by the navigation methods; Update shows the
    /// Images entry at this position.
    /// </summary>
    private int index;
    public GameObject right;
    public GameObject left;
    public Text txt;
    public GameObject lvlLock;
    public GameObject NECOINS;
    public GameObject NOCOINS;

    // Images of maps gameobjects
    public GameObject[] Images;

    /// <summary>
    /// Opens on map 0, which has no previous entry, so the left arrow is hidden and the map is
    /// shown unlocked whatever Progress holds.
    /// </summary>
    void Start() {
        NECOINS.SetActive(false);
        index = 0;
        left.SetActive(false);
        lvlLock.SetActive(false);

        Debug.Log("Level is: " + PlayerPrefs.GetInt("Progress"));
    }

    void Update() {
        // Enable one of the image which is active
        for (int i = 0, length = Images.Length; i <= (length - 1); i++) {
            if (i == index) {
                Images [i].SetActive (true);
            } 
            else {
                Images [i].SetActive (false);
            }
        }

    }

    // Switch to next Component
    public void StoreNext() {
        txt.text = string.Empty;
        NECOINS.SetActive(false);
        // A missing "Progress" key reads as 0, so on a fresh save every map after map 0 shows as
        // locked.
        int progressCurrent = PlayerPrefs.GetInt("Progress");
            // Stops at 4; further presses only clear the text and the coin message.
            if(index < 4) {
                index += 1;
                // A map is open when its index is below Progress: with Progress 2, index 1 is open
                // and index 2 is locked.
                if (index < progressCurrent) {
                    lvlLock.SetActive(false);
                } 
                else {
                    lvlLock.SetActive(true);
                }
                // The last map hides the right arrow; every other index reached here shows both
                // arrows.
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
    /// <summary>
    /// Shows the second no-coins message; unlike NECOINS, the navigation methods do not hide it
    /// again.
    /// </summary>
    public void NotEnoughCoins2() {
        NOCOINS.SetActive(true);
    }
    // Switch to Prvious Component
    public void StorePrvious() {
        txt.text = string.Empty;
        NECOINS.SetActive(false);
        int progressCurrent = PlayerPrefs.GetInt("Progress");
            // At index 0 nothing changes besides the cleared text and coin message.
            if(index >0) {
                index -= 1;
                // Map 0 stays unlocked even when Progress is 0; other maps use the same index <
                // Progress rule as StoreNext.
                if (index > 0 && index >= progressCurrent) {
                    lvlLock.SetActive(true);
                } 
                else {
                    lvlLock.SetActive(false);
                }
                // Back at map 0 the left arrow is hidden; any other index shows both arrows.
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

        // Both checks read the overlay as left by the last navigation step, and setting the text
        // does not change it, so exactly one branch runs per call.
        if (lvlLock.activeInHierarchy) {
            txt.text = "Locked....";
        }

        if (!lvlLock.activeInHierarchy) {
            txt.text = "Loading....";

            // Saved progress is raised to index + 1 before the scene loads, never lowered. For
            // example, starting map index 0 on a fresh save stores 1.
            if (index == 0) {
                PlayerPrefs.SetInt("Progress", Mathf.Max(1, PlayerPrefs.GetInt("Progress")));
                Debug.Log(index + 1 + " level is Loading");
                Application.LoadLevel("Scene1");
            }
            if (index == 1) {
                PlayerPrefs.SetInt("Progress", Mathf.Max(2, PlayerPrefs.GetInt("Progress")));
                Debug.Log(index + 1 + " level is Loading");
                Application.LoadLevel("Scene2");
            }
            if (index == 2) {
                PlayerPrefs.SetInt("Progress", Mathf.Max(3, PlayerPrefs.GetInt("Progress")));
                Debug.Log(index + 1 + " level is Loading");
                Application.LoadLevel("Scene3");
            }
            if (index == 3) {
                PlayerPrefs.SetInt("Progress", Mathf.Max(4, PlayerPrefs.GetInt("Progress")));
                Debug.Log(index + 1 + " level is Loading");
                Application.LoadLevel("Scene4");
            }
            if (index == 4) {
                PlayerPrefs.SetInt("Progress", Mathf.Max(5, PlayerPrefs.GetInt("Progress")));
                Debug.Log(index + 1 + " level is Loading");
                Application.LoadLevel("Scene5");
            }
            if (index == 5) {
                PlayerPrefs.SetInt("Progress", Mathf.Max(6, PlayerPrefs.GetInt("Progress")));
                Debug.Log(index + 1 + " level is Loading");
                Application.LoadLevel("Scene7");
            }

        }
    }
}
