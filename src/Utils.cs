using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;

public static class Utils
{
    /// <summary>
    /// The components of type T in the loaded scene, including those on inactive objects when
    /// includeInactive is set.
    /// </summary>
    public static List<T> FindObjectsInAllLoadedScenes<T>(bool includeInactive) where T : Component
    {
        return new List<T>(Object.FindObjectsOfType<T>(includeInactive));
    }

    /// <summary>
    /// True when the layer of obj is one of the layers in the mask.
    /// </summary>
    public static bool IsObjectInLayerMask(LayerMask layerMask, GameObject obj)
    {
        return (layerMask.value & (1 << obj.layer)) != 0;
    }

    /// <summary>
    /// Adds the scripts of the game object that implement T to the given list; the caller clears
    /// it.
    /// </summary>
    public static void GetScriptsWithInterfaceNonAlloc<T>(ref List<T> scripts, GameObject gameObject)
    {
        scripts.AddRange(gameObject.GetComponents<T>());
    }

    /// <summary>
    /// Picks the value for the kind of control in use, judged by the devices present: a controller
    /// first, then a touch screen, then a keyboard; fallback when none of them is there.
    /// </summary>
    public static T DetectActiveControl<T>(T ifTouch, T ifKeyboard, T ifController, T fallback)
    {
        if (Gamepad.current != null)
        {
            return ifController;
        }
        if (Touchscreen.current != null)
        {
            return ifTouch;
        }
        if (Keyboard.current != null)
        {
            return ifKeyboard;
        }
        return fallback;
    }

    /// <summary>
    /// The child of parent with that name; a new empty child is made when there is none.
    /// </summary>
    public static Transform FindOrCreate(Transform parent, string name)
    {
        var child = parent.Find(name);
        if (child == null)
        {
            child = new GameObject(name).transform;
            child.SetParent(parent, false);
        }
        return child;
    }

    /// <summary>
    /// Destroys the object at once, so editor-time tools see it gone before they go on.
    /// </summary>
    public static void SmartDestroy(GameObject obj)
    {
        Object.DestroyImmediate(obj);
    }

    /// <summary>
    /// A copy of the prefab (with its children and components) under parent.
    /// </summary>
    public static GameObject SmartInstantiate(GameObject prefab, Transform parent)
    {
        return Object.Instantiate(prefab, parent);
    }

    /// <summary>
    /// True with the given probability. At or below epsilon it is always false, at or above
    /// 1 - epsilon always true.
    /// </summary>
    public static bool RandomResult(float probability, float epsilon)
    {
        if (probability <= epsilon)
            return false;
        if (probability >= 1f - epsilon)
            return true;
        return Random.Range(0f, 1f) < probability;
    }

    /// <summary>
    /// A random index, each picked in proportion to its ratio; ratios of 0 or less are never
    /// picked. -1 when no ratio is above 0.
    /// </summary>
    public static int RandomResultForRatios(float[] ratios)
    {
        float total = 0f;
        foreach (var ratio in ratios)
        {
            if (ratio > 0f)
                total += ratio;
        }
        if (total <= 0f)
            return -1;

        float pick = Random.Range(0f, total);
        int last = -1;
        for (int i = 0; i < ratios.Length; i++)
        {
            if (ratios[i] <= 0f)
                continue;
            if (pick < ratios[i])
                return i;
            pick -= ratios[i];
            last = i;
        }
        return last;
    }

    /// <summary>
    /// A unit vector perpendicular to the given one.
    /// </summary>
    public static Vector3 CreateNormal(Vector3 vector)
    {
        var other = Mathf.Abs(vector.normalized.y) < 0.9f ? Vector3.up : Vector3.right;
        return Vector3.Cross(vector, other).normalized;
    }

    /// <summary>
    /// The components on obj that implement the interface T.
    /// </summary>
    public static void GetScriptsWithInterface<T>(out List<T> scripts, GameObject obj)
    {
        scripts = new List<T>(obj.GetComponents<T>());
    }
}
