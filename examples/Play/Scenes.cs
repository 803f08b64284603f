/*
 * Builds each scene as a code builder that Host runs on load, and turns typed lines into engine
 * frames. Every builder first makes the Click audio source, then the scene's scripts; Fill gives
 * any public field still null an object from Make, named after the field. Host defers Awake until
 * a builder returns, so scripts wake with these fields already set. Command picks escape, wait,
 * touch, show or a bare handler name, and hands Host.Frame an input action. Press and Touch find
 * their targets among the active objects of the loaded scene at the moment the command is typed.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's five scenes, built in code as the scene files would set them up, and the commands
/// a player types to press buttons, hold Escape, wait, touch objects and look at the screen.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// One frame in unscaled seconds; "wait 5" runs 250 such frames.
    /// </summary>
    public const double FrameLength = 0.02;

    /// <summary>Objects of the scripts' fields that a scene starts active; the others start hidden.</summary>
    static readonly string[] shown = { "buttons", "rccButtons", "map", "rccCam", "enviornment", "carBody", "carBody1", "frontLeft", "frontRight", "backLeft", "backRight" };

    public static void Register()
    {
        // The order of registration sets each scene's build index (Loading 0, Menu 1,
        // TruckSelection 2, LevelSelection 3, GamePlay 4), which Application.LoadLevel(int) and
        // loadedLevel use.
        Host.Register("Loading", () =>
        {
            // Scripts look the click source up by name with GameObject.Find, so it has to exist
            // before their Start runs.
            Click();
            Fill(new GameObject("ADManager").AddComponent<ADManager>());
            new GameObject("Loading").AddComponent<Loading>();
        });
        Host.Register("Menu", () =>
        {
            Click();
            Fill(new GameObject("Menu").AddComponent<Menu>());
        });
        Host.Register("TruckSelection", () =>
        {
            Click();
            Fill(new GameObject("TruckSelection").AddComponent<CarSelecion>());
        });
        Host.Register("LevelSelection", () =>
        {
            Click();
            // Twenty plain, active objects named 2 to 21 are in place before LevelSelection wakes.
            for (int level = 2; level <= 21; level++)
                new GameObject(level.ToString());
            Fill(new GameObject("LevelSelection").AddComponent<LevelSelection>());
        });
        Host.Register("GamePlay", () =>
        {
            Click();
            // Touch finds the truck by this tag, and DropPoint and Accident compare it. The
            // Collider is what Touch passes as the trigger's other collider.
            GameObject truck = new GameObject("Truck") { tag = "Player" };
            truck.AddComponent<Rigidbody>();
            truck.AddComponent<Collider>();
            new GameObject("DropPoint").AddComponent<DropPoint>();
            GameObject trafficCar = new GameObject("TrafficCar");
            trafficCar.AddComponent<Accident>();
            Fill(trafficCar.AddComponent<WheelRotate>());
            TractorPoint marker = new GameObject("MinimapMarker").AddComponent<TractorPoint>();
            // The truck is assigned before Fill, which only fills null fields, so it is not
            // replaced by a plain object of the field's name.
            marker.Tractor = truck;
            GameManger manager = new GameObject("GameManger").AddComponent<GameManger>();
            manager.player2 = truck;
            Fill(manager);
        });
    }

    static void Click()
    {
        new GameObject("Click").AddComponent<AudioSource>();
    }

    /// <summary>Gives each public field the script still leaves empty a plain object of its name.</summary>
    static void Fill(MonoBehaviour script)
    {
        // Value-type fields box to non-null and are left as they are; only unset reference fields
        // are filled.
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.GetValue(script) == null)
                field.SetValue(script, Make(field.Name, field.FieldType));
        }
    }

    static object Make(string name, Type type)
    {
        if (type == typeof(GameObject))
        {
            GameObject gameObject = new GameObject(name);
            gameObject.SetActive(shown.Contains(name));
            // carBody and carBody1 get a Renderer, so a script can set their texture and Show can
            // print it.
            if (name.StartsWith("carBody"))
                gameObject.AddComponent<Renderer>();
            return gameObject;
        }
        if (type == typeof(Text))
            return new GameObject(name).AddComponent<Text>();
        if (type == typeof(string))
            return name;
        if (type == typeof(string[]))
            return new[] { "Deliver the trailer to the drop point before the time runs out." };
        // Five textures named after the field plus an index; for carColor these are carColor0 to
        // carColor4, so colour 2 reads carColor2.
        if (type == typeof(Texture[]))
            return Enumerable.Range(0, 5).Select(i => new Texture { name = name + i }).ToArray();
        // Any other field type, such as an AudioClip or Material, comes from its parameterless
        // constructor and is named after the field.
        UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
        asset.name = name;
        return asset;
    }

    /// <summary>Carries out one typed command, as the README lists them.</summary>
    public static void Command(string line)
    {
        // Splits into at most two parts, so "wait 1.98" gives the word "wait" and the argument
        // "1.98".
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        if (words[0] == "escape")
        {
            // Escape is held and newly down for one frame. Host clears Down when the frame ends,
            // and the key is released here.
            Host.Held.Add(KeyCode.Escape);
            Host.Down.Add(KeyCode.Escape);
            Host.Frame(FrameLength);
            Host.Held.Remove(KeyCode.Escape);
        }
        else if (words[0] == "wait" && double.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds))
        {
            // Rounding keeps float error from losing a frame: 1.98 / 0.02 may come out just under
            // 99, and Round still gives 99 frames.
            for (int frame = (int)Math.Round(seconds / FrameLength); frame > 0; frame--)
                Host.Frame(FrameLength);
        }
        else if (words[0] == "touch" && Touch(argument) is Action touch)
        {
            Host.Frame(FrameLength, touch);
        }
        else if (words[0] == "show" && argument == "")
        {
            Show();
        }
        else if (argument == "" && Press(words[0]) is Action press)
        {
            Host.Frame(FrameLength, press);
        }
        else
        {
            Console.WriteLine("unknown command: " + line);
        }
    }

    /// <summary>The press of the button wired to a public handler of a script in the scene.</summary>
    static Action Press(string handler)
    {
        // Host.Objects leaves out objects kept by DontDestroyOnLoad, so the ad manager's public
        // methods can't be pressed. The first match in creation order wins.
        foreach (GameObject gameObject in Host.Objects.Where(o => o.activeSelf))
        {
            foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>())
            {
                // DeclaredOnly limits the search to methods written in the script's own class, not
                // those inherited from MonoBehaviour.
                MethodInfo method = script.GetType().GetMethod(handler, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (method != null && method.ReturnType == typeof(void) && method.GetParameters().Length == 0)
                    return () => method.Invoke(script, null);
            }
        }
        return null;
    }

    /// <summary>The truck running into the object: its scripts get the trigger and the collision.</summary>
    static Action Touch(string name)
    {
        GameObject truck = GameObject.FindGameObjectWithTag("Player");
        GameObject target = GameObject.Find(name);
        if (truck == null || target == null)
            return null;
        return () =>
        {
            // Both messages go to every script on the target, and a script without the method is
            // passed over. The drop point reacts to the trigger and the traffic car to the
            // collision.
            target.SendMessage("OnTriggerEnter", truck.GetComponent<Collider>());
            target.SendMessage("OnCollisionEnter", new Collision(truck));
        };
    }

    static void Show()
    {
        GameObject[] active = Host.Objects.Where(o => o.activeSelf).ToArray();
        Console.WriteLine("scene " + Host.Scene);
        Console.WriteLine("active: " + string.Join(", ", active.Select(o => o.name)));
        foreach (GameObject gameObject in active)
        {
            Transform transform = gameObject.transform;
            // Only objects moved or turned from the origin get a place line.
            if (!transform.position.Equals(default(Vector3)) || !transform.rotation.Equals(default(Quaternion)))
                Console.WriteLine("place " + gameObject.name + ": " + Format(transform.position) + " turned " + Format(transform.rotation.eulerAngles));
            Renderer renderer = gameObject.GetComponent<Renderer>();
            if (renderer != null && renderer.materials[0].mainTexture != null)
                Console.WriteLine("colour " + gameObject.name + ": " + renderer.materials[0].mainTexture.name);
            Text text = gameObject.GetComponent<Text>();
            if (text != null)
                Console.WriteLine("text " + gameObject.name + ": " + text.text);
        }
        if (Host.Scene == "GamePlay")
            Console.WriteLine("skybox " + RenderSettings.skybox?.name + ", tilt steering " + RCC_Settings.Instance.useAccelerometerForSteering + ", steering wheel " + RCC_Settings.Instance.useSteeringWheelForSteering);
    }

    static string Format(Vector3 vector)
    {
        return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", vector.x, vector.y, vector.z);
    }
}
