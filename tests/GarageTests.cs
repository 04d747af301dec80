/*
 * Drives the garage's bus-selection manager through its button handlers, stepping the engine in
 * 0.1 s ticks and checking shown objects, texts, saved PlayerPrefs values, console output and the
 * active scene. Each test gets a freshly built garage from the constructor, opens it through the
 * skip button, then calls handlers on the manager in the order a player would click them. Ad
 * readiness is switched through Advertisement.ready, and Printed captures what ads and logs write
 * to the console.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GarageTests
{
    readonly GarageScene garage;
    readonly BusSelectionScriptNew m;

    /// <summary>
    /// xUnit creates a new instance per test, so this runs before each one; PlayerPrefs and
    /// Advertisement.ready are static and would otherwise carry cash, purchases and ad state over
    /// from earlier tests. The step lets the scene's scripts start before any assertion.
    /// </summary>
    public GarageTests()
    {
        PlayerPrefs.DeleteAll();
        Advertisement.ready = true;
        garage = GarageScene.Build();
        m = garage.manager;
        Engine.Step(0.1f);
    }

    /// <summary>
    /// Presses the intro's skip button and steps once so the camera, buttons and manager are
    /// switched on; every test calls this before using the manager.
    /// </summary>
    void Open()
    {
        garage.skip.skipButton();
        Engine.Step(0.1f);
    }

    /// <summary>
    /// Swaps Console.Out for a buffer while the action runs; the finally puts the previous writer
    /// back even if the action throws, so later output is not swallowed.
    /// </summary>
    public static string Printed(Action action)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try { action(); } finally { Console.SetOut(console); }
        return output.ToString();
    }

    [Fact]
    public void SkipHidesTheIntroAndOpensTheGarage()
    {
        Assert.False(garage.camera.activeSelf);
        Assert.False(garage.buttons.activeSelf);
        Open();
        Assert.True(m.enabled);
        Assert.True(garage.camera.activeSelf);
        Assert.True(garage.buttons.activeSelf);
        Assert.False(garage.intro.activeSelf);
        Assert.False(garage.skip.gameObject.activeSelf);
    }

    [Fact]
    public void BrowsingShowsEachBusWithItsLockAndEasesTheCamera()
    {
        Open();
        // At the start the first bus and its text show, the ad counter reads 3, cash reads 5000000
        // and the left button is hidden.
        Assert.True(m.Bus5.activeSelf && m.texts[0].activeSelf);
        Assert.Equal("3", m.NoOfButtonClick.text);
        Assert.Equal(" 5000000", m.cashText.text);
        Assert.False(m.leftButton.activeSelf);

        m.RightButtonClicked();
        // The distance is taken before stepping so the step can be shown to move the camera closer
        // to P2 without reaching it, while the rotation matches P2 at once.
        float before = Vector3.Distance(garage.camera.transform.position, m.P2.position);
        Engine.Step(0.1f);
        Assert.True(Vector3.Distance(garage.camera.transform.position, m.P2.position) < before);
        Assert.Equal(m.P2.rotation, garage.camera.transform.rotation);
        Assert.True(m.Bus6.activeSelf && m.texts[1].activeSelf);
        Assert.False(m.texts[0].activeSelf);
        Assert.True(m.Locked.activeSelf && m.BuyButton.activeSelf);
        Assert.Equal("2000Xps", m.BusPriceText.text);
        Assert.True(m.leftButton.activeSelf && m.VideoButton.activeSelf);

        // Four more clicks reach the last bus, Bus10 with text 5; with ads made unready before the
        // step, the right and video buttons are hidden.
        for (int i = 0; i < 4; i++) m.RightButtonClicked();
        Advertisement.ready = false;
        Engine.Step(0.1f);
        Assert.True(m.Bus10.activeSelf && m.texts[5].activeSelf);
        Assert.Equal("10000Xps", m.BusPriceText.text);
        Assert.False(m.rightButton.activeSelf);
        Assert.False(m.VideoButton.activeSelf);

        m.LeftButtonClicked();
        Assert.True(m.Bus9.activeSelf);
        Assert.Equal("8000Xps", m.BusPriceText.text);
    }

    [Fact]
    public void YesBuysTheBusShownAndTakesItsPrice()
    {
        Open();
        m.RightButtonClicked();
        m.BuyButtonClicked();
        Assert.True(m.BuyDialog.activeSelf);
        Assert.False(m.Locked.activeSelf);
        m.YesButtonClickedBuyDialog();
        Assert.False(m.BuyDialog.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Bus2Status"));
        // The second bus costs 2000: 5000000 - 2000 = 4998000, which the cash text shows, and the
        // price text is cleared once it is owned.
        Assert.Equal(5000000 - 2000, PlayerPrefs.GetInt("UserCash"));
        Assert.Equal("4998000", m.cashText.text);
        Assert.Equal("", m.BusPriceText.text);
    }

    [Fact]
    public void NoAndExitCloseTheDialogsAndKeepTheBusLocked()
    {
        Open();
        m.RightButtonClicked();
        m.BuyButtonClicked();
        m.NoButtonClickedBuyDialog();
        Assert.False(m.BuyDialog.activeSelf);
        Assert.True(m.Locked.activeSelf && m.BuyButton.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Bus2Status"));

        m.BuyButtonClicked();
        m.ExitDia();
        Assert.False(m.BuyDialog.activeSelf || m.NotEnoughCashDialog.activeSelf);
    }

    [Fact]
    public void TooLittleCashShowsTheNotEnoughCashDialogUntilOk()
    {
        Open();
        // 1999 is one below the 2000 price, the smallest shortfall; the cash must stay untouched.
        PlayerPrefs.SetInt("UserCash", 1999);
        m.RightButtonClicked();
        m.BuyButtonClicked();
        Assert.True(m.NotEnoughCashDialog.activeSelf);
        Assert.False(m.BuyDialog.activeSelf);
        m.OkButtonNotEnoughCash();
        Assert.False(m.NotEnoughCashDialog.activeSelf);
        Assert.True(m.Locked.activeSelf);
        Assert.Equal(1999, PlayerPrefs.GetInt("UserCash"));
    }

    [Fact]
    public void PlayingSavesTheBusShowsLoadingThenAnAdAndTheLevel()
    {
        Open();
        // SelectedBus 1 marks the first bus, and the loading image shows at once.
        m.SelectButtonClicked();
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedBus"));
        Assert.True(garage.loading.GetComponent<Image>().enabled);
        // Nothing is printed in the first four steps, the interstitial comes on the fifth, the
        // scene is still Garage after four more, and the tenth step loads levels.
        Assert.Equal("", Printed(() => { for (int i = 0; i < 4; i++) Engine.Step(0.1f); }));
        Assert.Contains("Interstitial shown", Printed(() => Engine.Step(0.1f)));
        for (int i = 0; i < 4; i++) Engine.Step(0.1f);
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
        Engine.Step(0.1f);
        Assert.Equal("levels", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void PlayingALockedBusGoesToBuying()
    {
        Open();
        m.RightButtonClicked();
        m.SelectButtonClicked();
        Assert.True(m.BuyDialog.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("SelectedBus"));
        // Eleven steps, one more than the ten that load the level for an owned bus, and the scene
        // stays Garage.
        for (int i = 0; i < 11; i++) Engine.Step(0.1f);
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void EngineUpgradeCostsFiveHundredAndShowsTheParticleForThreeSeconds()
    {
        Open();
        m.EngineUpgradeButtonClicked();
        Assert.Equal(5000000 - 500, PlayerPrefs.GetInt("UserCash"));
        Assert.Equal(1, PlayerPrefs.GetInt("Car1EngineStatus"));
        Assert.True(m.engineUpgradeParticle.activeSelf);
        // 29 steps of 0.1 leave the particle on; the thirtieth, three seconds in, switches it off.
        for (int i = 0; i < 29; i++) Engine.Step(0.1f);
        Assert.True(m.engineUpgradeParticle.activeSelf);
        Engine.Step(0.1f);
        Assert.False(m.engineUpgradeParticle.activeSelf);

        // 499 is one below the 500 upgrade cost, so the dialog opens and nothing is taken.
        PlayerPrefs.SetInt("UserCash", 499);
        m.EngineUpgradeButtonClicked();
        Assert.True(m.NotEnoughCashDialog.activeSelf);
        Assert.Equal(499, PlayerPrefs.GetInt("UserCash"));
    }

    [Fact]
    public void AVideoAddsCashOnlyWhileAnAdIsReady()
    {
        Open();
        // A ready ad pays 500, making 5000500; with no ad ready the second click adds nothing.
        Assert.Contains("Advertisement shown", Printed(m.VideoButtonClicked));
        Assert.Equal(5000500, PlayerPrefs.GetInt("UserCash"));
        Advertisement.ready = false;
        m.VideoButtonClicked();
        Assert.Equal(5000500, PlayerPrefs.GetInt("UserCash"));
    }

    [Fact]
    public void ThreeCountedAdsUnlockTheBusShown()
    {
        Open();
        m.RightButtonClicked();
        // The counter drops from 3 to 2 on a ready ad, stays at 2 when none is ready, drops to 1,
        // and the fourth call, the third counted one, sets Bus2Status and hides the lock and buy
        // button.
        m.VideoButtonClicked1();
        Assert.Equal("2", m.NoOfButtonClick.text);
        Advertisement.ready = false;
        m.VideoButtonClicked1();
        Assert.Equal("2", m.NoOfButtonClick.text);
        Advertisement.ready = true;
        m.VideoButtonClicked1();
        Assert.Equal("1", m.NoOfButtonClick.text);
        Assert.Equal(0, PlayerPrefs.GetInt("Bus2Status"));
        m.VideoButtonClicked1();
        Assert.Equal(1, PlayerPrefs.GetInt("Bus2Status"));
        Assert.False(m.Locked.activeSelf || m.BuyButton.activeSelf);
    }

    [Fact]
    public void UnlockAllOwnsEveryBusAndEngine()
    {
        Open();
        m.RightButtonClicked();
        // Called while the second bus is shown, so its lock hides at once; the loop checks the
        // status and engine keys of buses 2 to 6, and the next bus also shows no lock and an empty
        // price.
        m.UnlockAllEverything();
        for (int bus = 2; bus <= 6; bus++)
        {
            Assert.Equal(1, PlayerPrefs.GetInt("Bus" + bus + "Status"));
            Assert.Equal(1, PlayerPrefs.GetInt("Car" + bus + "EngineStatus"));
        }
        Assert.False(m.Locked.activeSelf || m.BuyButton.activeSelf);
        Assert.False(m.unlockAll.activeSelf);
        m.RightButtonClicked();
        Assert.False(m.Locked.activeSelf);
        Assert.Equal("", m.BusPriceText.text);
    }

    [Fact]
    public void BackClicksShowsAnAdTurnsTheMusicDownAndOpensTheMainMenu()
    {
        Open();
        // Back must print an ad, play the click, set the music volume to 0.5 and load MainMenu.
        Assert.Contains("Advertisement shown", Printed(m.BackButtonClicked));
        Assert.True(garage.click.isPlaying);
        Assert.Equal(0.5f, garage.music.volume);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ClicksStaySilentWhenSoundIsOff()
    {
        Open();
        // Sound set to 1 silences clicks, so the next button click leaves the click source not
        // playing.
        PlayerPrefs.SetInt("Sound", 1);
        m.RightButtonClicked();
        Assert.False(garage.click.isPlaying);
    }
}
