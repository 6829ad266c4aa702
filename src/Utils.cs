using UnityEngine.InputSystem;

/// <summary>
/// Helpers shared by the game's scripts.
/// </summary>
public static class Utils
{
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
