using System.Collections.Generic;
using UnityEngine;

public static class Utils
{
    /// <summary>
    /// Adds the scripts of the game object that implement T to the given list; the caller clears
    /// it.
    /// </summary>
    public static void GetScriptsWithInterfaceNonAlloc<T>(ref List<T> scripts, GameObject gameObject)
    {
        scripts.AddRange(gameObject.GetComponents<T>());
    }
}
