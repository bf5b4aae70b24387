using System;
using UnityEngine;

/// <summary>
/// Puts a model's transform where its logic says: position kept on or above the ground (the map's
/// y = 0 plane), yaw about the up axis, or a full heading with roll for flying objects.
/// </summary>
public static class GroundWinger
{
    public const float GroundHeight = 0f;

    static Vector3 OnGround(ViVector3 pos)
    {
        return new Vector3(pos.x, Math.Max(pos.y, GroundHeight), pos.z);
    }

    public static void UpdatePos(ViVector3 pos, Transform tran)
    {
        tran.position = OnGround(pos);
    }

    /// <summary>
    /// yaw is in radians, 0 facing +z; front is the direction the model itself faces.
    /// </summary>
    public static void UpdateYaw(ViVector3 pos, float yaw, ViVector3 front, Transform tran)
    {
        float frontYaw = (float)Math.Atan2(front.x, front.z);
        tran.rotation = Quaternion.Euler(0, ViMath2D.Rad2Deg(yaw - frontYaw), 0);
    }

    /// <summary>
    /// A flying object: placed at translate (not below the ground), facing direction and rolled about
    /// it by roll radians.
    /// </summary>
    public static void Update(ViVector3 translate, ViVector3 direction, float roll, Transform tran)
    {
        tran.position = OnGround(translate);
        Vector3 dir = MathConvert.Convert(direction);
        if (dir != Vector3.zero)
        {
            tran.rotation = Quaternion.LookRotation(dir) * Quaternion.Euler(0, 0, ViMath2D.Rad2Deg(roll));
        }
    }
}
