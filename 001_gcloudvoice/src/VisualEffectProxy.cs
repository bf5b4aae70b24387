using UnityEngine;
using UnityEngine.Events;

using vnxb;


public struct PathFileStruct
{
    public string Path;
    public string File;
    public PathFileStruct(string path, string file) { Path = path; File = file; }
    public bool IsEmpty() { return string.IsNullOrEmpty(File); }
};

public struct TravelExpressData {
    public ViProvider<ViInt3> FromPos;
    public ViProvider<ViInt3> ToPos;
    public int Gravity;
    public int FlySpeed;
    public int Duration;
    public PathFileStruct Resource;
}

public enum TravelType
{
    /// <summary>
    /// Normal is 0, the value of an unset field.
    /// </summary>
    Normal = 0,
    ImmDel,     // direct del
    FadeInOut,  // tween trans
}

public enum VisualAutoScale
{ // dynamic scale effect size when play
    NONE = 0,
    HEIGHT,   // only can change effect height
    RADIUS,   // change effect width and depth with radius
    /// <summary>
    /// TOTAL is 3, the count of scale modes before it.
    /// </summary>
    TOTAL,
}
