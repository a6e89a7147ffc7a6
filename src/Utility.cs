using UnityEngine;

public static class Utility
{
    /// <summary>
    /// The first touch's screen position.
    /// </summary>
    public static Vector3 touchPosition()
    {
        Vector2 position = Input.GetTouch(0).position;
        return new Vector3(position.x, position.y, 0);
    }
}
