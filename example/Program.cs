/*
 * Runs a scripted walkthrough of the game and prints the state after each step. It starts in the
 * garage, where it skips the intro, moves to the next bus, buys it, selects it and waits for the
 * next scene. It then builds the city, rides vehicles 1 to 3, plays the missions and exercises the
 * helper scripts. All timing goes through Step, which advances the engine by 0.1 s, so every wait
 * below is a whole number of steps.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Does the host's part: builds the scenes, steps frames, moves the player, presses buttons and
/// prints what comes of each step.
/// </summary>
public static class Program
{
    /// <summary>
    /// Every delay in this file is built from these 0.1 s steps.
    /// </summary>
    static void Step(float seconds = 0.1f) => Engine.Step(seconds);

    static void Say(string what) => Console.WriteLine("> " + what);

    public static void Main()
    {
        // The returned holder gives direct access to the garage's manager, camera, button panel,
        // intro and loading objects.
        var garage = GarageScene.Build();
        var m = garage.manager;
        Step();
        Say($"intro: camera shown {garage.camera.activeSelf}, buttons shown {garage.buttons.activeSelf}");
        // Skipping the intro makes the garage controls readable; the next print checks that the
        // intro object has gone.
        garage.skip.skipButton();
        Step();
        Say($"garage open: bus {Shown(m)}, cash {m.cashText.text.Trim()}, ads left {m.NoOfButtonClick.text}, Skip shown {garage.intro.activeSelf}");
        m.RightButtonClicked();
        Step();
        Say($"right: bus {Shown(m)} (Bus6 shown {m.Bus6.activeSelf}), locked {m.Locked.activeSelf}, price {m.BusPriceText.text}");
        // Buying takes two calls. The first opens the dialog and the Yes handler confirms it, and
        // the result shows up in PlayerPrefs as Bus2Status.
        m.BuyButtonClicked();
        Say($"buy: dialog shown {m.BuyDialog.activeSelf}");
        m.YesButtonClickedBuyDialog();
        Say($"yes: cash {m.cashText.text}, Bus2Status {PlayerPrefs.GetInt("Bus2Status")}");
        // Selecting records SelectedBus in PlayerPrefs and enables the loading image.
        m.SelectButtonClicked();
        Say($"play: SelectedBus {PlayerPrefs.GetInt("SelectedBus")}, loading shown {garage.loading.GetComponent<UnityEngine.UI.Image>().enabled}");
        // Eleven 0.1 s steps make the 1.1 s named in the print, given before the active scene is
        // read.
        for (int i = 0; i < 11; i++) Step();
        Say($"after 1.1 s: scene {SceneManager.GetActiveScene().name}");

        // The city is built fresh here. Helpers loads MainMenu and rebuilds the city, so it has to
        // run last.
        var city = CityScene.Build();
        Step();
        foreach (int vehicle in new[] { 1, 2, 3 }) Ride(city, vehicle);
        Missions(city);
        Helpers(city);
    }

    /// <summary>
    /// This moves the player by teleporting, not walking. It needs an object tagged "Super" (the
    /// on-foot player) and gives one step so trigger scripts react.
    /// </summary>
    static void WalkTo(Component place)
    {
        GameObject.FindGameObjectWithTag("Super").transform.position = place.transform.position;
        Step();
    }

    static void Wait(float seconds)
    {
        // Seconds become Round(seconds × 10) steps, so 1.5 gives 15 and 2.4 gives 24.
        for (int i = 0; i < System.Math.Round(seconds * 10); i++) Step();
    }

    static void Missions(CityScene city)
    {
        WalkTo(city.cash);
        Wait(1.5f);
        Say($"cash handover, 1.5 s: man shown {city.cash.Man.activeSelf}, dialog shown {city.cash.GiveCashDialog.activeSelf}");
        city.cash.OkButton();
        // In the tests the level-complete panel appears on the 25th step after OK, so the prints
        // at 2.4 s and 2.5 s fall on either side of that moment.
        Wait(2.4f);
        Say($"OK, 2.4 s later: cash bag shown {city.cash.ManCAshBag.activeSelf}, level complete {city.gameplay.LevelCompletePanel.activeSelf}");
        Wait(0.1f);
        Say($"2.5 s: level complete {city.gameplay.LevelCompletePanel.activeSelf}, game buttons shown {city.gameplay.GameButtons.activeSelf}");

        Say($"map markers {city.mapCanvas.transform.childCount}, enemy shown {city.enemy.activeSelf}");
        WalkTo(city.pickUp);
        Say($"challenge pick-up: suited man shown {city.pickUp.SuitedMan.activeSelf}, dialog shown {city.pickUp.MissionDialog.activeSelf}, map markers {city.mapCanvas.transform.childCount}");
        // The enemy appears 15 steps after OK and is hidden 15 steps later, so the prints at 1.5 s
        // and 3 s catch both changes.
        city.pickUp.okButton();
        Wait(1.5f);
        Say($"OK, 1.5 s: challenge location shown {city.challenge.gameObject.activeSelf}, enemy shown {city.enemy.activeSelf}");
        Wait(1.5f);
        Say($"3 s: enemy shown {city.enemy.activeSelf}, cut-scene camera shown {city.pickUp.ChallengeLoctionCameraView.activeSelf}");

        WalkTo(city.challenge);
        Say($"challenge location: dialog shown {city.challenge.MissionKillEnemyDialoge.activeSelf}, map markers {city.mapCanvas.transform.childCount}");
        city.challenge.okButton();
        // The challenge position is where WalkTo placed the player, so a shrinking distance means
        // the enemy is closing in.
        float before = Vector3.Distance(city.enemy.transform.position, city.challenge.transform.position);
        Wait(1f);
        Say($"OK, 1 s: enemy distance to the player {before} -> {Vector3.Distance(city.enemy.transform.position, city.challenge.transform.position)}");
    }

    static void Helpers(CityScene city)
    {
        // The mesh is found by child name before waiting, so its alpha can still be read as it
        // fades.
        var mesh = city.skidMark.transform.Find("skidPrefabMesh").GetComponent<Renderer>();
        Wait(1f);
        Say($"skid mark fading: alpha {mesh.material.color.a}");
        Wait(30f);
        // The comparison uses Unity's equality for destroyed objects, so it is true once the mark
        // has destroyed itself.
        Say($"30 s later: skid mark gone {city.skidMark == null}");

        Say($"camera switch: {city.cameraSwitch.text.text}");
        city.cameraSwitch.NextCamera();
        Say($"next camera: {city.cameraSwitch.text.text}, Camera1 shown {city.cameraSwitch.objects[0].activeSelf}");

        Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        Input.PressMouseButton(0);
        Step();
        Say($"click at the screen centre: target at {city.target.transform.position}");

        // SittingButtonClick is called on spots[0] but acts on the vehicle whose spot the player
        // entered. The driven clone is then dropped onto the crash plane.
        WalkTo(city.spots[0]);
        city.spots[0].SittingButtonClick();
        Step();
        GameObject.Find("Car Boy01(Clone)").transform.position = city.crashPlane.transform.position;
        Step();
        Say($"crash: game buttons shown {city.gameplay.GameButtons.activeSelf}, time scale {Time.timeScale}, video button shown {city.videoButton.activeSelf}");

        // SceneLoad also sets the time scale back to 1, which the crash had set to 0.
        var menu = UnityEngine.Object.FindObjectOfType<SceneAndURLLoader>();
        menu.LoadURL("https://example.com/more-games");
        menu.SceneLoad("MainMenu");
        Say($"menu: scene {SceneManager.GetActiveScene().name}, time scale {Time.timeScale}");

        // The city is rebuilt because loading MainMenu removed it. The reset then reloads the
        // first loaded scene, destroying the new player.
        city = CityScene.Build();
        Step();
        city.levelReset.OnPointerClick(new UnityEngine.EventSystems.PointerEventData());
        Say($"level reset: scene {SceneManager.GetActiveScene().path}, old objects gone {city.player == null}");
    }

    /// <summary>
    /// FindIndex returns -1 when no text is shown, so 0 means no bus; otherwise the result is the
    /// 1-based bus number.
    /// </summary>
    static int Shown(BusSelectionScriptNew m) => Array.FindIndex(m.texts, t => t.activeSelf) + 1;

    // Walks the on-foot player into the spot of vehicle n, sits, then gets out by the door.
    static void Ride(CityScene city, int n)
    {
        // Spots are indexed from 0 while vehicle numbers start at 1.
        var spot = city.spots[n - 1];
        WalkTo(spot);
        Say($"walk to {spot.gameObject.tag}: sit button {city.gate.activeSelf}, vehicle {ControlsShiftScript.vehicleno}");
        city.spots[0].SittingButtonClick();
        Step();
        // The parked vehicle is child n−1 of players2. The driven copy is found by its prefab name
        // plus "(Clone)", which Unity gives to instantiated objects.
        var parked = city.players2.transform.GetChild(n - 1).gameObject;
        var driven = GameObject.Find(CityScene.Prefabs[n - 1] + "(Clone)");
        Say($"sit: controls {Array.FindIndex(city.controls, c => c.activeSelf)}, on foot {GameObject.FindGameObjectWithTag("Super") != null}, " +
            $"parked shown {parked.activeSelf}, driving {driven?.name} at {driven?.transform.position}");
        city.spots[0].DoorButtonClick();
        Step();
        // After the door the on-foot player is a new object tagged "Super". The null-conditional
        // on splineMove keeps the print working when that component is absent.
        var gangster = GameObject.FindGameObjectWithTag("Super");
        Say($"door: controls {Array.FindIndex(city.controls, c => c.activeSelf)}, {gangster.name} at {gangster.transform.position}, " +
            $"driven copy gone {driven == null}, parked at {parked.transform.position}, path running {parked.GetComponent<SWS.splineMove>()?.enabled}");
    }
}
