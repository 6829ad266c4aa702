using UnityEngine;

public static class UtilsTransform
{
    /// <summary>
    /// Sets only the z of the local euler angles; x and y stay as they are.
    /// </summary>
    public static void SetLocalEulerAngleZ(this Transform transform, float z)
    {
        var euler = transform.localEulerAngles;
        transform.localEulerAngles = new Vector3(euler.x, euler.y, z);
    }
}
