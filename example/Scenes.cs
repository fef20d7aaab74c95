/*
 * Builds each scene in code. Load resolves a build index or a name against names, records the
 * result on Application and runs one builder. MainCamera, Solid and Wheel are small factories the
 * builders share, each giving an object its name, position and one component. The switch names
 * five scenes outright; the default builds the same Level layout for level1 to level8. The names
 * and tags set here matter elsewhere, because PlayerCar_Script finds objects by name and reacts to
 * tags.
 */
using System;
using UnityEngine;

// The game's scenes, built in code as the Unity editor would have laid them out, by build index.
public static class Scenes
{
    /// <summary>
    /// Array order is the build index: manue is 0, level1 to level8 are 1 to 8, then MainMenu 9,
    /// LevelsMenu 10, track 11, touch 12.
    /// </summary>
    public static readonly string[] names = { "manue", "level1", "level2", "level3", "level4", "level5", "level6", "level7", "level8", "MainMenu", "LevelsMenu", "track", "touch" };

    // Loads a level by build index or by name.
    public static void Load(string level)
    {
        // Text that parses as an int is taken as an index before any name is tried, so "3" loads
        // level3. An unknown name gives IndexOf's -1, which the check below rejects.
        int index = int.TryParse(level, out int number) ? number : Array.IndexOf(names, level);
        // Negative or too-large indices and unknown names throw ArgumentException, which Program
        // reports as a "?" line instead of stopping.
        if (index < 0 || index >= names.Length)
            throw new ArgumentException("no scene " + level);
        Engine.Clear();
        // Host.Frame reloads whenever levelAsked is non-null, so it is cleared here; otherwise the
        // same level would be rebuilt after every frame.
        Application.levelAsked = null;
        // PlayerCar_Script reads these two values to restart by name, to load the next index and
        // to store progress.
        Application.loadedLevel = index;
        Application.loadedLevelName = names[index];
        switch (names[index])
        {
            case "manue":
                // The camera's main_manue gets a bare "target" object in its targat field.
                MainCamera(new Vector3(0f, 2f, -10f), Quaternion.identity).AddComponent<main_manue>().targat = new GameObject("target").transform;
                break;
            case "LevelsMenu":
                MainCamera(new Vector3(0f, 2f, -10f), Quaternion.identity).AddComponent<manu>().target = new GameObject("target").transform;
                break;
            case "MainMenu":
                MainMenu();
                break;
            case "track":
                Track();
                break;
            case "touch":
                // The camera sits 10 above the origin, turned 90° about x to face down at the box.
                MainCamera(new Vector3(0f, 10f, 0f), Quaternion.Euler(90f, 0f, 0f)).AddComponent<ontuch>();
                Solid("box", "Untagged", new Vector3(0f, 0.5f, 0f), Vector3.one);
                GameObject marker = new GameObject("marker");
                // The marker's TouchMove is handed its own object.
                marker.AddComponent<TouchMove>().@object = marker;
                break;
            default:
                Level();
                break;
        }
    }

    /// <summary>
    /// Tagged "MainCamera", so tag-based lookups of the main camera find it.
    /// </summary>
    static GameObject MainCamera(Vector3 position, Quaternion rotation)
    {
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = position;
        camera.transform.rotation = rotation;
        return camera;
    }

    /// <summary>
    /// The box collider is centred on position with the given full size. The tag decides how
    /// scripts react: PlayerCar_Script counts a crash only against "Aicar".
    /// </summary>
    static GameObject Solid(string name, string tag, Vector3 position, Vector3 size)
    {
        GameObject solid = new GameObject(name) { tag = tag };
        solid.transform.position = position;
        solid.AddComponent<BoxCollider>().size = size;
        return solid;
    }

    /// <summary>
    /// Returns the collider rather than the object, so callers can store it straight into wheel
    /// fields.
    /// </summary>
    static WheelCollider Wheel(string name, Vector3 position)
    {
        GameObject wheel = new GameObject(name);
        wheel.transform.position = position;
        return wheel.AddComponent<WheelCollider>();
    }

    // Two 3D menu items in front of the camera: play at GUI point (496, 192), quit at (688, 192).
    static void MainMenu()
    {
        MainCamera(new Vector3(0f, 0f, -10f), Quaternion.identity).AddComponent<MainMenuNew>();
        foreach (string item in new[] { "play", "quit" })
        {
            // Play is a 2×1×1 box at x = 2 and quit is one at x = 6, both at height 1.
            GameObject solid = Solid(item, "Untagged", new Vector3(item == "play" ? 2f : 6f, 1f, 0f), new Vector3(2f, 1f, 1f));
            // The Renderer makes Host.Snapshot report each item's material color.
            solid.AddComponent<Renderer>();
            solid.AddComponent<MenuControl>().isQuit = item == "quit";
        }
    }

