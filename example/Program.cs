using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Does the host's part: builds the scenes, steps frames, moves the player, presses buttons and
/// prints what comes of each step.
/// </summary>
public static class Program
{
    static void Step(float seconds = 0.1f) => Engine.Step(seconds);

    static void Say(string what) => Console.WriteLine("> " + what);

    public static void Main()
    {
        var garage = GarageScene.Build();
        var m = garage.manager;
        Step();
        Say($"intro: camera shown {garage.camera.activeSelf}, buttons shown {garage.buttons.activeSelf}");
        garage.skip.skipButton();
        Step();
        Say($"garage open: bus {Shown(m)}, cash {m.cashText.text.Trim()}, ads left {m.NoOfButtonClick.text}, Skip shown {garage.intro.activeSelf}");
        m.RightButtonClicked();
        Step();
        Say($"right: bus {Shown(m)} (Bus6 shown {m.Bus6.activeSelf}), locked {m.Locked.activeSelf}, price {m.BusPriceText.text}");
        m.BuyButtonClicked();
        Say($"buy: dialog shown {m.BuyDialog.activeSelf}");
        m.YesButtonClickedBuyDialog();
        Say($"yes: cash {m.cashText.text}, Bus2Status {PlayerPrefs.GetInt("Bus2Status")}");
        m.SelectButtonClicked();
        Say($"play: SelectedBus {PlayerPrefs.GetInt("SelectedBus")}, loading shown {garage.loading.GetComponent<UnityEngine.UI.Image>().enabled}");
        for (int i = 0; i < 11; i++) Step();
        Say($"after 1.1 s: scene {SceneManager.GetActiveScene().name}");

        var city = CityScene.Build();
        Step();
        foreach (int vehicle in new[] { 1, 2, 3 }) Ride(city, vehicle);
    }

    static int Shown(BusSelectionScriptNew m) => Array.FindIndex(m.texts, t => t.activeSelf) + 1;

    // Walks the on-foot player into the spot of vehicle n, sits, then gets out by the door.
    static void Ride(CityScene city, int n)
    {
        var spot = city.spots[n - 1];
        GameObject.FindGameObjectWithTag("Super").transform.position = spot.transform.position;
        Step();
        Say($"walk to {spot.gameObject.tag}: sit button {city.gate.activeSelf}, vehicle {ControlsShiftScript.vehicleno}");
        city.spots[0].SittingButtonClick();
        Step();
        var parked = city.players2.transform.GetChild(n - 1).gameObject;
        var driven = GameObject.Find(CityScene.Prefabs[n - 1] + "(Clone)");
        Say($"sit: controls {Array.FindIndex(city.controls, c => c.activeSelf)}, on foot {GameObject.FindGameObjectWithTag("Super") != null}, " +
            $"parked shown {parked.activeSelf}, driving {driven?.name} at {driven?.transform.position}");
        city.spots[0].DoorButtonClick();
        Step();
        var gangster = GameObject.FindGameObjectWithTag("Super");
        Say($"door: controls {Array.FindIndex(city.controls, c => c.activeSelf)}, {gangster.name} at {gangster.transform.position}, " +
            $"driven copy gone {driven == null}, parked at {parked.transform.position}, path running {parked.GetComponent<SWS.splineMove>()?.enabled}");
    }
}
