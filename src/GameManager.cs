/*
 * Runs the gameplay scene: it sets up time and audio, may show a rate-us panel and a typewriter
 * notification, and handles the pause, restart, home and next-level buttons. It also reacts to the
 * GameOver and LevelCompleted calls that DeathTrigger and HeadCollider make through the static
 * Instance. Completing a level records it in DataCentre.UnlockLevels and saves. A game over counts
 * toward an occasional bike-upgrade popup. Time.timeScale doubles as the pause state, so panels
 * that freeze the game and buttons that resume it must keep it at exactly 0 or 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

	public static GameManager Instance;
	public float[] LevelTime;
    //The bike
    public GameObject Bike1;
    public GameObject Bike2;
    public GameObject Bike3;
    public GameObject Bike4;

	//PlayButton
	public GameObject NextLevel;
	public GameObject Restart;
	public GameObject Restart1;

    public GameObject BikeCamera;
	public Material MySkybox;

	AudioSource aud;

	//UI refrences
	public Text LevelNoText;
	public Text TimerText;
	public float Timer;

	public GameObject PausePanel;

	public GameObject LevelCompletePanel;
	public Text LevelBonusText;
	public Text TimeBonusText;
	public Text TotalBonusText;

	public GameObject GameOverPanel;
	public GameObject GameoverText;
	public GameObject LoadingPanel;
    //NotificationPanel
	public GameObject NotificationPanel;
	public GameObject LikeUsPanel;
    public Text NotificationText;
    string Instruction;
    bool FinishText = false;
	public bool _ShowNotificationOnStart = false;
    string DisplayText;

	int LevelCompleteCash;

	bool flagUpdateCar;
	public GameObject UpdateCarPopUp;

	void vehicle (int id)
	{
	}


	void Awake(){
		DataCentre.Load ();
		if (Instance == null) {
			Instance = this;
		}

	}


	void OnEnable()
	{
		print (Timer);
	}

	int controlIndex;
	void Start ()
    {
		aud = GetComponent<AudioSource>();
		AudioListener.volume = 1.0f;
		Time.timeScale = 1.0f;

		//Rate US code
		if (PlayerPrefs.GetString ("ShowAgain") != "No" && PlayerPrefs.GetInt ("RestartCounter") <= 0) {
			// btnRestart lowers RestartCounter by one each time, so restarts only push it further
			// below this threshold.
			LikeUsPanel.SetActive (true);
			// Freezing time stops gameplay behind the panel until it is closed.
			Time.timeScale = 0f;
		}

        if (_ShowNotificationOnStart)
        {
            DisplayText = "My name is barry allen and I am the fastest man alive. For the world I am an ordinary scientist but with the help of my friends at Star Labs, I fight crime and find other meta humans like me. I am The Flash.";
            Time.timeScale = 0;
            NotificationPanel.SetActive(true);
            // FinishText marks the typewriter as running; ShowText and btnContinue both read it.
            FinishText = true;
            NotificationText = NotificationText.GetComponent<Text>();
            Instruction = string.Empty;
            Instruction = DisplayText;

            // Cleared so ShowText can rebuild the text one character at a time.
            NotificationText.text = string.Empty;

            StartCoroutine(ShowText());
        }

	}

	public void controls()
	{
		// Cycles controlIndex through 0, 1, 2 and back to 0.
		if (controlIndex == 0) {
			controlIndex++; 
		} else if (controlIndex == 1) {
			controlIndex++;
		}else if (controlIndex == 2) {
			controlIndex = 0;
		}
	}

    IEnumerator ShowText()
    {

        char[] arr = Instruction.ToCharArray();

        foreach(char c in arr)
        {
            // If btnContinue clears FinishText partway through, the remaining characters are
            // skipped with no wait, because btnContinue has already shown the full text.
            if(FinishText == true)
            {
                NotificationText.text = NotificationText.text + c;
                // A realtime wait is needed because Time.timeScale is 0 while the panel is open; a
                // scaled wait would never end.
                yield return new WaitForSecondsRealtime(0.05f);
            }
        }
        FinishText = false;
    }

    //Hides Notification Panel
    public void btnContinue()
    {
        // The first press while typing shows the whole text at once; the next press closes the
        // panel and resumes time.
        if(FinishText == false)
        {
            Time.timeScale = 1.0f;
            NotificationPanel.SetActive(false);
            
        }
        else
        {
            NotificationText.text = Instruction;
            FinishText = false;
        }
		aud.Play ();
    }

    //Pause & Resume
    public void btnPause_Resume()
	{
		// An ad is requested both when pausing and when resuming.
		ADDS.instance.Inter ();
		// Exact comparisons hold because this class only sets timeScale to 0 or 1; any other value
		// makes the button just play its sound.
		if (Time.timeScale == 1)
        {
            
			aud.Play();
			AudioListener.volume = 0f;
			Time.timeScale = 0;
			PausePanel.SetActive(true);
        }
        else if(Time.timeScale == 0)
        {
            AudioListener.volume = 1.0f;
			Time.timeScale = 1;
			PausePanel.SetActive(false);
        }
		aud.Play ();
    }

	//Restart
	public void btnRestart()
	{
		PlayerPrefs.SetInt ("RestartCounter", (PlayerPrefs.GetInt ("RestartCounter") - 1));
		aud.Play ();
		StartCoroutine (LoadLevel ("GamePlay"));

    }

	//HomeButton
	public void btnHome()
	{
		
		aud.Play ();
		if (GameObject.FindGameObjectWithTag ("Player")) {
			Destroy (GameObject.FindGameObjectWithTag ("Player"));
		}
		ADDS.instance.Inter ();
		Application.LoadLevel ("MainMenu");
	}


	//Next
	public void btnNext()
	{
		
		aud.Play ();
		// At level 10 no further level is loaded and the button only plays its sound.
		if (DataCentre.CurrentLevel != 10) {
			DataCentre.CurrentLevel = DataCentre.CurrentLevel + 1;
			DataCentre.Save ();
			StartCoroutine (LoadLevel ("GamePlay"));
		}
		
	}

	IEnumerator LoadLevel(string levelname){
		// Restores normal time first, since loading can start from a paused or frozen state.
		Time.timeScale = 1f;
		LoadingPanel.SetActive(true);
		AsyncOperation AO = Application.LoadLevelAsync (levelname);
		yield return AO;
	}
		

	private void Result(bool result) {

	}


	void ShowUpdateCarPanel(){
		flagUpdateCar = true;
		// Counts game overs; when the count reaches 2 the popup may show and the count resets to
		// 0, so at most every second game over can show it.
		PlayerPrefs.SetInt ("GameoverCounter", PlayerPrefs.GetInt("GameoverCounter") + 1);

		Debug.Log (PlayerPrefs.GetInt ("GameoverCounter"));
		if (PlayerPrefs.GetInt ("GameoverCounter") >= 2) {
			// Shows the popup only when the next bike's unlock flag is set: bike 0 checks
			// UnlockLevels[2], bike 1 index 4, bike 2 index 6; any other bike never shows it.
			if (DataCentre.BikeID == 0) {
				if (DataCentre.UnlockLevels [2]) {
					UpdateCarPopUp.SetActive (true);
				}

			} else if (DataCentre.BikeID == 1) {
				if (DataCentre.UnlockLevels [4]) {
					UpdateCarPopUp.SetActive (true);
				}

			} else if (DataCentre.BikeID == 2) {
				if (DataCentre.UnlockLevels [6]) {
					UpdateCarPopUp.SetActive (true);
				}
			} else {
			}
			PlayerPrefs.SetInt ("GameoverCounter", 0);
		}
	}

	public void btnCloseUpdateCarPanel(){
		UpdateCarPopUp.SetActive (false);
	}

	public void btnGotoStore(){

		// Records the current level and the store request in prefs, then leaves through btnHome.
		PlayerPrefs.SetInt ("CL", DataCentre.CurrentLevel);
		PlayerPrefs.SetInt ("ShowStore", 1);
		btnHome ();

	}

	public void GameOver(){
		ADDS.instance.GAFail ();
		GameOverPanel.SetActive(true);
		ShowUpdateCarPanel ();
	}

	public void LevelCompleted()
	{
		ADDS.instance.Reward();
		GAManager.Instance.ProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, "", DataCentre.CurrentLevel.ToString());
		int completeLevelBonus=0;
		int timeBonus = 0;
		float totalbonus = 0;

		// Uses the level number itself as the index; e.g. finishing level 3 sets UnlockLevels[3],
		// the slot that LevelManager's CurrentLevel - 1 indexing gives to level 4.
		DataCentre.UnlockLevels[DataCentre.CurrentLevel] = true;
		DataCentre.Save();
        LevelCompletePanel.SetActive(true);

    }

	void Update(){
		if (LevelCompletePanel.active == false && GameOverPanel.active == false && PausePanel.active == false) {
		}
		// Mutes every AudioSource except those tagged MusicManager each frame, so sources created
		// later are muted too; nothing here unmutes them.
		if (PlayerPrefs.GetString ("SoundMute") == "Mute") {
			AudioSource[] Audios = FindObjectsOfType<AudioSource> ();
			foreach (AudioSource audio in Audios) {
				if (audio.gameObject.tag != "MusicManager") {
					audio.mute = true;
				}
			}
		}
	}
}
