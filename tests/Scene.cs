using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds objects in code as a scene would, each test from a clean scene.</summary>
public abstract class Scene
{
    protected Scene()
    {
        Frames.Reset();
        AdLog.Reset();
    }

    protected static GameObject Go(string name = "go", bool active = true)
    {
        var go = new GameObject(name);
        go.SetActive(active);
        return go;
    }

    protected static T Add<T>(string name = "go") where T : Component, new()
    {
        return Go(name).AddComponent<T>();
    }

    protected static GameObject[] Gos(int n, string name = "go", bool active = true)
    {
        var all = new GameObject[n];
        for (int i = 0; i < n; i++) all[i] = Go(name + i, active);
        return all;
    }

    protected static Slider Slider(float value, float max = 40f)
    {
        var s = Add<Slider>("slider");
        s.maxValue = max;
        s.value = value;
        return s;
    }

    /// <summary>An object with a collider, tagged, as the other side of a trigger.</summary>
    protected static Collider Other(string tag, string name = "other")
    {
        var go = Go(name);
        go.tag = tag;
        return go.AddComponent<BoxCollider>();
    }

    /// <summary>Wires every unset public field, as a scene would: a GameObject with an inactive
    /// object named after it, an engine component with one on an object of its own.</summary>
    protected static T Wire<T>(T c) where T : Component
    {
        foreach (var f in c.GetType().GetFields().Where(f => !f.IsStatic && f.GetValue(c) == null))
        {
            if (f.FieldType == typeof(GameObject)) f.SetValue(c, Go(f.Name, false));
            else if (f.FieldType == typeof(Transform)) f.SetValue(c, Go(f.Name).transform);
            else if (f.FieldType.Assembly == typeof(Component).Assembly && f.FieldType.IsSubclassOf(typeof(Component)))
                f.SetValue(c, Go(f.Name).AddComponent(f.FieldType));
        }
        return c;
    }

    /// <summary>Loads the scene of that build index, as the level the objects then built stand in.</summary>
    protected static void Level(int index)
    {
        Application.LoadLevel(index);
        Frames.Step();
    }

    /// <summary>A movefrvd with its AudioSource on the object, driven by the speed slider.</summary>
    protected static movefrvd Engine(GameObject go, Slider speed)
    {
        go.AddComponent<AudioSource>();
        var m = go.AddComponent<movefrvd>();
        m.sliderspeed = speed;
        return m;
    }

    /// <summary>The twelve carriages (t41..e3) that the ride scripts stop and start, each a
    /// movefrvd on the given speed slider.</summary>
    protected static movefrvd[] Carriages(Component c, Slider speed)
    {
        return "t41 t42 t43 p1 p2 p3 c1 c2 c3 e1 e2 e3".Split(' ').Select(n =>
        {
            var m = Engine(Go(n), speed);
            c.GetType().GetField(n).SetValue(c, m.gameObject);
            return m;
        }).ToArray();
    }

    protected static void Enter(Component trigger, Collider other) { trigger.gameObject.SendMessage("OnTriggerEnter", other); }

    protected static void Tap(Action button)
    {
        button();
        Frames.Step();
    }

    protected static string Active() { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; }
    protected static int ActiveIndex() { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex; }
}
