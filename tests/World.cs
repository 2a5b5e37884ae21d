using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene. Wire fills a script's empty slots as a scene
/// would: a new object (with an Animation) for each GameObject, and for each component a holder
/// object, itself wired and left inactive so that a referenced script stays idle unless the test
/// wires it.</summary>
public abstract class World
{
    protected World()
    {
        Engine.Reset();
    }

    protected static T Add<T>(string tag = "Untagged", float x = 0) where T : Component, new()
    {
        var go = new GameObject(typeof(T).Name) { tag = tag };
        go.transform.position = new Vector3(x, 0, 0);
        return go.AddComponent<T>();
    }

    protected static T Wire<T>(T script) where T : Component
    {
        foreach (var f in script.GetType().GetFields().Where(f => f.GetValue(script) is null))
            if (f.FieldType == typeof(GameObject) || f.FieldType == typeof(Transform))
            {
                var go = new GameObject(f.Name);
                go.AddComponent<Animation>();
                f.SetValue(script, f.FieldType == typeof(GameObject) ? go : go.transform);
            }
            else if (f.FieldType.IsSubclassOf(typeof(Component)))
            {
                var holder = new GameObject(f.Name);
                holder.SetActive(false);
                f.SetValue(script, Wire((Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(f.FieldType).Invoke(holder, null)));
            }
        return script;
    }

    /// <summary>The pause menu tagged "Menu", the crosshair tagged "Cursor", the camera's effects.</summary>
    protected static Menu NewMenu()
    {
        Add<RawImage>("Cursor").enabled = false;
        var menu = Add<Menu>("Menu");
        menu.CamObj = new GameObject("Camera");
        menu.CamObj.AddComponent<NoiseAndScratches>();
        menu.CamObj.AddComponent<BloomAndFlares>();
        menu.canv = menu.gameObject.AddComponent<Canvas>();
        menu.Player2 = new GameObject("Player2");
        menu.Player2.AddComponent<Animation>();
        return Wire(menu);
    }

    /// <summary>A trigger on the script's object and a probe there with this tag ("Playa" is the
    /// player's interaction probe); move the probe away to leave.</summary>
    protected static Transform Touch(Component script, string tag = "Playa")
    {
        script.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        var probe = new GameObject("probe") { tag = tag };
        probe.AddComponent<BoxCollider>();
        probe.transform.position = script.transform.position;
        return probe.transform;
    }

    protected static readonly Vector3 away = new Vector3(50, 0, 0);
}
