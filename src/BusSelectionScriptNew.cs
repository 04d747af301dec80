/*
 * Runs the bus showroom. A currentBus value from 1 to 6 decides which model is shown, where the
 * camera glides to, and whether the lock, price and buy button appear. The arrow handlers swap the
 * visible model through HideAllBuses, step currentBus and call BusStatus, which reads the
 * BusNStatus flag from PlayerPrefs to refresh the lock UI. Purchases, rewarded-video grants and
 * engine upgrades all read and write the UserCash preference and copy it into cashText. Selecting
 * an owned bus stores SelectedBus, then uses Invoke to delay an interstitial and the level load.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class BusSelectionScriptNew : MonoBehaviour {
    public Text cashText;
    public GameObject MainMenu;
    public GameObject BusSelection;
    public GameObject BuyButton;
    public GameObject Locked;
    
    public Transform P1;
    public Transform P2;
    public Transform P3;
    public Transform P4;
    public Transform P5;
    public Transform P6;

    /// <summary>
    /// One label per bus, indexed by currentBus minus 1, so it needs at least six entries; Update
    /// switches on the current one.
    /// </summary>
    public GameObject[] texts;

    public GameObject cmra;

    /// <summary>
    /// Counts ready rewarded-video plays in VideoButtonClicked1; it is shared across buses and is
    /// not reset while this component lives.
    /// </summary>
    int ButtonClick;
    public Text NoOfButtonClick;
    public GameObject videoButtonForBus;

    /// <summary>
    /// Prices for buses 2 to 6, so index 0 is bus 2; bus 1 has no entry and needs no purchase.
    /// </summary>
    public int[] busPrices;
    public Text BusPriceText;

    public GameObject BuyDialog;
    public GameObject NotEnoughCashDialog;

    public GameObject leftButton;
    public GameObject rightButton;

    public GameObject VideoButton;

    public GameObject Bus5;
    public GameObject Bus6;
    public GameObject Bus7;
    public GameObject Bus8;
    public GameObject Bus9;
    public GameObject Bus10;

    /// <summary>
    /// Showroom position from 1 to 6.
    /// </summary>
    private int currentBus;

    public GameObject unlockAll;
    public float speedFactor = 2f;
    void Awake()
    {
        // Writes a fixed balance into UserCash each time this component wakes, replacing whatever
        // was stored.
        PlayerPrefs.SetInt("UserCash", 5000000);
    }

    void Start()
    {
        NoOfButtonClick.text = "3";

        currentBus = 1;
        // Resetting timeScale lets the Lerp in Update and the Invoke delays in SelectButtonClicked
        // advance even if an earlier scene left time paused.
        Time.timeScale = 1f;
        // Starts on bus 1, whose model is Bus5.
        HideAllBuses();
        Bus5.SetActive(true);
        cashText.text = " " + PlayerPrefs.GetInt("UserCash");
    }


    /// <summary>
    /// Sets the ownership flags for buses 2 to 6 and the engine flags for cars 2 to 6, then
    /// refreshes the lock UI for the bus on screen and hides the unlock-all control.
    /// </summary>
    public void UnlockAllEverything()
    {
        PlayerPrefs.SetInt("Bus2Status", 1);
        PlayerPrefs.SetInt("Bus3Status", 1);
        PlayerPrefs.SetInt("Bus4Status", 1);
        PlayerPrefs.SetInt("Bus5Status", 1);
        PlayerPrefs.SetInt("Bus6Status", 1);

        PlayerPrefs.SetInt("Car2EngineStatus", 1);
        PlayerPrefs.SetInt("Car3EngineStatus", 1);
        PlayerPrefs.SetInt("Car4EngineStatus", 1);
        PlayerPrefs.SetInt("Car5EngineStatus", 1);
        PlayerPrefs.SetInt("Car6EngineStatus", 1);

        BusStatus(currentBus);
        if (unlockAll)
        {
            unlockAll.SetActive(false);
        }
        else if (unlockAll != null)
        {
            GameObject.Find("unlockall").SetActive(false);
        }
    }
    void Update()
    {
        // Arrow visibility is reapplied every frame, so at bus 1 the left arrow and at bus 6 the
        // right arrow stay hidden, and any other SetActive on them lasts only until the next
        // frame.
        if (currentBus == 1)
        {
            leftButton.SetActive(false);
        }
        else
        {
            leftButton.SetActive(true);
        }

        if (currentBus == 6)
        {
            rightButton.SetActive(false);
        }
        else
        {
            rightButton.SetActive(true);
        }

        // The video button shows only while an ad is ready.
        if (Advertisement.IsReady())
        {
            VideoButton.SetActive(true);
        }
        else
        {
            VideoButton.SetActive(false);
        }

        // Moves the camera a fraction of the remaining distance each frame. With speedFactor 2 at
        // 60 frames per second the factor is about 0.033, so it closes roughly 3.3% of the gap per
        // frame and slows as it nears the point. The rotation jumps straight to the point's local
        // rotation.
        if (currentBus == 1)
        {
            cmra.transform.position = Vector3.Lerp(cmra.transform.position, P1.position, speedFactor * Time.deltaTime);

            cmra.transform.rotation = P1.localRotation;
            texts[currentBus - 1].SetActive(true);
        }

        else if (currentBus == 2)
        {
            cmra.transform.position = Vector3.Lerp(cmra.transform.position, P2.position, speedFactor * Time.deltaTime);
            cmra.transform.rotation = P2.localRotation;
            texts[currentBus - 1].SetActive(true);
        }

        else if (currentBus == 3)
        {
            cmra.transform.position = Vector3.Lerp(cmra.transform.position, P3.position, speedFactor * Time.deltaTime);
            cmra.transform.rotation = P3.localRotation;
            texts[currentBus - 1].SetActive(true);
        }

        else if (currentBus == 4)
        {
            cmra.transform.position = Vector3.Lerp(cmra.transform.position, P4.position, speedFactor * Time.deltaTime);
            cmra.transform.rotation = P4.localRotation;
            texts[currentBus - 1].SetActive(true);
        }

        else if (currentBus == 5)
        {
            cmra.transform.position = Vector3.Lerp(cmra.transform.position, P5.position, speedFactor * Time.deltaTime);
            cmra.transform.rotation = P5.localRotation;
            texts[currentBus - 1].SetActive(true);
        }

        else if (currentBus == 6)
        {
            cmra.transform.position = Vector3.Lerp(cmra.transform.position, P6.position, speedFactor * Time.deltaTime);
            cmra.transform.rotation = P6.localRotation;
            texts[currentBus - 1].SetActive(true);
        }
    }

    /// <summary>
    /// Shows an ad if one is ready, sets the MUSIC object's volume to half and returns to the
    /// MainMenu scene.
    /// </summary>
    public void BackButtonClicked()
    {
        PlayClickSound();
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        GameObject.Find("MUSIC").GetComponent<AudioSource>().volume = 0.5f;
        Application.LoadLevel("MainMenu");
    }

    /// <summary>
    /// The model shown for bus n is the Bus field numbered n plus 4. The model is chosen from the
    /// position before the step, so going from bus 3 to bus 2 activates Bus6. From bus 1 the index
    /// wraps to 6.
    /// </summary>
    public void LeftButtonClicked()
    {
        PlayClickSound();
        if (currentBus == 1)
        {
        }
        if (currentBus == 2)
        {
            HideAllBuses();
            Bus5.SetActive(true);
        }
        else if (currentBus == 3)
        {
            HideAllBuses();
            Bus6.SetActive(true);
        }
        else if (currentBus == 4)
        {
            HideAllBuses();
            Bus7.SetActive(true);
        }
        else if (currentBus == 5)
        {
            HideAllBuses();
            Bus8.SetActive(true);
        }
        else if (currentBus == 6)
        {
            HideAllBuses();
            Bus9.SetActive(true);

        }
        if (currentBus == 1)
        {
            currentBus = 6;
        }
        else
        {
            currentBus--;
        }

        BusStatus(currentBus);
    }

    /// <summary>
    /// Deactivates the texts entries and the Bus models.
    /// </summary>
    void HideAllBuses()
    {
        foreach (GameObject go in texts)
        {
            go.SetActive(false);
        }
        foreach (GameObject bus in new[] { Bus5, Bus6, Bus7, Bus8, Bus9, Bus10 })
        {
            bus.SetActive(false);
        }
    }

    /// <summary>
    /// Uses the same mapping as LeftButtonClicked: from bus 5 it shows Bus10 for bus 6, and from
    /// bus 6 the index wraps to 1.
    /// </summary>
    public void RightButtonClicked()
    {
        PlayClickSound();
        if (currentBus == 1)
        {
            HideAllBuses();
            Bus6.SetActive(true);
        }

        else if (currentBus == 2)
        {
            HideAllBuses();
            Bus7.SetActive(true);
        }

        else if (currentBus == 3)
        {
            HideAllBuses();
            Bus8.SetActive(true);
        }

        else if (currentBus == 4)
        {
            HideAllBuses();
            Bus9.SetActive(true);
        }

        else if (currentBus == 5)
        {
            HideAllBuses();
            Bus10.SetActive(true);
        }

        else if (currentBus == 6)
        {
        }

        if (currentBus == 6)
        {
            currentBus = 1;
        }
        else
        {
            currentBus++;
        }

        BusStatus(currentBus);
    }

    void Cheat()
    {
        
        for (int i = 1; i <= 6; i++)
        {
            PlayerPrefs.SetInt("Bus" + i + "Status", 1);
        }
        
    }

    /// <summary>
    /// Refreshes the lock, buy button and price for busNumber. A flag of 0, which is also the
    /// default for an unset key, shows the lock and the price from busPrices[busNumber - 2]; for
    /// example, bus 4 reads index 2 and adds an Xps suffix. A flag of 1 hides them, and any other
    /// stored value leaves the UI unchanged.
    /// </summary>
    void BusStatus(int busNumber)
    {
        if (busNumber != 1)
        {
            int result = PlayerPrefs.GetInt("Bus" + busNumber + "Status");
            if (result == 0)
            {
                Locked.SetActive(true);
                BuyButton.SetActive(true);

                BusPriceText.text = busPrices[busNumber - 2] + "Xps";
            }
            else if (result == 1)
            {
                int engineStatusCar = PlayerPrefs.GetInt("Car" + currentBus + "EngineStatus");
                HideLockAndResetPriceAfterInApp();
            }

        }
        else if (busNumber == 1)
        {
            HideLockAndResetPriceAfterInApp();
        }
    }

    /// <summary>
    /// Expects currentBus to be 2 or more, because it indexes busPrices by currentBus minus 2.
    /// Either outcome opens a dialog and hides the lock, buy button and arrows.
    /// </summary>
    public void BuyButtonClicked()
    {
        PlayClickSound();
        int userCash = PlayerPrefs.GetInt("UserCash");
        if (userCash >= busPrices[currentBus - 2])
        {
            BuyDialog.SetActive(true);
            HideLockedButtons();
        }
        else
        {
            NotEnoughCashDialog.SetActive(true);
            HideLockedButtons();
        }
    }

    void HideLockedButtons()
    {
        BuyButton.SetActive(false);
        Locked.SetActive(false);
        leftButton.SetActive(false);
        rightButton.SetActive(false);
    }

    void ShowLockedButtons()
    {
        BuyButton.SetActive(true);
        Locked.SetActive(true);
        leftButton.SetActive(true);
        rightButton.SetActive(true);
    }

    /// <summary>
    /// After closing, BusStatus re-decides lock and buy visibility from the saved flag.
    /// </summary>
    public void OkButtonNotEnoughCash()
    {
        PlayClickSound();
        NotEnoughCashDialog.SetActive(false);
        ShowLockedButtons();
        BusStatus(currentBus);
    }

    /// <summary>
    /// Restores the controls as they were for the still-unowned bus, without calling BusStatus.
    /// </summary>
    public void NoButtonClickedBuyDialog()
    {
        PlayClickSound();
        BuyDialog.SetActive(false);
        ShowLockedButtons();
    }

    /// <summary>
    /// Does not check cash again, since BuyButtonClicked opens this dialog only when the balance
    /// covers the price. For example, a balance of 5000000 and a price of 20000 leaves 4980000
    /// saved and shown. The lock and buy button stay hidden from HideLockedButtons.
    /// </summary>
    public void YesButtonClickedBuyDialog()
    {
        PlayClickSound();
        BuyDialog.SetActive(false);
        leftButton.SetActive(true);
        rightButton.SetActive(true);

        PlayerPrefs.SetInt("Bus" + currentBus + "Status", 1);

        int userCash = PlayerPrefs.GetInt("UserCash");
        userCash -= busPrices[currentBus - 2];
        PlayerPrefs.SetInt("UserCash", userCash);
        cashText.text = userCash + "";
        BusPriceText.text = "";
    }

    /// <summary>
    /// Bus 1 is selectable without a flag. The interstitial fires after 0.5 seconds and the levels
    /// scene loads after 1.0 second of scaled time. A locked bus goes to the purchase flow instead.
    /// </summary>
    public void SelectButtonClicked()
    {
        PlayClickSound();
        int result = PlayerPrefs.GetInt("Bus" + currentBus + "Status");
        if (result == 1 || currentBus == 1)
        {
            PlayerPrefs.SetInt("SelectedBus", currentBus);

            GameObject.Find("Loading").GetComponent<Image>().enabled = true;
            Invoke("AdsCalling", 0.5f);
            Invoke("nextLevelCalling", 1.0f);
        }
        else
        {
            BuyButtonClicked();
        }
    }
    private void nextLevelCalling()
    {
				Application.LoadLevel("levels");
    }

    private void AdsCalling()
    {

        FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
    }

    /// <summary>
    /// Charges a fixed 500 from UserCash and sets the engine flag for the current bus;
    /// DisableParticle turns the particle off after three seconds. A short balance opens the
    /// not-enough-cash dialog without hiding other controls.
    /// </summary>
    public void EngineUpgradeButtonClicked()
    {
        int userCash = PlayerPrefs.GetInt("UserCash");

        print(userCash);
        if (userCash >= 500)
        {

            userCash -= 500;
            cashText.text = userCash.ToString();
            PlayerPrefs.SetInt("UserCash", userCash);
            PlayerPrefs.SetInt("Car" + currentBus + "EngineStatus", 1);
            engineUpgradeParticle.SetActive(true);
            StartCoroutine(DisableParticle());
        } else
        {
            NotEnoughCashDialog.SetActive(true);

        }
    }
    public GameObject EngineUpgradeButton;
    public GameObject engineUpgradeParticle;
    public Text upgradetext;

    IEnumerator DisableParticle()
    {
        yield return new WaitForSeconds(3f);
        engineUpgradeParticle.SetActive(false);
    }

    /// <summary>
    /// Grants 500 before showing the ad, and only when an ad is ready; the click sound plays either
    /// way.
    /// </summary>
    public void VideoButtonClicked()
    {
        if (Advertisement.IsReady())
        {
            int userCash = PlayerPrefs.GetInt("UserCash");
            userCash += 500;
            PlayerPrefs.SetInt("UserCash", userCash);
            cashText.text = userCash + "";
            Advertisement.Show();
        }
        PlayClickSound();
    }

    /// <summary>
    /// Each ready ad increments ButtonClick and counts the label down from 3, and the third one
    /// unlocks the current bus. The count is not kept per bus, so plays on different buses add up,
    /// and plays after the third change nothing.
    /// </summary>
    public void VideoButtonClicked1()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
            ButtonClick++;
        }
        PlayClickSound();
        if (ButtonClick == 1)
        {
            NoOfButtonClick.text = "2";
        }
        else if (ButtonClick == 2)
        {
            NoOfButtonClick.text = "1";
        }
        else if (ButtonClick == 3)
        {
            PlayerPrefs.SetInt("Bus" + currentBus + "Status", 1);
            BusStatus(currentBus);
        }
    }

    void PlayClickSound()
    {
        // A stored Sound value of 0, the default for an unset key, means the click is played.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
        }
        else
        {
        }
    }



    /// <summary>
    /// Hides the lock and buy button and clears the price text, used for an owned bus or bus 1.
    /// </summary>
    void HideLockAndResetPriceAfterInApp()
    {


        if (Locked)
        {
            Locked.SetActive(false);
        }
        else if (Locked != null)
        {
            GameObject.Find("locked").SetActive(false);
        }

        if (BuyButton)
        {
            BuyButton.SetActive(false);
        }
        else if (BuyButton != null)
        {
            GameObject.Find("Buy").SetActive(false);
        }

        if (BusPriceText)
        {
            BusPriceText.text = "";
        }
        else if (BusPriceText != null)
        {
            GameObject.Find("BusPrice").GetComponent<UnityEngine.UI.Text>().text = "";
        }
    }

    /// <summary>
    /// Closes both dialogs without calling ShowLockedButtons.
    /// </summary>
    public void ExitDia()
    {
        BuyDialog.SetActive(false);
        NotEnoughCashDialog.SetActive(false);
    }
}
