/*
 * Checks the bike selection menu and the saved progress behind it. Tests seed PlayerPrefs or
 * DataCentre, open MainMenu through the base class, press menu buttons as command strings, and
 * assert which panels, bikes, prices and buttons are active, along with cash, ownership and
 * BikeID. As the assertions show, on-screen bike n is owned through the saved key Bike(n+1)Buy and
 * unlocked by Level(2n+1): bike 1 by Level3, bike 2 by Level5, bike 3 by Level7.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void BrowseShowsEachBikeLockedPricedOrOwned()
    {
        // Level3 and Level5 open bikes 1 and 2, and Bike3Buy marks bike 2 as owned, so bike 1
        // shows a price while bike 2 shows a play button.
        PlayerPrefs.SetInt("Level3", 1);
        PlayerPrefs.SetInt("Level5", 1);
        PlayerPrefs.SetInt("Bike3Buy", 1);
        PlayerPrefs.SetInt("TotalCash", 250);
        Menu();
        Host.Run(0.02f);
        Assert.Equal("Total Cash: 250 $", Text("TotalCashText"));
        Assert.True(On("Bike0") && On("PlayButton") && On("next"));
        // Bike 0 needs no unlock or purchase and has no previous bike.
        Assert.False(On("prev") || On("Bike1") || On("BuyButton"));

        Do("BikeSelectionMenu.btnNext");
        Assert.True(On("Bike1") && On("Price1") && On("BuyButton") && On("prev"));
        Assert.False(On("Bike0") || On("PlayButton") || On("Unlockatlevel3"));

        Do("BikeSelectionMenu.btnNext");
        Assert.True(On("Bike2") && On("PlayButton"));
        Assert.False(On("Price2") || On("BuyButton") || On("Unlockatlevel5"));

        // Two presses from bike 2 stop on bike 3, the last one with next hidden, so a press past
        // the end is ignored; with Level7 unset only the unlock notice shows.
        Do("BikeSelectionMenu.btnNext", "BikeSelectionMenu.btnNext");
        Assert.True(On("Bike3") && On("Unlockatlevel7"));
        Assert.False(On("next") || On("Price3") || On("BuyButton") || On("PlayButton"));

        // Four presses back from bike 3 stop at bike 0, the fourth being ignored like the extra
        // next above.
        Do("BikeSelectionMenu.btnPre", "BikeSelectionMenu.btnPre", "BikeSelectionMenu.btnPre", "BikeSelectionMenu.btnPre");
        Assert.True(On("Bike0") && On("PlayButton"));
        Assert.False(On("prev"));
    }

    [Fact]
    public void BuyingTakesTheCashOnlyWhenThereIsEnough()
    {
        PlayerPrefs.SetInt("Level3", 1);
        // 150 cash is too little for bike 1; the later buy with 250 leaves 50, so the price works
        // out to 200.
        PlayerPrefs.SetInt("TotalCash", 150);
        Menu();
        Do("BikeSelectionMenu.btnNext", "BikeSelectionMenu.btnConfirmBuy");
        Assert.True(On("ConfirmationBuyPanel"));
        Assert.False(On("AllBikes") || On("BuyButton"));

        Do("BikeSelectionMenu.btnBuyYes");
        Assert.True(On("NoCashPanel") && On("Price1"));
        // A failed buy leaves cash, ownership and the saved BikeID unchanged.
        Assert.False(On("PlayButton") || DataCentre.Bike2Buy);
        Assert.Equal(150, DataCentre.TotalCash);
        Assert.Equal(0, PlayerPrefs.GetInt("BikeID"));

        Do("BikeSelectionMenu.btnNoCashPanelHide");
        Assert.True(On("AllBikes") && On("BuyButton"));
        Assert.False(On("NoCashPanel") || On("ConfirmationBuyPanel"));

        Do("BikeSelectionMenu.btnConfirmBuy", "BikeSelectionMenu.btnBuyNo");
        Assert.True(On("AllBikes") && On("BuyButton"));
        Assert.False(On("ConfirmationBuyPanel"));

        // Cash is set on DataCentre directly; the purchase then writes Bike2Buy 1, TotalCash 50
        // and BikeID 1 to PlayerPrefs.
        DataCentre.TotalCash = 250;
        Do("BikeSelectionMenu.btnConfirmBuy", "BikeSelectionMenu.btnBuyYes");
        Assert.True(On("PlayButton") && On("AllBikes"));
        Assert.False(On("Price1") || On("ConfirmationBuyPanel"));
        Assert.Equal(new[] { 1, 50, 1 }, new[] { PlayerPrefs.GetInt("Bike2Buy"), PlayerPrefs.GetInt("TotalCash"), PlayerPrefs.GetInt("BikeID") });
    }

    [Fact]
    public void AVideoGivesCashOnlyWhenAnAdIsReady()
    {
        Menu();
        Do("BikeSelectionMenu.btnMoreCashPanelShow");
        Assert.True(On("MoreCashPanel"));
        Assert.False(On("AllBikes"));

        // With no wait after Menu no ad is ready, so watching shows the no-ads panel and pays
        // nothing.
        Do("BikeSelectionMenu.btnWatchVideoAd");
        Assert.True(On("NoAdsPanel"));
        Assert.Equal(0, DataCentre.TotalCash);
        Do("BikeSelectionMenu.btnNoAdsPanelHide");
        Assert.False(On("NoAdsPanel") || On("MoreCashPanel"));

        // After 8 seconds a video pays 100 and returns to the bikes; an immediate second watch
        // finds no ad again.
        Do("BikeSelectionMenu.btnMoreCashPanelShow", "wait 8", "BikeSelectionMenu.btnWatchVideoAd");
        Assert.Equal(100, DataCentre.TotalCash);
        Assert.True(On("AllBikes"));
        Assert.False(On("MoreCashPanel") || On("NoAdsPanel"));
        Do("BikeSelectionMenu.btnWatchVideoAd");
        Assert.True(On("NoAdsPanel"));

        Do("BikeSelectionMenu.btnMoreCashPanelShow", "BikeSelectionMenu.btnMoreCashPanelHide");
        Assert.True(On("AllBikes"));
        Assert.False(On("MoreCashPanel"));
    }

    [Fact]
    public void PlaySavesTheBikeAndLoadsGamePlay()
    {
        // Owning bike 1 through Bike2Buy lets Play save BikeID 1, and the scene loads after a 0.02
        // s wait.
        PlayerPrefs.SetInt("Bike2Buy", 1);
        Menu();
        Do("BikeSelectionMenu.btnNext", "BikeSelectionMenu.btnPlay");
        Assert.True(On("LoadingPanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("BikeID"));
        Do("wait 0.02");
        Assert.Equal("GamePlay", Application.loadedLevelName);
        Assert.NotNull(GameManager.Instance);
    }

    [Fact]
    public void ProgressLastsAndOpensTheLevelButtons()
    {
        DataCentre.Load();
        // Loading with nothing saved gives CurrentLevel 1.
        Assert.Equal(1, DataCentre.CurrentLevel);
        DataCentre.CurrentLevel = 4;
        DataCentre.BikeID = 2;
        DataCentre.TotalCash = 700;
        DataCentre.Bike2Buy = DataCentre.Bike4Buy = true;
        DataCentre.UnlockLevels[2] = DataCentre.UnlockLevels[10] = true;
        DataCentre.Save();
        // Memory is cleared so the second Load must restore every value from the Save, while the
        // unsaved Bike3Buy and UnlockLevels[3] come back false.
        DataCentre.CurrentLevel = DataCentre.BikeID = DataCentre.TotalCash = 0;
        DataCentre.Bike2Buy = DataCentre.Bike4Buy = DataCentre.UnlockLevels[2] = DataCentre.UnlockLevels[10] = false;
        DataCentre.Load();
        Assert.Equal(new[] { 4, 2, 700 }, new[] { DataCentre.CurrentLevel, DataCentre.BikeID, DataCentre.TotalCash });
        Assert.True(DataCentre.Bike2Buy && DataCentre.Bike4Buy && !DataCentre.Bike3Buy);
        Assert.True(DataCentre.UnlockLevels[2] && DataCentre.UnlockLevels[10] && !DataCentre.UnlockLevels[3]);

        // Level button n follows UnlockLevels[n-1]: Level3 is open because index 2 is set, while
        // Level4, index 3, stays locked with its lock icon shown.
        Menu();
        Assert.True(Obj("Level3").GetComponent<UnityEngine.UI.Button>().enabled);
        Assert.False(On("Level3Lock"));
        Assert.False(Obj("Level4").GetComponent<UnityEngine.UI.Button>().enabled);
        Assert.True(On("Level4Lock"));
    }
}
