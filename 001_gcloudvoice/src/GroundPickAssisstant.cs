using UnityEngine;

/// <summary>
/// Picks what the mouse points at in the battle scene: a living unit whose body covers the picked
/// ground point, else the ground point itself (the y = 0 plane seen through the scene camera).
/// </summary>
public static class GroundPickAssisstant
{
    /// <summary>
    /// The target is left as it was when there is no scene camera or the ray misses the ground.
    /// </summary>
    public static void GetApplyTarget(ref ApplyTarget target)
    {
        Camera camera = GlobalGameObject.Instance.SceneCamera;
        if (camera == null)
        {
            return;
        }

        Ray ray = camera.ScreenPointToRay(Input.mousePosition);
        if (ray.direction.y >= 0)
        {
            return;
        }
        Vector3 hit = ray.origin + ray.direction * ((GroundWinger.GroundHeight - ray.origin.y) / ray.direction.y);
        ViInt3 pos = hit.ToInt3();
        pos.y = 0;

        GameUnit picked = null;
        long nearest = long.MaxValue;
        foreach (EntityControllor controllor in EntityManage.Instance.AllEntity.Values)
        {
            GameUnit unit = controllor.LogicEntity;
            if (unit == null || unit.IsDead())
            {
                continue;
            }
            long dist2 = ViMath2D.Length2(unit.Position, pos);
            long radius = unit.BodyRadius;
            if (dist2 <= radius * radius && dist2 < nearest)
            {
                nearest = dist2;
                picked = unit;
            }
        }

        if (picked != null)
        {
            target.Init(picked);
        }
        else
        {
            target.Init(pos);
        }
    }
}