    // One layout for all eight levels: the truck at the origin, the parking area ahead of it.
    static void Level()
    {
        // PlayerCar_Script.Update finds "sattelzugmaschine_02" and "parkingarea" by name every
        // frame, so renaming either breaks that lookup. The "Player" tag is set here as well.
        GameObject truck = Solid("sattelzugmaschine_02", "Player", Vector3.zero, new Vector3(2f, 3f, 6f));
        // PlayerCar_Script and its Start fetch the Rigidbody and AudioSource with GetComponent, so
        // both must be on the truck.
        truck.AddComponent<Rigidbody>();
        truck.AddComponent<AudioSource>();
        PlayerCar_Script player = truck.AddComponent<PlayerCar_Script>();
        // Played by PlayerCar_Script.OnTriggerEnter.
        player.horn = new AudioClip { name = "horn" };
        // Front wheels are at z = +2 and back wheels at z = -2, one unit to each side. Update
        // drives only the back pair and brakes all four.
        player.FrontLeftWheel = Wheel("FrontLeftWheel", new Vector3(-1f, 0.5f, 2f));
        player.FrontRightWheel = Wheel("FrontRightWheel", new Vector3(1f, 0.5f, 2f));
        player.BackLeftWheel = Wheel("BackLeftWheel", new Vector3(-1f, 0.5f, -2f));
        player.BackRightWheel = Wheel("BackRightWheel", new Vector3(1f, 0.5f, -2f));
        // showgui turns SpeedMeter on and off through GetComponent on the truck, so it must sit
        // here.
        truck.AddComponent<SpeedMeter>();
        truck.AddComponent<vehical_collision>();
        // The truck counts as parked when its x lies in [-0.8, 0.8] and its z in [39.2, 40.8],
        // whatever its height.
        new GameObject("parkingarea").transform.position = new Vector3(0f, 0f, 40f);
        // PlayerCar_Script.Start hides manager.loading through GUIManager.Instance, and
        // GUIManager.OnGUI calls player.ShowDialog, so both fields must be set.
        GUIManager manager = new GameObject("GUIManager").AddComponent<GUIManager>();
        manager.loading = new GameObject("loading");
        manager.player = player;
        // A collision with the "Aicar" box sets isCrashed. A collision with the "trafic" box
        // leaves it unchanged in PlayerCar_Script.
        Solid("Aicar", "Aicar", new Vector3(6f, 1f, 20f), new Vector3(2f, 2f, 4f));
        Solid("trafic", "trafic", new Vector3(-6f, 1f, 20f), new Vector3(2f, 2f, 4f));
        Solid("ground", "ground", new Vector3(0f, -0.5f, 0f), new Vector3(200f, 1f, 200f));
        // The drum and the wood sit 3.5 up, above the truck's body, each with its own collision
        // script.
        Solid("drum", "Untagged", new Vector3(0f, 3.5f, -1f), Vector3.one).AddComponent<drumcollision1>();
        Solid("wood", "Untagged", new Vector3(0f, 3.5f, -2f), new Vector3(1f, 0.5f, 3f)).AddComponent<woodcollision>();
        // A box across the path at z = 10. A "trigger" command between it and the truck makes the
        // truck sound its horn.
        Solid("trigger", "Untagged", new Vector3(0f, 1f, 10f), new Vector3(6f, 2f, 2f));
    }

    // The endless track: pieces one track width (50) long, the sixth behind the car.
    static void Track()
    {
        // Ground 20 wide and 100000 long, so the car cannot run off its end in practice.
        Solid("ground", "ground", new Vector3(0f, -0.5f, 0f), new Vector3(20f, 1f, 100000f));
        GameObject car = new GameObject("car");
        car.AddComponent<Rigidbody>();
        car.AddComponent<AudioSource>();
        Player player = car.AddComponent<Player>();
        // Six ratios, first to sixth gear.
        player.GearRatio = new float[] { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f, 0.93f };
        player.FrontWheel = Wheel("FrontWheel", new Vector3(0f, 0.5f, 1.5f));
        player.BackWheel = Wheel("BackWheel", new Vector3(0f, 0.5f, -1.5f));
        player.track1 = new GameObject("track1");
        player.track2 = new GameObject("track2");
        player.track3 = new GameObject("track3");
        player.track4 = new GameObject("track4");
        player.track5 = new GameObject("track5");
        player.track6 = new GameObject("track6");
        // Only track6 is moved, one track width behind the origin; track1 to track5 start at the
        // origin.
        player.track6.transform.position = new Vector3(0f, 0f, -50f);
        // 5 below the origin and 50 long, matching one track piece.
        player.TrackBottomCollider = Solid("TrackBottomCollider", "Untagged", new Vector3(0f, -5f, 0f), new Vector3(10f, 1f, 50f));
        // Each wheel mesh follows the collider it is given; only the back one leaves skid marks.
        new GameObject("FrontWheelMesh").AddComponent<WheelAlignment_Script>().CorrespondingCollider = player.FrontWheel;
        WheelAlignment_Script back = new GameObject("BackWheelMesh").AddComponent<WheelAlignment_Script>();
        back.CorrespondingCollider = player.BackWheel;
        back.SlipPrefab = new GameObject("skid");
        // The skid template is parked 100 below the ground.
        back.SlipPrefab.transform.position = new Vector3(0f, -100f, 0f);
    }
}
