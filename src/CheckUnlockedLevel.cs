/*
 * Unlocks a level button when the saved int under this object's name is 1; a missing key reads as
 * 0 and leaves the lock shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckUnlockedLevel : MonoBehaviour
{
	public GameObject LockImage;

	// Use this for initialization
	void Start ()
	{
		if (PlayerPrefs.GetInt (this.name) == 1) {
			LockImage.SetActive (false);
			GetComponent<Button> ().enabled = true;
		}
	}
}
