/*
 * Checks entering, driving and leaving each of the 14 vehicles in a freshly built city.
 * CityScene.Kinds sorts each vehicle into kind 1 to 3. The kind decides which control set is
 * shown, whether SmoothFollow1 takes over the camera, and which tagged points the player and the
 * parked vehicle return to. Static fields on ControlsShiftScript carry the chosen vehicle between
 * spot triggers and button handlers.
 */
using System.Linq;
using EVP;
using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;

public class VehicleTests : CityTests
{
    /// <summary>
    /// Vehicle n is child n−1 of players2.
    /// </summary>
    GameObject Parked(int n) => city.players2.transform.GetChild(n - 1).gameObject;
    /// <summary>
    /// The result is 0 on foot and the vehicle's kind while driving.
    /// </summary>
    int ControlsShown => System.Array.FindIndex(city.controls, c => c.activeSelf);

    /// <summary>
    /// The click always goes to spots[0] because the handler uses the vehicle number set on
    /// entering spot n; vehiclenoMap then equals n.
    /// </summary>
    void Sit(int n)
    {
        Walk(city.spots[n - 1].transform.position);
        city.spots[0].SittingButtonClick();
        Engine.Step(0.1f);
    }

    void Door()
    {
        city.spots[0].DoorButtonClick();
        Engine.Step(0.1f);
    }

    static Vector3 At(string tag) => GameObject.FindGameObjectWithTag(tag).transform.position;

    /// <summary>
    /// Each spot shows the gate and sets vehicleno to its number. The point (−10, 0, 10) lies
    /// outside every spot, and leaving resets vehicleno to 0.
    /// </summary>
    [Fact]
    public void EnteringASpotPromptsForItsVehicleAndLeavingClearsIt()
    {
        for (int n = 1; n <= 14; n++)
        {
            Walk(city.spots[n - 1].transform.position);
            Assert.True(city.gate.activeSelf);
            Assert.Equal(n, ControlsShiftScript.vehicleno);
            Walk(new Vector3(-10, 0, 10));
            Assert.False(city.gate.activeSelf);
            Assert.Equal(0, ControlsShiftScript.vehicleno);
        }
    }

    /// <summary>
    /// Sitting destroys the on-foot player and hides the parked car. It spawns the driven copy at
    /// the parked car's position and an extra car at the CAR1 point, and switches the camera from
    /// SmoothFollow to SmoothFollow1.
    /// </summary>
    [Fact]
    public void SittingInACarSwapsInItsControlsDrivenCopyAndCamera()
    {
        var player = OnFoot;
        Sit(1);
        Assert.Equal(1, ControlsShown);
        Assert.False(city.gate.activeSelf);
        Assert.False(player);
        Assert.Null(OnFoot);
        Assert.False(Parked(1).activeSelf);
        var driven = Object.FindObjectOfType<VehicleStandardInput>();
        Assert.Equal("Car Boy01(Clone)", driven.gameObject.name);
        Assert.Equal(Parked(1).transform.position, driven.transform.position);
        Assert.Equal(At("CAR1"), GameObject.Find("Player car1(Clone)").transform.position);
        Assert.False(city.camera.GetComponent<SmoothFollow>().enabled);
        Assert.True(city.camera.GetComponent<SmoothFollow1>().enabled);
    }

    /// <summary>
    /// The door destroys the driven copy and spawns Gangster at Position. It shows the parked car
    /// at Final1 with child 0 hidden, wheels 1 to 4 stopped, the spline path off and
    /// StoppringTraffic removed.
    /// </summary>
    [Fact]
    public void TheDoorPutsThePlayerOnFootAndParksTheCarStopped()
    {
        Sit(1);
        var driven = Object.FindObjectOfType<VehicleStandardInput>();
        Door();
        Assert.Equal(0, ControlsShown);
        Assert.Equal("Gangster(Clone)", OnFoot.name);
        Assert.Equal(At("Position"), OnFoot.transform.position);
        Assert.False(driven);
        var car = Parked(1);
        Assert.True(car.activeSelf);
        Assert.Equal(At("Final1"), car.transform.position);
        Assert.False(car.transform.GetChild(0).gameObject.activeSelf);
        Assert.All(Enumerable.Range(1, 4), i => Assert.False(car.transform.GetChild(i).GetComponent<RotateWheel>().enabled));
        Assert.False(car.GetComponent<SWS.splineMove>().enabled);
        Assert.Null(car.GetComponent<StoppringTraffic>());
        Assert.True(city.camera.GetComponent<SmoothFollow>().enabled);
        Assert.False(city.camera.GetComponent<SmoothFollow1>().enabled);
    }

