using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Bike shop screen. It shows one bike at a time, gates bikes 1 to 3 behind a level unlock and a
/// purchase, and saves the chosen bike to DataCentre.
/// </summary>
public class BikeSelectionMenu : MonoBehaviour
{
	//Holds all the bike meshes, each GameObject in this array will be rotated in the menu for viewing. All GameObjects in this array must be capable of being activated.
	public GameObject AllBikes;
	public GameObject[] Bike;
	public GameObject[] unlock;
	/// <summary>
	/// Index into Bike. Start overwrites it from DataCentre, so the 1 only holds before that.
	/// </summary>
	int BikeID = 1;
	//Holds the price of each bike. Bike_0 shouldnt have a price, as its free.
	public int Bike1Price;
	/// <summary>
	/// prices and unlock are indexed by BikeID - 1, because bike 0 has neither.
	/// </summary>
	public GameObject[] prices;
	public int Bike2Price;
	public int Bike3Price;
	public int Bike4Price;

	//holds text for displaying the player cash and the price of the bike in focus
	public GameObject TotalCashText;
	public GameObject PriceText;

	//holds the button for the play button
	public GameObject PlayButton;

	//holds the button for the buy button
	public GameObject BuyButton;
	//holds the LevelToUnlockTextssss
	public GameObject UnlockLevelText;

	//Buttons for next and prevv
	public GameObject next;
	public GameObject prev;
	//Reference to panels for confirmation, no cash and can unlock panels
	public GameObject ConfirmationBuyPanel;
	public GameObject NoCashPanel;
	public GameObject NoAdsPanel;
	public GameObject MoreCashPanel;
	public GameObject LoadingPanel;
	public GameObject Unlockatlevel3;
	public GameObject Unlockatlevel5;
	public GameObject Unlockatlevel7;

	//Reference to text that shows the user in which level the bike will be unlocked
	public GameObject UnlockImage;

	void Awake ()
	{
		// Loaded in Awake so the saved BikeID is ready when Start reads it.
		DataCentre.Load ();
	}
	
	void Start ()
	{

		BikeID = DataCentre.BikeID;
		selectBike (BikeID);

	}

	void OnEnable ()
	{

	
	}

	//For next bike button
	public void btnNext ()
	{
		print ("next");
		// Stops at the last bike and does not wrap around.
		if (BikeID < Bike.Length - 1) {
			BikeID++;
			selectBike (BikeID);
		}
	}
	
	//For previous bike button
	public void btnPre ()
	{
		print ("back");
		if (BikeID > 0) {
			BikeID--;
			print (BikeID);
			selectBike (BikeID);
		}
	}

	//Hides stuff and goes to confirmation panel
	public void btnConfirmBuy ()
	{
		AllBikes.SetActive (false);
		BuyButton.SetActive (false);
		ConfirmationBuyPanel.SetActive (true);
	}

	//reverts buy confirmation panel to original state
	public void btnBuyNo ()
	{

		AllBikes.SetActive (true);
		BuyButton.SetActive (true);
		ConfirmationBuyPanel.SetActive (false);
	}
	public void btnWatchVideoAd ()
	{
		if (AdsManager.Instance.IsAdAvailable (AdsManager.AdType.REWARDED_VIDEO)) {
			AdsManager.Instance.ShowAd (AdsManager.AdType.REWARDED_VIDEO, delegate (bool result) {
				// Cash is granted only when the ad reports success, and the panels close only
				// then.
				if (result) {
					DataCentre.TotalCash += 100;
					NoAdsPanel.SetActive (false);
					AllBikes.SetActive (true);
					ConfirmationBuyPanel.SetActive (false);
					NoCashPanel.SetActive (false);
					MoreCashPanel.SetActive (false);
				}
			});
		}

		else {
			NoAdsPanel.SetActive (true);
		}


	   // Runs whether or not an ad was available or shown.
	   if (!MoreCashPanel.active) {
			for (int i = 0; i < prices.Length; i++) {
				
				prices [i].SetActive (true);
			}
			BuyButton.SetActive (true);
		}
		for (int i = 0; i < prices.Length; i++) {
			prices [i].SetActive (true);
		}
	}
		

	public void btnNoAdsPanelHide ()
	{
		NoAdsPanel.SetActive (false);
		AllBikes.SetActive (true);
		ConfirmationBuyPanel.SetActive (false);
		NoCashPanel.SetActive (false);
		MoreCashPanel.SetActive (false);
	}

	public void btnNoCashPanelHide ()
	{
		NoCashPanel.SetActive (false);
		ConfirmationBuyPanel.SetActive (false);
		AllBikes.SetActive (true);
		for (int i = 0; i < prices.Length; i++) {
			prices [i].SetActive (true);
		}
		BuyButton.SetActive (true);
	}

	public void btnMoreCashPanelShow ()
	{
		MoreCashPanel.SetActive (true);
		AllBikes.SetActive (false);
	}

