using EVP;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.SceneUtils;
using UnityStandardAssets.Utility;
using static GarageScene;

/// <summary>
/// Builds the city scene in code, as the game's scene and prefabs would hold it: the on-foot
/// player, the 14 vehicle spots with their parked vehicles under Players2, the tagged markers and
/// the prefabs that the sit and door buttons spawn.
/// </summary>
public class CityScene
{
    /// <summary>
    /// Tags, Kinds and Prefabs run in parallel: entry i of each belongs to Spot(i+1) and
    /// Parked(i+1), so index 11 is tag Scar, kind 1 (car) and prefab Car S. Build reads all three
    /// up to index 13.
    /// </summary>
    public static readonly string[] Tags = { "CarT", "BicycleT", "BikeT", "CarTT", "BicycleTT", "BikeTT", "CarTTT", "BicycleTTT", "BikeTTT", "CarTTTT", "CarTTTTT", "Scar", "Sb", "Sk" };
    // 1 car, 2 bicycle, 3 motorbike: the index of the vehicle's controls.
    public static readonly int[] Kinds = { 1, 2, 3, 1, 2, 3, 1, 2, 3, 1, 1, 1, 2, 3 };
    public static readonly string[] Prefabs = { "Car Boy01", "Bicycle Boy01", "Motorbike Boy01", "Car Boy02", "Bicycle Boy02", "Motorbike Boy02", "Car Boy03", "Bicycle Boy03", "Motorbike Boy03", "Car Boy04", "Car Boy05", "Car S", "Bicycle S", "Motorbike S" };

    public GameObject player, gate, camera, players2;
    public GameObject[] controls;
    public ControlsShiftScript[] spots = new ControlsShiftScript[14];
    public GameplayScript gameplay;
    public CashGiven cash;
    public ChallengePickLocation pickUp;
    public ChallengLocation challenge;
    public GameObject mapCanvas, enemy, crashPlane, videoButton, skidMark;
    public CameraSwitch cameraSwitch;
    public LevelReset levelReset;
    public PlaceTargetWithMouse target;

    public static GameObject Box(string name, Vector3 position, Vector3 size, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = position;
        go.AddComponent<BoxCollider>().size = size;
        return go;
    }

    static void Marker(string tag, Vector3 position)
    {
        new GameObject(tag) { tag = tag }.transform.position = position;
    }

    // A parked vehicle laid out as DoorButtonClick expects for its kind.
    static GameObject Vehicle(string name, int kind, Vector3 position)
    {
        var go = new GameObject(name);
        go.transform.position = position;
        // A bicycle stays a bare object with no children, wheels or traffic script.
        if (kind == 2) return go;
        // A car's parts hang straight on the vehicle; a motorbike's go under a Body child, which
        // becomes its child 0.
        var body = kind == 1 ? go : Child("Body", go);
        for (int i = 0; i < 5; i++) Child("Part" + i, body);
        for (int i = 1; i <= 2 && kind == 3; i++) Child("Wheel" + i, go);
        // Child indexes decide which objects spin: a car's children 1 to 4 are Part1 to Part4, and
        // a motorbike's children 1 and 2 are Wheel1 and Wheel2, because Body sits at index 0.
        for (int i = 1; i <= (kind == 1 ? 4 : 2); i++) go.transform.GetChild(i).gameObject.AddComponent<RotateWheel>();
        go.AddComponent<SWS.splineMove>();
        if (kind == 1) go.AddComponent<StoppringTraffic>();
        else go.AddComponent<StoppringTraffic1>();
        return go;
    }

