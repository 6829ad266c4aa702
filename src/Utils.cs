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
}
