/*
 * Plain data types: three vertical box points, four clip plane corners, and bit flags naming top,
 * center and bottom.
 */
using System;
using UnityEngine;

namespace Invector
{
    public struct BoxPoint
    {
        public Vector3 top;
        public Vector3 center;
        public Vector3 bottom;
    }

    public struct ClipPlanePoints
    {
        public Vector3 UpperLeft;
        public Vector3 UpperRight;
        public Vector3 LowerLeft;
        public Vector3 LowerRight;
    }

    /// <summary>
    /// Values are powers of two so they combine, e.g. Top | Bottom is 5.
    /// </summary>
    [Flags]
    public enum HitBarPoints
    {
        None = 0,
        Top = 1,
        Center = 2,
        Bottom = 4
    }
}
