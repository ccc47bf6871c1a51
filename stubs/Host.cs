// The stand-in engine's own host API (not Unity's): what Unity's player does around the scripts.
// The example and the tests use it to reset the engine, make prefabs, run frames, queue clicks,
// touches, tilt and keys, and read back the GUI drawn, the scene asked for and the log.
using System.Collections.Generic;
using UnityEngine;

namespace StandIn
{
    public static class Host
    {
        // Empties the scene and puts time, input, GUI and the quality level back to their start.
        public static void Reset()
        {
            Scene.Reset();
            GUI.Reset();
            Input.Reset();
            Debug.log.Clear();
            Time.time = Time.deltaTime = Time.smoothDeltaTime = 0;
            Time.timeScale = 1;
            AudioListener.pause = false;
            AudioListener.volume = 1;
            QualitySettings.level = 3;
            Application.loadedLevel = 0;
            Application.loadedLevelName = "";
            Application.unloadPending = Application.quitAsked = false;
            Application.urlOpened = null;
            PlayerPrefs.Reload();
            SetScreen(960, 640);
        }

        public static void Seed(int seed) { Random.source = new System.Random(seed); }

        public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

        // Takes a GameObject (with its children) out of the scene, to be Instantiated.
        public static GameObject Prefab(GameObject go)
        {
            go.isPrefab = true;
            return go;
        }

        public static void Frame(float deltaTime = 1f / 30) { Scene.Frame(deltaTime); }

        public static void Run(float seconds, int framesPerSecond = 30)
        {
            int frames = Mathf.RoundToInt(seconds * framesPerSecond);
            for (int i = 0; i < frames; i++) Frame(1f / framesPerSecond);
        }

        // A click at a GUI point (origin top left), taken by the first Button of the next frame
        // that holds it.
        public static void Click(float x, float y) { GUI.click = new Vector2(x, y); }

        // Clicks the middle of the last frame's first button drawn with this style, text or
        // texture name; false when there was none.
        public static bool ClickButton(string styleTextOrImage)
        {
            GUIControl b = Controls.Find(c => c.kind == "Button" && (c.style == styleTextOrImage || c.text == styleTextOrImage || c.image == styleTextOrImage));
            if (b == null) return false;
            Click(b.rect.center.x, b.rect.center.y);
            return true;
        }

        public static void Type(string text) { GUI.typed = text; }

        public static void SetTouches(params Touch[] touches) { Input.touchList = touches; }

        public static Touch Touch(float x, float y, TouchPhase phase, float dx = 0, float dy = 0)
        {
            return new Touch { position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy), phase = phase };
        }

        public static void SetMouse(float x, float y, bool down)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Hold("mouse0", down);
        }

        public static void SetAcceleration(Vector3 acceleration) { Input.acceleration = acceleration; }
        public static void SetKey(KeyCode key, bool down) { Hold(key.ToString(), down); }
        public static void SetButton(string name, bool down) { Hold(name, down); }
        public static void SetAxis(string name, float value) { Input.axes[name] = value; }

        static void Hold(string name, bool down)
        {
            if (down) Input.held.Add(name); else Input.held.Remove(name);
        }

        public static List<GUIControl> Controls { get { return GUI.lastFrame; } }
        public static string SceneAsked { get { return Scene.levelAsked; } }
        public static string UrlOpened { get { return Application.urlOpened; } }
        public static bool QuitAsked { get { return Application.quitAsked; } }
        public static List<string> Log { get { return Debug.log; } }
    }
}