	public void btnMoreCashPanelHide ()
	{
		MoreCashPanel.SetActive (false);
		AllBikes.SetActive (true);
	}
	//deducts cash to buy bike
	public void btnBuyYes ()
	{
		// BikeID 1, 2 and 3 use the Bike2, Bike3 and Bike4 price and flag. Bike 0 is free and has
		// no branch here.
		if (BikeID == 1) {
			if (DataCentre.TotalCash >= Bike2Price) {
				DataCentre.Bike2Buy = true;
				DataCentre.TotalCash -= Bike2Price;
				DataCentre.Save (); 
				AllBikes.SetActive (true);
				ConfirmationBuyPanel.SetActive (false);
			} else {
				NoCashPanel.SetActive (true);
				return;
			}
		} else if (BikeID == 2) {
			if (DataCentre.TotalCash >= Bike3Price) {
				DataCentre.Bike3Buy = true;
				DataCentre.TotalCash -= Bike3Price;
				DataCentre.Save (); 
				AllBikes.SetActive (true);
				ConfirmationBuyPanel.SetActive (false);
			} else {
				NoCashPanel.SetActive (true);
				return;
			}
		} else if (BikeID == 3) {
			if (DataCentre.TotalCash >= Bike4Price) {
				DataCentre.Bike4Buy = true;
				DataCentre.TotalCash -= Bike4Price;
				DataCentre.Save (); 
				AllBikes.SetActive (true);
				ConfirmationBuyPanel.SetActive (false);
			} else {
				NoCashPanel.SetActive (true);
				return;
			}
		} 
		prices [BikeID - 1].SetActive (false);
		PlayButton.SetActive (true);
		DataCentre.BikeID = BikeID;
		DataCentre.Save ();
		
	}

	//Goes to every current Level
	public void btnPlay ()
	{
		AllBikes.SetActive (false);
		DataCentre.BikeID = BikeID;
		print (BikeID);
		DataCentre.Save ();
		StartCoroutine (StartLevel ());
	}

	IEnumerator StartLevel ()
	{
		LoadingPanel.SetActive (true);
		// The scene named GamePlay must be in the build for this load to work.
		AsyncOperation AO = Application.LoadLevelAsync ("GamePlay");
		yield return AO;
	}


	//Responsible for what to activate on the screen when a bike is selected, also responsible for whether user sees the prev/next buttons
	void selectBike (int id)
	{
		prev.SetActive (true);
		next.SetActive (true);
		// The previous arrow hides at id 0 and the next arrow only at id 3, which matches four
		// bikes.
		if (id == 0) {
			prev.SetActive (false);
		} else if (id == 3) {
			next.SetActive (false);
		}
		BuyButton.SetActive (false);
		for (int i = 0; i < Bike.Length; i++) {
			Bike [i].SetActive (false);
			// unlock is cleared under the same bound as prices, so it needs at least as many
			// entries.
			if (i < prices.Length) {
				prices [i].SetActive (false);
				unlock [i].SetActive (false);
			}
		}
		print (id);
		Bike [id].SetActive (true);
		if (id > 0) {
			// UnlockLevels[2], [4] and [6] gate bikes 1, 2 and 3. If the level is unlocked, the
			// price and Buy button show. Otherwise the unlock notice shows and both buttons stay
			// hidden.
			if (!DataCentre.Bike2Buy && DataCentre.UnlockLevels [2] && id == 1) {
				prices [0].SetActive (true);
				PlayButton.SetActive (false);
				BuyButton.SetActive (true);
			} else if (!DataCentre.Bike2Buy && !DataCentre.UnlockLevels [2] && id == 1) {
				unlock [0].SetActive (true);
				PlayButton.SetActive (false);
				BuyButton.SetActive (false);
			}

			if (!DataCentre.Bike3Buy && DataCentre.UnlockLevels [4] && id == 2) {
				print (DataCentre.Bike3Buy);
				prices [1].SetActive (true);
				PlayButton.SetActive (false);
				BuyButton.SetActive (true);
			} else if (!DataCentre.Bike3Buy && !DataCentre.UnlockLevels [4] && id == 2) {
				print (DataCentre.Bike3Buy);
				unlock [1].SetActive (true);
				PlayButton.SetActive (false);
				BuyButton.SetActive (false);
			}

			if (!DataCentre.Bike4Buy && DataCentre.UnlockLevels [6] && id == 3) {
				prices [2].SetActive (true);
				PlayButton.SetActive (false);
				BuyButton.SetActive (true);
			} else if (!DataCentre.Bike4Buy && !DataCentre.UnlockLevels [6] && id == 3) {
				unlock [2].SetActive (true);
				PlayButton.SetActive (false);
				BuyButton.SetActive (false);
			}
		}
		// Runs last so an owned bike gets its Play button back after the checks above turned it
		// off. It reads the BikeID field, and callers pass that same value as id.
		showPlayIfOwned ();
	}

	void hideButtons ()
	{
		BuyButton.SetActive (false);
		PlayButton.SetActive (false);
	}

	void showPlayIfOwned ()
	{
		if (BikeID == 0) {
			PlayButton.SetActive (true);
			BuyButton.SetActive (false);
		} 
		if (DataCentre.Bike2Buy && BikeID == 1) {
			PlayButton.SetActive (true);
		} 
		if (DataCentre.Bike3Buy && BikeID == 2) {
			PlayButton.SetActive (true);
		} 
		if (DataCentre.Bike4Buy && BikeID == 3) {
			PlayButton.SetActive (true);
		}

	}

	void Update ()
	{
		// Refreshed every frame so cash changes from ads or purchases show at once.
		TotalCashText.GetComponent<Text> ().text = "Total Cash: " + DataCentre.TotalCash.ToString () + " $";
	}
}
