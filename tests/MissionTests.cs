/*
 * Checks the city missions and helper scripts against a scene rebuilt for each test by the
 * CityTests base, using its city, Walk, Wait and OnFoot. Parallel runs are turned off because the
 * tests share the active scene, Time.timeScale, Input and static script state. Wait takes step
 * counts: 15 here matches the 1.5 s the walkthrough waits.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MissionTests : CityTests
{
    /// <summary>
    /// The count starts at 7, as the stranger test shows. Arriving at a mission point removes one
    /// marker.
    /// </summary>
    int MapMarkers => city.mapCanvas.transform.childCount;

    /// <summary>
    /// Arrival shows the man and his camera at once. The dialog opens on step 15 and hides child 0.
    /// OK shows the bag and closes the dialog, the camera is off by step 10, and the level
    /// completes exactly on step 25 rather than 24.
    /// </summary>
    [Fact]
    public void TheCashHandoverCompletesTheLevelTwoAndAHalfSecondsAfterOk()
    {
        var cash = city.cash;
        Walk(cash.transform.position);
        Assert.True(cash.Man.activeSelf && cash.GiveCashCamView.activeSelf);
        Assert.False(cash.GiveCashDialog.activeSelf);
        Wait(15);
        Assert.True(cash.GiveCashDialog.activeSelf);
        Assert.False(cash.transform.GetChild(0).gameObject.activeSelf);
        cash.OkButton();
        Assert.True(cash.ManCAshBag.activeSelf);
        Assert.False(cash.GiveCashDialog.activeSelf);
        Wait(10);
        Assert.False(cash.GiveCashCamView.activeSelf);
        Wait(14);
        Assert.False(city.gameplay.LevelCompletePanel.activeSelf);
        Wait(1);
        Assert.True(city.gameplay.LevelCompletePanel.activeSelf);
        Assert.False(city.gameplay.GameButtons.activeSelf);
    }

    /// <summary>
    /// Leaving and coming back leaves 6 markers, so a marker is removed only once. After OK, the
    /// enemy appears on step 15 as the two camera views swap, and everything is hidden by step 30.
    /// </summary>
    [Fact]
    public void TheChallengePickUpShowsItsCutSceneAndTheEnemyOnATimeline()
    {
        var pickUp = city.pickUp;
        Assert.False(city.enemy.activeSelf);
        Walk(pickUp.transform.position);
        Assert.True(pickUp.SuitedMan.activeSelf && pickUp.ChallengePickLoctionCameraView.activeSelf && pickUp.MissionDialog.activeSelf);
        Assert.Equal(6, MapMarkers);
        Walk(Vector3.zero);
        Walk(pickUp.transform.position);
        Assert.Equal(6, MapMarkers);

        pickUp.okButton();
        Assert.True(city.challenge.gameObject.activeSelf);
        Assert.False(pickUp.MissionDialog.activeSelf);
        Wait(14);
        Assert.False(city.enemy.activeSelf);
        Wait(1);
        Assert.True(city.enemy.activeSelf && pickUp.ChallengeLoctionCameraView.activeSelf);
        Assert.False(pickUp.ChallengePickLoctionCameraView.activeSelf);
        Wait(15);
        Assert.False(city.enemy.activeSelf || pickUp.ChallengeLoctionCameraView.activeSelf || pickUp.SuitedMan.activeSelf);
    }

    /// <summary>
    /// Running the pick-up sequence for 30 steps first makes sure its cut scene has ended. After
    /// OK, the enemy must be more than 2 units closer within 10 steps.
    /// </summary>
    [Fact]
    public void TheKillEnemyChallengeSendsTheEnemyAfterThePlayer()
    {
        city.pickUp.okButton();
        Wait(30);
        var challenge = city.challenge;
        Walk(challenge.transform.position);
        Assert.True(challenge.MissionKillEnemyDialoge.activeSelf);
        Assert.Equal(6, MapMarkers);
        Walk(Vector3.zero);
        Walk(challenge.transform.position);
        Assert.Equal(6, MapMarkers);

        challenge.okButton();
        Assert.True(city.enemy.activeSelf);
        Assert.False(challenge.MissionKillEnemyDialoge.activeSelf || challenge.ChallengLocationPoint.activeSelf);
        float before = Vector3.Distance(city.enemy.transform.position, OnFoot.transform.position);
        Wait(10);
        Assert.True(Vector3.Distance(city.enemy.transform.position, OnFoot.transform.position) < before - 2);
    }

    /// <summary>
    /// A plain box is used instead of the player, and no mission starts, so the triggers respond
    /// only to the player. The marker count stays at 7.
    /// </summary>
    [Fact]
    public void OnlyThePlayerStartsAMission()
    {
        city.challenge.gameObject.SetActive(true);
        var stranger = CityScene.Box("Stranger", Vector3.zero, Vector3.one);
        foreach (var place in new Component[] { city.cash, city.pickUp, city.challenge })
        {
            stranger.transform.position = place.transform.position;
            Engine.Step(0.1f);
        }
        Assert.False(city.cash.Man.activeSelf || city.pickUp.MissionDialog.activeSelf || city.challenge.MissionKillEnemyDialoge.activeSelf);
        Assert.Equal(7, MapMarkers);
    }

    /// <summary>
    /// Each step lowers alpha by alphaFade, and a step at time scale 0 changes nothing. Only 0.1 s
    /// plus (10 × destoryThisTime − 2) × 0.1 s has passed, so the mark is still alive; with a value
    /// of 3 that is 2.9 s, and one more step destroys both objects.
    /// </summary>
    [Fact]
    public void ASkidMarkFadesEachPhysicsStepAndIsGoneAfterItsTime()
    {
        var script = city.skidMark.GetComponent<skidMarksDestroy>();
        var mesh = city.skidMark.transform.GetChild(0).gameObject;
        float alpha = mesh.GetComponent<Renderer>().material.color.a;
        Engine.Step(0.1f);
        Assert.Equal(alpha - script.alphaFade, mesh.GetComponent<Renderer>().material.color.a, 4);
        Time.timeScale = 0f;
        Engine.Step(0.1f);
        Assert.Equal(alpha - script.alphaFade, mesh.GetComponent<Renderer>().material.color.a, 4);
        Time.timeScale = 1f;
        Wait(10 * script.destoryThisTime - 2);
        Assert.True(city.skidMark);
        Engine.Step(0.1f);
        Assert.False(city.skidMark);
        Assert.False(mesh);
    }

    /// <summary>
    /// Starting from Camera1, three presses visit indices 1, 2 and then wrap back to 0. The label
    /// always names the one active camera.
    /// </summary>
    [Fact]
    public void TheCameraSwitchCyclesWithExactlyOneCameraActive()
    {
        var cameras = city.cameraSwitch.objects;
        Assert.Equal("Camera1", city.cameraSwitch.text.text);
        foreach (int expected in new[] { 1, 2, 0 })
        {
            city.cameraSwitch.NextCamera();
            Assert.Equal(cameras[expected].name, city.cameraSwitch.text.text);
            Assert.Single(cameras, c => c.activeSelf);
            Assert.True(cameras[expected].activeSelf);
        }
    }

    /// <summary>
    /// Renaming the spawned menu shows that no second "MenuUI(Clone)" appears within 3 steps.
    /// SceneLoad hides the pause child, restores the time scale and loads MainMenu, which removes
    /// the city.
    /// </summary>
    [Fact]
    public void TheMenuIsSpawnedOnceAndSceneLoadClosesItAndLoads()
    {
        var menu = GameObject.Find("MenuUI(Clone)");
        menu.name = "Menu";
        Wait(3);
        Assert.Null(GameObject.Find("MenuUI(Clone)"));
        var pause = menu.transform.GetChild(0).gameObject;
        var loader = menu.GetComponent<SceneAndURLLoader>();
        Assert.Contains("Open URL: https://example.com", GarageTests.Printed(() => loader.LoadURL("https://example.com")));
        Time.timeScale = 0f;
        loader.SceneLoad("MainMenu");
        Assert.False(pause.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.False(city.player);
    }

    [Fact]
    public void LevelResetReloadsTheFirstLoadedScene()
    {
        city.levelReset.OnPointerClick(new PointerEventData());
        Assert.Equal("levels", SceneManager.GetActiveScene().name);
        Assert.Equal("Assets/Scenes/levels.unity", SceneManager.GetActiveScene().path);
        Assert.False(city.player);
    }

    /// <summary>
    /// SetTarget is private, so the target script must call it by name. The test reads target to
    /// confirm that the call happened.
    /// </summary>
    public class Receiver : MonoBehaviour
    {
        public Transform target;
        void SetTarget(Transform t) => target = t;
    }

    /// <summary>
    /// Moving the mouse without a press leaves the target at the origin. A centre click puts it at
    /// (0, 0.5, −60) and notifies the receiver. A right-edge click keeps y at 0.5 and lands beyond
    /// x = 10.
    /// </summary>
    [Fact]
    public void AClickPlacesTheTargetOffTheSurfaceHitAndTellsItsReceiver()
    {
        var receiver = GarageScene.Add<Receiver>("Receiver");
        city.target.setTargetOn = receiver.gameObject;
        Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        Engine.Step(0.1f);
        Assert.Equal(Vector3.zero, city.target.transform.position);
        Input.PressMouseButton(0);
        Engine.Step(0.1f);
        Assert.Equal(new Vector3(0, 0.5f, -60), city.target.transform.position);
        Assert.Same(city.target.transform, receiver.target);

        Input.mousePosition = new Vector3(Screen.width, Screen.height / 2, 0);
        Input.PressMouseButton(0);
        Engine.Step(0.1f);
        Assert.Equal(0.5f, city.target.transform.position.y, 4);
        Assert.True(city.target.transform.position.x > 10);
    }
}
