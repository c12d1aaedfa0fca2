using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's world, the game's statics and PlayerPrefs are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the host's part for the tests: each test starts from an empty world, no saved data and
/// the game's statics set back; objects are built as a scene would hold them.
/// </summary>
public abstract class Host
{
    protected Host()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        foreach (System.Type type in new[] { typeof(LevelManager), typeof(GameMaster), typeof(MapMaster), typeof(KyleMaster),
                     typeof(LivesMaster), typeof(ShipMaster), typeof(TorchMaster) })
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                f.SetValue(null, 0);
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static void Run(int frames = 1, float seconds = 0.02f)
    {
        for (int i = 0; i < frames; i++) Engine.Frame(seconds);
    }

    /// <summary>An object; with a tag or a collider it can take part in contacts.</summary>
    protected static GameObject Obj(string name, string tag = "Untagged", GameObject parent = null, bool trigger = false, bool active = true)
    {
        var go = new GameObject(name) { tag = tag };
        go.AddComponent<Collider2D>().isTrigger = trigger;
        go.transform.SetParent(parent?.transform);
        go.SetActive(active);
        return go;
    }

    protected static T Add<T>(string name, string tag = "Untagged", GameObject parent = null) where T : Component =>
        Obj(name, tag, parent).AddComponent<T>();

    /// <summary>
    /// Fills what the scene would have set in the inspector: each empty GameObject, Text, Image or
    /// RawImage field gets an object of its own, named after the field.
    /// </summary>
    protected static T Wire<T>(T script) where T : Component
    {
        foreach (FieldInfo f in script.GetType().GetFields())
            if (f.GetValue(script) == null && f.FieldType == typeof(GameObject)) f.SetValue(script, Obj(f.Name));
            else if (f.GetValue(script) == null && typeof(Behaviour).IsAssignableFrom(f.FieldType) && f.FieldType.Namespace == "UnityEngine.UI")
                f.SetValue(script, AddTo(Obj(f.Name), f.FieldType));
        return script;
    }

    /// <summary>AddComponent of a type known only at run time, for the script families.</summary>
    protected static dynamic AddTo(GameObject go, System.Type type) =>
        typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);

    protected static int Shown(params GameObject[] objects) => System.Array.FindAll(objects, o => o.activeSelf).Length;

    /// <summary>A contact: each side gets OnTriggerEnter2D (or Stay, Exit) with the other's collider.</summary>
    protected static void Touch(GameObject a, GameObject b, string message = "OnTriggerEnter2D")
    {
        a.SendMessage(message, b.GetComponent<Collider2D>());
        b.SendMessage(message, a.GetComponent<Collider2D>());
    }

    /// <summary>The player as a level holds it: Aislinn with its body, animator and groundCheck.</summary>
    protected static Aislinn Player(float x = 0f)
    {
        GameObject go = Obj("Aislinn", "Player");
        go.transform.position = new Vector3(x, 0f);
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<Animator>();
        Obj("groundCheck", parent: go, trigger: true).AddComponent<groundCheck>();
        return go.AddComponent<Aislinn>();
    }
}
