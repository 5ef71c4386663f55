// The screen as text and the user's hands: tree, click, type, slide, key, tap, wait, quit (one command a line, PATH a slash path from a root object).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
    public static class Commands
    {
        // A command that lasts some frames: Step after each frame, End once Done.
        public class Running
        {
            int frames;
            readonly Action end;

            public Running(float seconds, Action end)
            {
                frames = Math.Max(1, (int)Math.Ceiling(seconds / Engine.frameTime - 1e-3));
                this.end = end;
            }

            public bool Done => frames <= 0;
            public void Step() => frames--;
            public void End() => end?.Invoke();
        }

        // Runs a command line; returns what still runs over the next frames, or null.
        public static Running Execute(string line, TextWriter output)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) return null;
            int space = line.IndexOf(' ');
            string name = space < 0 ? line : line.Substring(0, space);
            string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            try
            {
                switch (name)
                {
                    case "tree":
                        output.Write(Tree(rest.Length == 0 ? null : rest));
                        return null;
                    case "click":
                        Click(Need(rest));
                        return null;
                    case "type":
                    {
                        int cut = rest.IndexOf(' ');
                        string path = cut < 0 ? rest : rest.Substring(0, cut);
                        Type(Need(path), cut < 0 ? "" : rest.Substring(cut + 1));
                        return null;
                    }
                    case "slide":
                    {
                        int cut = rest.LastIndexOf(' ');
                        Slide(Need(cut < 0 ? rest : rest.Substring(0, cut)), float.Parse(cut < 0 ? "" : rest.Substring(cut + 1), CultureInfo.InvariantCulture));
                        return null;
                    }
                    case "key":
                    {
                        string[] parts = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        var key = Enum.Parse<KeyCode>(parts[0], true);
                        Input.SetKey(key, true);
                        return new Running(Seconds(parts.Length > 1 ? parts[1] : "0"), () => Input.SetKey(key, false));
                    }
                    case "tap":
                        Tap(Need(rest));
                        return new Running(0, () => Input.SetMouseButton(0, false));
                    case "wait":
                        return new Running(Seconds(rest), null);
                    case "quit":
                        Application.Quit();
                        return null;
                    default:
                        output.WriteLine("? unknown command: " + line);
                        return null;
                }
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
            {
                output.WriteLine("? " + line + ": " + e.Message);
                return null;
            }
            catch (Exception e)
            {
                // Thrown by a game handler: Unity logs it and goes on.
                output.WriteLine("Exception: " + e);
                return null;
            }
        }

        static float Seconds(string text) => float.Parse(text, CultureInfo.InvariantCulture);

        static GameObject Need(string path) => Find(path) ?? throw new ArgumentException("no active object at " + path);

        // The active object at a slash path whose first part names a root object; a part "NAME#N" is the Nth active object
        // of that name there (from 1, in the tree's order), where clones share a name.
        public static GameObject Find(string path)
        {
            var roots = new List<Transform>();
            foreach (GameObject root in Engine.Roots())
                if (root.activeInHierarchy) roots.Add(root.transform);
            return Walk(roots, path.Trim('/').Split('/'), 0)?.gameObject;
        }

        static Transform Walk(IEnumerable<Transform> candidates, string[] parts, int index)
        {
            string name = parts[index];
            int nth = 0, hash = name.LastIndexOf('#');
            if (hash > 0 && int.TryParse(name.Substring(hash + 1), out nth) && nth > 0) name = name.Substring(0, hash);
            else nth = 0;
            foreach (Transform child in candidates)
            {
                if (child.name != name || !child.gameObject.activeSelf) continue;
                if (nth > 1)
                {
                    nth--;
                    continue;
                }
                Transform found = index + 1 == parts.Length ? child : Walk(child.Cast<Transform>(), parts, index + 1);
                if (found != null || nth == 1) return found;
            }
            return null;
        }

        // The active hierarchy, two spaces a level, with each Text, InputField, Toggle and Slider value and each AudioSource's clip.
        public static string Tree(string path = null)
        {
            var sb = new StringBuilder();
            if (path == null)
            {
                foreach (GameObject root in Engine.Roots())
                    if (root.activeInHierarchy) Write(sb, root.transform, 0);
            }
            else
            {
                GameObject go = Find(path);
                if (go == null) sb.AppendLine("? no active object at " + path);
                else Write(sb, go.transform, 0);
            }
            return sb.ToString();
        }

        static void Write(StringBuilder sb, Transform t, int depth)
        {
            sb.Append(' ', depth * 2).Append(t.name);
            foreach (Component c in t.gameObject.GetComponents<Component>())
            {
                switch (c)
                {
                    case Text text: sb.Append(" Text=").Append(Quote(text.text)); break;
                    case InputField input: sb.Append(" InputField=").Append(Quote(input.text)); break;
                    case Toggle toggle: sb.Append(" Toggle=").Append(toggle.isOn ? "on" : "off"); break;
                    case Slider slider: sb.Append(" Slider=").Append(slider.value.ToString(CultureInfo.InvariantCulture)); break;
                    case AudioSource audio: sb.Append(" AudioSource=").Append(Quote(audio.clip?.name)).Append(audio.isPlaying ? " playing" : " stopped"); break;
                }
            }
            sb.AppendLine();
            foreach (Transform child in t)
                if (child.gameObject.activeSelf) Write(sb, child, depth + 1);
        }

        static string Quote(string s) => "\"" + (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "") + "\"";

        // A tap as the event system delivers it: pointer down, up and click to the object's handlers (a Button fires onClick),
        // or, where it has none, to the nearest object up from it that has; with the canvas camera.
        public static void Click(GameObject go)
        {
            Camera camera;
            Vector2 point = ScreenPoint(go, out camera);
            while (go.transform.parent != null && Handlers<IPointerDownHandler>(go).Count + Handlers<IPointerUpHandler>(go).Count + Handlers<IPointerClickHandler>(go).Count == 0)
                go = go.transform.parent.gameObject;
            var data = new PointerEventData(GameObject.Find("EventSystem")?.GetComponent<EventSystem>()) { position = point, pressPosition = point, enterEventCamera = camera, pressEventCamera = camera };
            foreach (IPointerDownHandler h in Handlers<IPointerDownHandler>(go)) h.OnPointerDown(data);
            foreach (IPointerUpHandler h in Handlers<IPointerUpHandler>(go)) h.OnPointerUp(data);
            foreach (IPointerClickHandler h in Handlers<IPointerClickHandler>(go)) h.OnPointerClick(data);
        }

        // The enabled behaviours on the object that take that event.
        static List<T> Handlers<T>(GameObject go)
        {
            var list = new List<T>();
            foreach (T h in go.GetComponents<T>())
                if (h is Behaviour b && b.isActiveAndEnabled) list.Add(h);
            return list;
        }

        public static void Type(GameObject go, string text)
        {
            InputField input = go.GetComponent<InputField>() ?? throw new ArgumentException(go.name + " has no InputField");
            input.text = text;
            input.onEndEdit.Invoke(input.text);
        }

        // A drag of the slider's handle: sets its value (onValueChanged fires when it changes).
        public static void Slide(GameObject go, float value)
        {
            Slider slider = go.GetComponent<Slider>() ?? throw new ArgumentException(go.name + " has no Slider");
            slider.value = value;
        }

        // Puts the mouse on the object's screen point and presses the button (released after a frame).
        public static void Tap(GameObject go)
        {
            Camera camera = Camera.main ?? throw new ArgumentException("no main camera");
            Input.mousePosition = camera.WorldToScreenPoint(go.transform.position);
            Input.SetMouseButton(0, true);
        }

        // A UI object's screen point: its world position on an overlay canvas, else through the canvas camera.
        static Vector2 ScreenPoint(GameObject go, out Camera camera)
        {
            Transform root = go.transform;
            while (root.parent != null) root = root.parent;
            Canvas canvas = root.GetComponent<Canvas>();
            camera = canvas != null && canvas.renderMode == RenderMode.ScreenSpaceCamera ? canvas.worldCamera : null;
            if (camera != null)
                return camera.WorldToScreenPoint(go.transform.position);
            return go.transform.position;
        }
    }
}
