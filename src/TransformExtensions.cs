using UnityEngine;

public static class TransformExtensions
{
    /// <summary>
    /// Changes the world z alone.
    /// </summary>
    public static void SetPositionZ(this Transform transform, float z)
    {
        Vector3 position = transform.position;
        position.z = z;
        transform.position = position;
    }

    /// <summary>
    /// Changes the local z alone.
    /// </summary>
    public static void SetLocalPositionZ(this Transform transform, float z)
    {
        Vector3 position = transform.localPosition;
        position.z = z;
        transform.localPosition = position;
    }
}
