// Scene building in code: what Unity's scene files do for the start and the tests (objects, components, Inspector fields).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class SceneKit
{
    /// <summary>A new object, under a parent if given, with the named components.</summary>
    public static GameObject Make(string name, Transform parent = null, Vector3? position = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        if (position.HasValue) go.transform.position = position.Value;
        return go;
    }

    /// <summary>Adds a component and sets Inspector fields given as name, value pairs.</summary>
    public static T Add<T>(GameObject go, params object[] fields) where T : Component
    {
        T c = go.AddComponent<T>();
        for (int i = 0; i + 1 < fields.Length; i += 2) Host.Set(c, (string)fields[i], fields[i + 1]);
        return c;
    }

    /// <summary>
    /// Gives every Inspector reference that is still empty a plain object of its type, as a scene
    /// where everything is wired: arrays get `length` slots. Game scripts made this way sit on
    /// inactive objects, filled one level deep.
    /// </summary>
    public static void Fill(Component target, int length = 32, int depth = 1)
    {
        Transform holder = Make(target.GetType().Name + ".fill", target.transform).transform;
        for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (f.IsInitOnly || !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
                object v = f.GetValue(target);
                if (f.FieldType.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType.GetElementType()))
                {
                    var arr = v as Array;
                    if (arr == null || arr.Length == 0) arr = Array.CreateInstance(f.FieldType.GetElementType(), length);
                    for (int i = 0; i < arr.Length; i++)
                        if ((arr.GetValue(i) as UnityEngine.Object) == null) arr.SetValue(Placeholder(f.FieldType.GetElementType(), f.Name + i, holder, depth), i);
                    f.SetValue(target, arr);
                }
                else if (typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) && (v as UnityEngine.Object) == null)
                    f.SetValue(target, Placeholder(f.FieldType, f.Name, holder, depth));
            }
        }
    }

    static object Placeholder(Type type, string name, Transform holder, int depth)
    {
        if (type == typeof(GameObject)) return Make(name, holder);
        if (type == typeof(Transform)) return Make(name, holder).transform;
        if (!typeof(Component).IsAssignableFrom(type))
            return type.IsAbstract ? null : Activator.CreateInstance(type, true);
        if (type.IsAbstract) return null;
        GameObject go = Make(name, holder);
        bool gameScript = type.Assembly != typeof(GameObject).Assembly;
        if (gameScript) go.SetActive(false);
        Component c = go.AddComponent(type);
        if (gameScript && depth > 0) Fill(c, 32, depth - 1);
        return c;
    }
}
