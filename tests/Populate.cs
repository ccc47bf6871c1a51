// Fills a script's unset scene references the way a prefab's inspector would: blank effects for
// its GameObject fields, a spare transform for its Transform fields, placeholder art.
using System;
using System.Reflection;
using UnityEngine;

public static class Populate
{
    public static T Fill<T>(T script) where T : Component
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            object value = f.GetValue(script);
            if (f.FieldType == typeof(GameObject) && value == null) f.SetValue(script, LevelScene.Effect(f.Name));
            else if (f.FieldType == typeof(GameObject[]) && (value == null || ((Array)value).Length == 0))
                f.SetValue(script, Array.ConvertAll(new int[6], i => LevelScene.Effect(f.Name + i)));
            else if (f.FieldType == typeof(Transform) && value == null)
            {
                GameObject spot = LevelScene.Make(f.Name);
                spot.transform.position = script.transform.position;
                f.SetValue(script, spot.transform);
            }
            else if ((f.FieldType == typeof(Texture2D) || f.FieldType == typeof(Texture)) && value == null) f.SetValue(script, LevelScene.Tex(f.Name));
            else if (f.FieldType == typeof(GUISkin) && value == null) f.SetValue(script, LevelScene.Skin());
            else if (f.FieldType == typeof(GUIStyle) && value == null) f.SetValue(script, new GUIStyle(f.Name));
        }
        return script;
    }

    // The enemy prefab or scene object: its script filled, a solid collider, its clips.
    public static GameObject Enemy(Type script, string tag, float x, float z, params string[] clips)
    {
        GameObject go = LevelScene.Make(script.Name, tag, x, 0, z);
        Fill((Component)go.AddComponent(script));
        LevelScene.Clips(go, clips.Length > 0 ? clips : new[] { "idle", "at", "at1", "at2", "die", "dead", "walk", "hide", "up", "run", "hit" });
        LevelScene.Body(go, false);
        return go;
    }
}
