using UnityEngine;

/// <summary>
/// Saved progress in PlayerPrefs: the current level (1-based), the chosen bike, cash, the bought
/// bikes and the unlocked levels.
/// </summary>
public static class DataCentre
{
	public static int CurrentLevel = 1;
	public static int BikeID;
	public static int TotalCash;
	public static bool Bike2Buy;
	public static bool Bike3Buy;
	public static bool Bike4Buy;
	/// <summary>
	/// UnlockLevels[i] opens level i + 1. It is saved under "Level" + (i + 1), the name of that
	/// level's button, which CheckUnlockedLevel reads.
	/// </summary>
	public static bool[] UnlockLevels = new bool[11];

	public static void Load ()
	{
		// A missing key reads 0, so nothing saved means level 1.
		CurrentLevel = PlayerPrefs.GetInt ("CurrentLevel");
		if (CurrentLevel == 0) {
			CurrentLevel = 1;
		}
		BikeID = PlayerPrefs.GetInt ("BikeID");
		TotalCash = PlayerPrefs.GetInt ("TotalCash");
		Bike2Buy = PlayerPrefs.GetInt ("Bike2Buy") == 1;
		Bike3Buy = PlayerPrefs.GetInt ("Bike3Buy") == 1;
		Bike4Buy = PlayerPrefs.GetInt ("Bike4Buy") == 1;
		for (int i = 0; i < UnlockLevels.Length; i++) {
			UnlockLevels [i] = PlayerPrefs.GetInt ("Level" + (i + 1)) == 1;
		}
	}

	public static void Save ()
	{
		PlayerPrefs.SetInt ("CurrentLevel", CurrentLevel);
		PlayerPrefs.SetInt ("BikeID", BikeID);
		PlayerPrefs.SetInt ("TotalCash", TotalCash);
		PlayerPrefs.SetInt ("Bike2Buy", Bike2Buy ? 1 : 0);
		PlayerPrefs.SetInt ("Bike3Buy", Bike3Buy ? 1 : 0);
		PlayerPrefs.SetInt ("Bike4Buy", Bike4Buy ? 1 : 0);
		for (int i = 0; i < UnlockLevels.Length; i++) {
			PlayerPrefs.SetInt ("Level" + (i + 1), UnlockLevels [i] ? 1 : 0);
		}
		PlayerPrefs.Save ();
	}
}