    [Fact]
    public void DestroyPlayerSetsGateClickAndOnTrafficTurnsTheObjectBackOn()
    {
        // GateClick is static and outlives a test, so it is cleared before checking that
        // DestroyPlayer sets it.
        ControlsShiftScript.GateClick = false;
        var spot = city.spots[3];
        spot.DestroyPlayer();
        Assert.True(ControlsShiftScript.GateClick);
        spot.gameObject.SetActive(false);
        spot.OnTraffic();
        Assert.True(spot.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(1)] [InlineData(2)] [InlineData(3)] [InlineData(4)] [InlineData(5)] [InlineData(6)] [InlineData(7)]
    [InlineData(8)] [InlineData(9)] [InlineData(10)] [InlineData(11)] [InlineData(12)] [InlineData(13)] [InlineData(14)]
    public void EveryVehicleIsDrivenAndParkedByItsKind(int n)
    {
        // The kind selects the exit point Position, Position1 or Position2 and the parking point
        // "Final" + kind. For example, kind 2 gives Position1 and Final2.
        int kind = CityScene.Kinds[n - 1];
        var from = Parked(n).transform.position;
        Sit(n);
        Assert.Equal(n, ControlsShiftScript.vehiclenoMap);
        Assert.Equal(kind, ControlsShown);
        Assert.False(Parked(n).activeSelf);
        var driven = GameObject.Find(CityScene.Prefabs[n - 1] + "(Clone)");
        Assert.Equal(from, driven.transform.position);
        Assert.Equal(kind == 1, city.camera.GetComponent<SmoothFollow1>().enabled);
        Door();
        Assert.False(driven);
        Assert.Equal(0, ControlsShown);
        Assert.Equal(At(new[] { "Position", "Position1", "Position2" }[kind - 1]), OnFoot.transform.position);
        Assert.True(Parked(n).activeSelf);
        Assert.Equal(At("Final" + kind), Parked(n).transform.position);
    }

    [Fact]
    public void AParkedMotorbikeHasItsWheelsPathAndTrafficStopped()
    {
        // The bike spawns its extra object at B1. Parked, it stops only two wheels (children 1 and
        // 2) and loses StoppringTraffic1.
        Sit(3);
        Assert.Equal(At("B1"), GameObject.Find("Player bike1(Clone)").transform.position);
        Door();
        var bike = Parked(3).transform;
        Assert.False(bike.GetChild(0).GetChild(4).gameObject.activeSelf);
        Assert.False(bike.GetChild(1).GetComponent<RotateWheel>().enabled || bike.GetChild(2).GetComponent<RotateWheel>().enabled);
        Assert.False(bike.GetComponent<SWS.splineMove>().enabled);
        Assert.Null(bike.GetComponent<StoppringTraffic1>());
    }

    [Fact]
    public void TheFirstTimePlayerSpawnHappensOnlyOnce()
    {
        Sit(1);
        // The first spawned car is renamed so that a second spawn would be found under the default
        // name.
        GameObject.Find("Player car1(Clone)").name = "First player car";
        Door();
        Sit(1);
        Assert.Null(GameObject.Find("Player car1(Clone)"));
        Assert.NotNull(GameObject.Find("First player car"));
    }

    [Fact]
    public void AClickWithNoVehicleNearDoesNothing()
    {
        // Leaving the spot clears the vehicle number, so both clicks do nothing and the original
        // "Player" stays on foot.
        Walk(city.spots[0].transform.position);
        Walk(new Vector3(-10, 0, 10));
        city.spots[0].SittingButtonClick();
        city.spots[0].DoorButtonClick();
        Engine.Step(0.1f);
        Assert.Equal("Player", OnFoot.name);
        Assert.Equal(0, ControlsShown);
        Assert.True(Parked(1).activeSelf);
        Assert.Null(GameObject.Find("Gangster(Clone)"));
    }

    [Fact]
    public void CrashingPausesAndShowsTheVideoButtonOnce()
    {
        Sit(1);
        var car = GameObject.Find("Car Boy01(Clone)");
        car.transform.position = city.crashPlane.transform.position;
        Engine.Step(0.1f);
        Assert.False(city.gameplay.GameButtons.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(city.videoButton.activeSelf);

        // After the first crash the pause and button are undone by hand. A second crash then
        // changes neither.
        city.videoButton.SetActive(false);
        Time.timeScale = 1f;
        car.transform.position = Vector3.zero;
        Engine.Step(0.1f);
        car.transform.position = city.crashPlane.transform.position;
        Engine.Step(0.1f);
        Assert.False(city.videoButton.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }
}
