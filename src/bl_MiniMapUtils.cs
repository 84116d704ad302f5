using UnityEngine;

public static class bl_MiniMapUtils
{
    /// <summary>
    /// Calculate Mini map position
    /// This had to be calculate by distance to center
    /// </summary>
    public static Vector3 CalculateMiniMapPosition(Vector3 viewPoint, RectTransform maxAnchor)
    {
        // Maps a 0..1 viewport point to an offset from the rect's centre, and z becomes 0. For
        // example, x 0.75 in a 200-wide rect gives 150 - 100 = 50.
        viewPoint = new Vector2(((viewPoint.x * maxAnchor.sizeDelta.x) - (maxAnchor.sizeDelta.x * 0.5f)),
                                                       ((viewPoint.y * maxAnchor.sizeDelta.y) - (maxAnchor.sizeDelta.y * 0.5f)));
        return viewPoint;
    }
}
