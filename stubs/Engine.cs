// Stand-in for the Unity engine: the player loop. The host (the example program) builds a scene,
// sets the frame's input and calls Frame; the engine calls the scripts' messages by name.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        // What the game printed, played, opened, asked for or quit, in order.
        public static readonly List<string> log = new List<string>();

        static readonly List<(IEnumerator routine, float at)> routines = new List<(IEnumerator, float)>();

        static Collider underMouse;

        public static void Log(string line) => log.Add(line);

        // Unloads the scene: a new level starts.
        public static void Clear()
        {
            objects.Clear();
            routines.Clear();
            underMouse = null;
            Time.timeSinceLevelLoad = 0f;
        }

        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;
            foreach (MonoBehaviour behaviour in Live())
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            MouseEvents();
            foreach (MonoBehaviour behaviour in Live())
                Send(behaviour, "Update");
            foreach (var waiting in routines.Where(r => r.at < Time.time).ToList())
            {
                routines.Remove(waiting);
                Run(waiting.routine);
            }
            // As Unity's IMGUI: the click's own event, then the repaint that draws.
            if (Input.clicked)
                GUIPass(true);
            // Unity's IMGUI also sends a Layout event before each of these passes, but the stub
            // has none, so OnGUI runs only once, or twice on a click frame.
            GUIPass(false);
        }

        static void GUIPass(bool click)
        {
            GUI.Begin(click);
            foreach (MonoBehaviour behaviour in Live())
                Send(behaviour, "OnGUI");
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            foreach (GameObject o in objects.ToArray())
                foreach (MonoBehaviour behaviour in o.components.OfType<MonoBehaviour>().ToArray())
                    if (o.activeSelf && behaviour.enabled)
                        yield return behaviour;
        }

        static void MouseEvents()
        {
            Camera camera = Camera.main;
            RaycastHit hit;
            Collider over = camera && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit, float.PositiveInfinity) ? hit.collider : null;
            if (over != underMouse)
            {
                if (underMouse)
                    Send(underMouse.gameObject, "OnMouseExit");
                if (over)
                    Send(over.gameObject, "OnMouseEnter");
                underMouse = over;
            }
            // OnMouseDown waits here for a click that went both down and up in the frame, whereas
            // Unity sends it as soon as the button is pressed.
            if (over && Input.clicked)
                Send(over.gameObject, "OnMouseDown");
        }

        internal static void Run(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0f)));
        }

        public static void Send(GameObject target, string message, params object[] args)
        {
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToArray())
                Send(behaviour, message, args);
        }

        public static void Send(Component target, string message, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
            method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
