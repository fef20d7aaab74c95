using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

// Does Unity's part for one run: holds the scene, turns each command into the input of a frame,
// stands in for physics (moves, velocities, wheels, collisions, triggers) and reports each frame.
public class Host
{
    // 1/64 s adds up exactly in a float, so the level clock reaches whole seconds on time.
    public const float FrameTime = 1f / 64f;

    readonly Dictionary<int, Touch> touches = new Dictionary<int, Touch>();

    Dictionary<string, string> state;

    public Host(string scene)
    {
        Input.axes.Clear();
        Load(scene);
    }

    // Runs one command and its frames; returns what the last frame drew, what changed in the scene,
    // and what the game printed, played, opened, asked for or quit.
    public string Run(string command)
    {
        string[] word = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (word.Length == 0)
            return "";
        Engine.log.Clear();
        int frames = 1;
        switch (word[0])
        {
            case "frame":
                frames = word.Length > 1 ? int.Parse(word[1]) : 1;
                break;
            case "wait":
                frames = (int)Math.Ceiling(Number(word[1]) / FrameTime);
                break;
            case "click":
                Mouse(word);
                Input.clicked = true;
                break;
            case "mouse":
                Mouse(word);
                break;
            case "key":
                Input.keysDown.Add(Enum.Parse<KeyCode>(word[1]));
                break;
            case "touch":
                int id = int.Parse(word[1]);
                touches[id] = new Touch { fingerId = id, phase = Enum.Parse<TouchPhase>(word[2]), position = new Vector2(Number(word[3]), Number(word[4])) };
                break;
            case "axis":
                Input.axes[word[1]] = Number(word[2]);
                break;
            case "move":
                Find(word[1]).transform.position = new Vector3(Number(word[2]), Number(word[3]), Number(word[4]));
                break;
            case "velocity":
                Find<Rigidbody>(word[1]).velocity = new Vector3(Number(word[2]), Number(word[3]), Number(word[4]));
                break;
            case "rpm":
                Find<WheelCollider>(word[1]).rpm = Number(word[2]);
                break;
            case "slip":
                Find<WheelCollider>(word[1]).sidewaysSlip = Number(word[2]);
                break;
            case "collide":
                Engine.Send(Find(word[1]), "OnCollisionEnter", new Collision(new ContactPoint { otherCollider = Find<Collider>(word[2]) }));
                Engine.Send(Find(word[2]), "OnCollisionEnter", new Collision(new ContactPoint { otherCollider = Find<Collider>(word[1]) }));
                break;
            case "trigger":
                Engine.Send(Find(word[1]), "OnTriggerEnter", Find<Collider>(word[2]));
                Engine.Send(Find(word[2]), "OnTriggerEnter", Find<Collider>(word[1]));
                break;
            default:
                return "? unknown command " + word[0] + "\n";
        }
        for (int i = 0; i < frames; i++)
            Frame();
        StringBuilder report = new StringBuilder();
        foreach (string drawn in GUI.drawn)
            report.AppendLine(drawn);
        Dictionary<string, string> now = Snapshot();
        foreach (var item in now)
            if (!state.TryGetValue(item.Key, out string before) || before != item.Value)
                report.AppendLine(item.Key + " = " + item.Value);
        state = now;
        // A line the frames repeat is shown once, with its count.
        for (int i = 0, n; i < Engine.log.Count; i += n)
        {
            for (n = 1; i + n < Engine.log.Count && Engine.log[i + n] == Engine.log[i]; n++) ;
            report.AppendLine(Engine.log[i] + (n > 1 ? " (x" + n + ")" : ""));
        }
        return report.ToString();
    }

    void Frame()
    {
        Input.touches = touches.Values.ToArray();
        Engine.Frame(FrameTime);
        Input.keysDown.Clear();
        Input.clicked = false;
        // A touch that began or moved is held still until the next command; one that ended is gone.
        foreach (Touch touch in Input.touches)
            if (touch.phase == TouchPhase.Ended)
                touches.Remove(touch.fingerId);
            else
                touches[touch.fingerId] = new Touch { fingerId = touch.fingerId, position = touch.position, phase = TouchPhase.Stationary };
        if (Application.levelAsked != null)
            Load(Application.levelAsked);
    }

    void Load(string level)
    {
        Scenes.Load(level);
        touches.Clear();
        state = Snapshot();
    }

    // GUI points, top-left origin; the mouse position is kept as Unity keeps it, bottom-left origin.
    static void Mouse(string[] word)
    {
        Input.mousePosition = new Vector3(Number(word[1]), Screen.height - Number(word[2]), 0f);
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no object " + name);

    static T Find<T>(string name) where T : Component => Find(name).GetComponent<T>() ?? throw new ArgumentException(name + " has no " + typeof(T).Name);

    static string Format(object value) => value is float || value is double
        ? string.Format(CultureInfo.InvariantCulture, "{0:0.###}", value) : Convert.ToString(value, CultureInfo.InvariantCulture);

    // Each object's position and rotation, and its components' public values; a second object of a name is name#2.
    static Dictionary<string, string> Snapshot()
    {
        Dictionary<string, string> values = new Dictionary<string, string>();
        Dictionary<string, int> named = new Dictionary<string, int>();
        foreach (GameObject o in Engine.objects)
        {
            named[o.name] = named.GetValueOrDefault(o.name) + 1;
            string name = named[o.name] > 1 ? o.name + "#" + named[o.name] : o.name;
            foreach (Component component in o.components)
            {
                string key = name + (component is Transform ? "." : "." + component.GetType().Name + ".");
                foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    if (field.FieldType.IsValueType || field.FieldType == typeof(string))
                        values[key + field.Name] = Format(field.GetValue(component));
                if (component is Renderer renderer)
                    values[key + "color"] = renderer.material.color.ToString();
            }
        }
        return values;
    }
}
