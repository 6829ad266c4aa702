using System.Collections.Generic;
using UnityEngine;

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
}
