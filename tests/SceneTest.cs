using UnityEngine;
using Xunit;

// The engine stand-in keeps the scene in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Clear();
    }

    // An object carrying the script, made as the start script makes them.
    protected static T Make<T>(float x = 0, float y = 0) where T : Component
    {
        GameObject go = new GameObject();
        go.transform.position = new Vector3(x, y, 0);
        return go.AddComponent(typeof(T).Name) as T;
    }

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
    }
}