    public static GameObject Child(string name, GameObject parent)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go;
    }

    public static CityScene Build()
    {
        SceneManager.LoadScene("levels");
        var city = new CityScene();
        // Tagged Super, the tag that Chase looks up to find the player.
        city.player = Box("Player", new Vector3(-10, 0, 10), Vector3.one, "Super");
        city.gate = Hidden("CarGateButton");
        city.camera = new GameObject("Main Camera") { tag = "MainCamera" };
        city.camera.transform.position = new Vector3(0, 20, -60);
        city.camera.transform.rotation = Quaternion.Euler(90, 0, 0);
        city.camera.AddComponent<Camera>();
        city.camera.AddComponent<SmoothFollow>();
        city.camera.AddComponent<SmoothFollow1>().enabled = false;
        // The index follows Kinds, with 0 for on foot; only PlayerControls starts active.
        city.controls = new[] { new GameObject("PlayerControls"), Hidden("CarControls"), Hidden("BicycleControls"), Hidden("BikeControls") };
        city.players2 = new GameObject("Players2");
        for (int i = 0; i < 14; i++)
        {
            // The vehicle and its spot share one position, 10 units apart per index, so Parked14
            // and Spot14 both sit at x 130.
            var at = new Vector3(10 * i, 0, 0);
            Vehicle("Parked" + (i + 1), Kinds[i], at).transform.SetParent(city.players2.transform);
            // Each spot is a 4×2×4 box tagged for its vehicle. Its ControlsShiftScript is wired to
            // the same gate, camera, control panels and Players2 as every other spot.
            var spot = city.spots[i] = Box("Spot" + (i + 1), at, new Vector3(4, 2, 4), Tags[i]).AddComponent<ControlsShiftScript>();
            (spot.CarGateButton, spot.MainCamra, spot.Controls, spot.Players2) = (city.gate, city.camera, city.controls, city.players2);
        }
        // Marker rows below the vehicles: CAR1 to CAR5 at x 10 to 50 and z −40, and B1 to B3 at z
        // −45.
        for (int i = 1; i <= 5; i++) Marker("CAR" + i, new Vector3(10 * i, 0, -40));
        for (int i = 1; i <= 3; i++) Marker("B" + i, new Vector3(10 * i, 0, -45));
        Marker("Position", new Vector3(0, 0, 25));
        Marker("Position1", new Vector3(10, 0, 25));
        Marker("Position2", new Vector3(20, 0, 25));
        for (int i = 1; i <= 3; i++) Marker("Final" + i, new Vector3(10 * (i - 1), 0, 30));

        Resources.Add("Player car1", new GameObject("Player car1"));
        Resources.Add("Player bike1", new GameObject("Player bike1"));
        for (int i = 0; i < 14; i++)
        {
            var driven = new GameObject(Prefabs[i]);
            if (Kinds[i] == 1) driven.AddComponent<VehicleStandardInput>();
            else if (Kinds[i] == 2) driven.AddComponent<CollisionDetection>();
            else driven.AddComponent<BikeCamera>();
            if (i == 0) CrashCheck(city, driven);
            Resources.Add(Prefabs[i], driven);
        }
        Resources.Add("Gangster", Box("Gangster", Vector3.zero, Vector3.one, "Super"));
        Missions(city);
        Helpers(city);
        return city;
    }

    // The player's first car crashes on the CrashPlane.
    static void CrashCheck(CityScene city, GameObject car)
    {
        // The box lets this car's contact with the CrashPlane box reach its scripts through the
        // trigger messages.
        car.AddComponent<BoxCollider>().size = new Vector3(2, 2, 4);
        car.AddComponent<videoBtnOn>().videoBtn = city.videoButton = Hidden("VideoBtn");
        city.crashPlane = Box("CrashPlane", new Vector3(60, 0, -20), new Vector3(6, 2, 6), "CrashPlane");
    }

    static void Missions(CityScene city)
    {
        var gameplay = city.gameplay = Add<GameplayScript>("GameplayScript");
        (gameplay.GameButtons, gameplay.LevelCompletePanel) = (new GameObject("GameButtons"), Hidden("LevelComplete"));

        var cash = city.cash = Box("CashGiven", new Vector3(0, 0, -20), new Vector3(4, 2, 4)).AddComponent<CashGiven>();
        Child("CashMarker", cash.gameObject);
        (cash.Man, cash.ManCAshBag, cash.GiveCashDialog, cash.GiveCashCamView) = (Hidden("Man"), Hidden("ManCAshBag"), Hidden("GiveCashDialog"), Hidden("GiveCashCamView"));

        city.mapCanvas = new GameObject("MapCanvas");
        for (int i = 0; i < 7; i++) Child("MapMarker" + i, city.mapCanvas);
        city.enemy = new GameObject("Enemy");
        city.enemy.transform.position = new Vector3(40, 0, -30);
        // Chase starts off, so the enemy stays at (40, 0, −30) until something enables it.
        city.enemy.AddComponent<Chase>().enabled = false;

        var challenge = city.challenge = Box("ChallengLocation", new Vector3(40, 0, -20), new Vector3(4, 2, 4)).AddComponent<ChallengLocation>();
        (challenge.MissionKillEnemyDialoge, challenge.ChallengLocationPoint) = (Hidden("MissionKillEnemyDialoge"), Child("ChallengLocationPoint", challenge.gameObject));
        (challenge.enemy, challenge.MapCanvas) = (city.enemy, city.mapCanvas);
        // It stays inactive until needed, so its box takes part in no contacts and its scripts get
        // no Awake or Update yet.
        challenge.gameObject.SetActive(false);

        var pickUp = city.pickUp = Box("ChallengePickLocation", new Vector3(20, 0, -20), new Vector3(4, 2, 4)).AddComponent<ChallengePickLocation>();
        Child("PickMarker", pickUp.gameObject);
        (pickUp.ChallengeLocation, pickUp.Enemy, pickUp.MapCanvas) = (challenge.gameObject, city.enemy, city.mapCanvas);
        (pickUp.ChallengeLoctionCameraView, pickUp.ChallengePickLoctionCameraView) = (Hidden("ChallengeLoctionCameraView"), Hidden("ChallengePickLoctionCameraView"));
        (pickUp.SuitedMan, pickUp.MissionDialog) = (Hidden("SuitedMan"), Hidden("MissionDialog"));
    }

    static void Helpers(CityScene city)
    {
        var skidMark = Add<skidMarksDestroy>("SkidMark").gameObject;
        // skidMarksDestroy works on its mesh child, looked up in Start, so the mark needs this
        // child with a Renderer.
        Child("skidPrefabMesh", skidMark).AddComponent<Renderer>();
        Resources.Add("SkidMark", skidMark);
        // The copy is the live mark kept on the city, and the original stays the prefab. The copy
        // gets Awake and OnEnable now, and Start on the next Step.
        city.skidMark = Object.Instantiate(skidMark);

        city.cameraSwitch = Add<CameraSwitch>("CameraSwitch");
        city.cameraSwitch.objects = new[] { new GameObject("Camera1"), Hidden("Camera2"), Hidden("Camera3") };
        city.cameraSwitch.text = Add<Text>("CameraLabel");

        var menuUI = Add<SceneAndURLLoader>("MenuUI").gameObject;
        Child("PauseMenu", menuUI).AddComponent<PauseMenu>();
        Resources.Add("MenuUI", menuUI);
        Add<MenuSceneLoader>("MenuSceneLoader").menuUI = menuUI;
        city.levelReset = Add<LevelReset>("LevelReset");

        Box("Ground", new Vector3(0, -1.5f, 0), new Vector3(400, 1, 400));
        city.target = Add<PlaceTargetWithMouse>("Target");
    }
}
