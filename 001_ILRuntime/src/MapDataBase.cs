using System;

/// <summary>
/// What every object placed on an adventure map has: its id, image and cell, and how the image is
/// turned.
/// </summary>
[Serializable]
public class MapDataBase
{
    public string GuidId;
    public string ImageName;
    public int X;
    public int Y;
    public bool FlipX;
    public bool FlipY;
    /// <summary>
    /// Rotation of the image in degrees.
    /// </summary>
    public int Angle;
}
