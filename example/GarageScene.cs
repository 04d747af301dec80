using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the garage scene in code, as the game's scene would hold it: the _Manager with
/// BusSelectionScriptNew (off until the intro is skipped), the six bus models, their texts and
/// camera points, the dialogs and buttons, and the intro's Skip button.
/// </summary>
public class GarageScene
{
    /// <summary>
    /// These prices are handed to the manager as the same array, not a copy, so a change to Prices
    /// is seen by the manager.
    /// </summary>
    public static readonly int[] Prices = { 2000, 4000, 6000, 8000, 10000 };

    public BusSelectionScriptNew manager;
    public skipButtonScript skip;
    public GameObject intro, camera, buttons, loading;
    public AudioSource click, music;

    /// <summary>
    /// T needs a parameterless constructor because AddComponent makes it with new T().
    /// </summary>
    public static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// The object is made inactive at once, so its scripts get no Awake until it is switched on.
    /// </summary>
    public static GameObject Hidden(string name)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    public static GarageScene Build()
    {
        SceneManager.LoadScene("Garage");
        var scene = new GarageScene();
        var m = scene.manager = Add<BusSelectionScriptNew>("_Manager");
        // The manager is off from the start, so Step calls none of its Start or Update until the
        // host enables it.
        m.enabled = false;
        m.cashText = Add<Text>("Cash");
        m.NoOfButtonClick = Add<Text>("NoOfButtonClick");
        m.BusPriceText = Add<Text>("BusPrice");
        m.upgradetext = Add<Text>("UpgradeText");
        m.MainMenu = new GameObject("MainMenuPanel");
        m.BusSelection = new GameObject("BusSelectionPanel");
        m.BuyButton = Hidden("Buy");
        m.Locked = Hidden("locked");
        var points = new Transform[6];
        for (int i = 0; i < 6; i++)
        {
            // P1 to P6 stand at x 10 to 60, y 2 and z −5, each turned 30 degrees further round y,
            // so P4 faces 90.
            points[i] = new GameObject("P" + (i + 1)).transform;
            points[i].position = new Vector3(10 * (i + 1), 2, -5);
            points[i].rotation = Quaternion.Euler(10, 30 * i, 0);
        }
        (m.P1, m.P2, m.P3, m.P4, m.P5, m.P6) = (points[0], points[1], points[2], points[3], points[4], points[5]);
        m.texts = new GameObject[6];
        for (int i = 0; i < 6; i++) m.texts[i] = Hidden("BusText" + (i + 1));
        m.cmra = scene.camera = new GameObject("Main Camera");
        m.videoButtonForBus = new GameObject("VideoButtonForBus");
        m.busPrices = Prices;
        m.BuyDialog = Hidden("BuyDialog");
        m.NotEnoughCashDialog = Hidden("NotEnoughCashDialog");
        m.leftButton = new GameObject("Left");
        m.rightButton = new GameObject("Right");
        m.VideoButton = Hidden("VideoButton");
        var buses = new GameObject[6];
        // Names start at 5: buses[0] is Bus5 and buses[5] is Bus10.
        for (int i = 0; i < 6; i++) buses[i] = Hidden("Bus" + (i + 5));
        (m.Bus5, m.Bus6, m.Bus7, m.Bus8, m.Bus9, m.Bus10) = (buses[0], buses[1], buses[2], buses[3], buses[4], buses[5]);
        m.unlockAll = new GameObject("unlockall");
        m.EngineUpgradeButton = new GameObject("EngineUpgrade");
        m.engineUpgradeParticle = Hidden("EngineUpgradeParticle");

        scene.click = Add<AudioSource>("buttonclick");
        scene.music = Add<AudioSource>("MUSIC");
        scene.loading = new GameObject("Loading");
        scene.loading.AddComponent<Image>().enabled = false;
        Add<GoogleMobileAdsDemoScript>("Ads");
        scene.intro = new GameObject("Skip");
        scene.skip = Add<skipButtonScript>("SkipButton");
        scene.skip.maincmra = scene.camera;
        scene.skip.Button = scene.buttons = new GameObject("Buttons");
        return scene;
    }
}
