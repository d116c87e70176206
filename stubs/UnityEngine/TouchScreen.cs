// Stand-in for the touch screen and the display (a device and a renderer: plain). The player loop
// reads lines from standard input:
//   click PATH       Button.onClick, Toggle, pointer-click handlers of the object at that path;
//                    a world object with none (a map tile, a fight blank) is tapped where it shows;
//                    an object whose graphics are no raycast target takes no click
//                    PATH#N names the N-th of the objects at that path (copies of one prefab)
//   type PATH TEXT   types into the InputField at that path
//   tap X Y          a finger at a screen point (the map and the battle field)
//   wait SECONDS     lets that much game time pass
//   screen           prints each active object's path with its text, value or toggle state
//   quit             ends the player loop; so does the end of the input; then all objects go
// A command runs once the game has settled: no request in flight and a second of game time gone
// since the previous command. While the game settles or a wait runs, frames run as fast as they
// can; while a request is in flight or no command is waiting, game time follows the clock.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class TouchScreen
    {
        const int SettleFrames = 30;

        /// <summary>Loads the first scene and runs the player loop until quit or the end of input.</summary>
        public static void Run(string firstScene, TextReader input, TextWriter output)
        {
            var lines = new BlockingCollection<string>();
            var reader = new Thread(() =>
            {
                string line;
                while ((line = input.ReadLine()) != null) lines.Add(line);
                lines.CompleteAdding();
            }) { IsBackground = true };
            reader.Start();

            EngineLoop.LoadSceneNow(firstScene);
            int quietFrames = 0;
            float waitUntil = -1f;
            while (!EngineLoop.Quitting)
            {
                bool busy = EngineLoop.PendingRequests > 0 || EngineLoop.SceneLoading;
                quietFrames = busy ? 0 : quietFrames + 1;
                bool idle = false;
                if (!busy && quietFrames >= SettleFrames && Time.time >= waitUntil)
                {
                    if (lines.TryTake(out var line))
                    {
                        if (!Execute(line, output, ref waitUntil)) break;
                        quietFrames = 0;
                        continue;
                    }
                    if (lines.IsCompleted) break;
                    idle = true;
                }
                EngineLoop.Frame();
                // Waiting on the network or on a person, game time follows the clock.
                if (busy || idle) Thread.Sleep(TimeSpan.FromSeconds(EngineLoop.FrameTime));
            }
            // As a player quits, every object goes: their OnDisable and OnDestroy run.
            foreach (var go in GameObject.s_All.ToArray())
                if (!go.m_Destroyed && go.transform.parent == null) EngineLoop.DestroyNow(go);
            output.Flush();
        }

        /// <summary>Runs one command line; false ends the loop.</summary>
        public static bool Execute(string line, TextWriter output, ref float waitUntil)
        {
            var parts = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts[0].StartsWith("#")) return true;
            var arg = parts.Length > 1 ? parts[1].Trim() : "";
            output.WriteLine("> " + line.Trim());
            switch (parts[0])
            {
                case "quit":
                    return false;
                case "wait":
                    waitUntil = Time.time + float.Parse(arg, CultureInfo.InvariantCulture);
                    break;
                case "screen":
                    PrintScreen(output);
                    break;
                case "click":
                    Click(arg, output);
                    break;
                case "type":
                    var space = arg.IndexOf(' ');
                    Type(space < 0 ? arg : arg.Substring(0, space), space < 0 ? "" : arg.Substring(space + 1), output);
                    break;
                case "tap":
                    var xy = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    Tap(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
                    break;
                default:
                    output.WriteLine("! unknown command: " + parts[0]);
                    break;
            }
            output.Flush();
            return true;
        }

        /// <summary>The active object at a path from a root, or else the one active object whose path ends
        /// with it; "PATH#N" is the N-th of the objects whose path ends with PATH.</summary>
        public static GameObject Find(string path, TextWriter output)
        {
            path = path.Trim('/');
            var hash = path.LastIndexOf('#');
            if (hash > 0 && int.TryParse(path.Substring(hash + 1), out var nth)) path = path.Substring(0, hash);
            else nth = 0;
            var active = GameObject.s_All.Where(g => !g.m_Destroyed && g.activeInHierarchy).ToList();
            var exact = active.FirstOrDefault(g => g.transform.GetPath() == path);
            if (exact != null && nth == 0) return exact;
            var ends = active.Where(g => ("/" + g.transform.GetPath()).EndsWith("/" + path)).ToList();
            if (nth == 0 && ends.Count == 1) nth = 1;
            if (nth > 0 && nth <= ends.Count) return ends[nth - 1];
            output?.WriteLine(ends.Count == 0 ? "! no active object at " + path : "! " + path + " names " + ends.Count + " objects: " + string.Join(", ", ends.Select(g => g.transform.GetPath())));
            return null;
        }

        public static void Click(string path, TextWriter output)
        {
            var go = Find(path, output);
            if (go == null) return;
            // The finger reaches a raycast target: graphics that are none let the click through.
            var graphics = go.GetComponents<Graphic>();
            if (graphics.Length > 0 && !graphics.Any(g => g.raycastTarget)) { output.WriteLine("! " + path + " is no raycast target: it takes no click"); return; }
            var data = new PointerEventData { position = Camera.main != null ? (Vector2)Camera.main.WorldToScreenPoint(go.transform.position) : Vector2.zero };
            data.pointerPress = ExecuteEvents.ExecuteHierarchy<IPointerDownHandler>(go, data, (h, d) => h.OnPointerDown(d));
            ExecuteEvents.ExecuteHierarchy<IPointerUpHandler>(go, data, (h, d) => h.OnPointerUp(d));
            var clicked = ExecuteEvents.ExecuteHierarchy<IPointerClickHandler>(go, data, (h, d) => h.OnPointerClick(d));
            if (clicked != null || data.pointerPress != null) return;
            // Nothing on the canvas takes it: a world object (a map tile, a fight blank) is
            // tapped where the camera shows it.
            if (go.GetComponentInParent<Canvas>() == null && Camera.main != null)
            {
                var p = Camera.main.WorldToScreenPoint(go.transform.position);
                Tap(p.x, p.y);
                return;
            }
            output.WriteLine("! nothing at " + path + " takes a click");
        }

        public static void Type(string path, string text, TextWriter output)
        {
            var go = Find(path, output);
            if (go == null) return;
            var field = go.GetComponent<InputField>();
            if (field == null) { output.WriteLine("! no input field at " + path); return; }
            field.Type(text);
        }

        /// <summary>A finger goes down at the point for one frame and comes up on the next.</summary>
        public static void Tap(float x, float y)
        {
            Input.s_Position = new Vector3(x, y, 0);
            Input.s_DownFrame = Time.frameCount + 1;
            Input.s_UpFrame = Time.frameCount + 2;
        }

        public static void PrintScreen(TextWriter output)
        {
            foreach (var root in GameObject.s_All.Where(g => !g.m_Destroyed && g.transform.parent == null).ToList())
                Print(root, output);
        }

        static void Print(GameObject go, TextWriter output)
        {
            if (!go.activeInHierarchy) return;
            var states = new List<string>();
            foreach (var c in go.m_Components)
            {
                if (c.m_Destroyed || c is Transform) continue;
                switch (c)
                {
                    case InputField f: states.Add("[input \"" + f.text + "\"]"); break;
                    case Toggle t: states.Add(t.isOn ? "[on]" : "[off]"); break;
                    case Slider s: states.Add("[" + s.value.ToString("0.##", CultureInfo.InvariantCulture) + "]"); break;
                    case Button b: states.Add(b.interactable ? "(button)" : "(button, disabled)"); break;
                    case IPointerClickHandler _: states.Add("(button)"); break;
                    default:
                        var p = c.GetType().GetProperty("text", BindingFlags.Instance | BindingFlags.Public);
                        if (p != null && p.PropertyType == typeof(string) && p.GetValue(c) is string text && text.Length > 0)
                            states.Add("\"" + text.Replace("\n", "\\n") + "\"");
                        break;
                }
            }
            if (states.Count > 0) output.WriteLine(go.transform.GetPath() + " " + string.Join(" ", states));
            foreach (var child in go.transform.m_Children.ToArray()) Print(child.gameObject, output);
        }
    }
}
