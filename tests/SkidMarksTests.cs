using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SkidMarksTests
{
    [Fact]
    public void MarkFadesEachPhysicsStepAndIsGoneAfterItsTime()
    {
        SceneManager.LoadScene("levels");
        var mark = new GameObject("skidMark");
        var mesh = new GameObject("skidPrefabMesh");
        mesh.transform.SetParent(mark.transform);
        var renderer = mesh.AddComponent<Renderer>();
        var script = mark.AddComponent<skidMarksDestroy>();

        Engine.Step(0.5f);
        Engine.Step(0.5f);
        Assert.Equal(1f - 2 * script.alphaFade, renderer.material.color.a, 4);

        for (int i = 0; i < 58; i++) Engine.Step(0.5f);
        Assert.True(mark);
        Engine.Step(0.5f);
        Assert.False(mark);
        Assert.False(mesh);
    }
}
