using UnityEngine;

// The city built as the example builds it, with the player walked by moving its transform.
public abstract class CityTests
{
    protected readonly CityScene city;

    protected CityTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        city = CityScene.Build();
        Engine.Step(0.1f);
    }

    protected static GameObject OnFoot => GameObject.FindGameObjectWithTag("Super");

    protected static void Walk(Vector3 to)
    {
        OnFoot.transform.position = to;
        Engine.Step(0.1f);
    }

    protected static void Wait(int steps)
    {
        for (int i = 0; i < steps; i++) Engine.Step(0.1f);
    }
}
