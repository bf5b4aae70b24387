using System;
using UnityEngine;

/// <summary>
/// Fog of war of one faction over the shelter grid: a cell is seen when a living unit of the faction
/// has it within its view range and the shelter's walls (grass and other cover the faction is not
/// inside) do not hide it. Visible holds one byte per shelter cell, 255 seen and 0 fogged, row by
/// row; FOWEffect shows it on the scene camera.
/// </summary>
public class FOWSystem : MonoBehaviour
{
    public static FOWSystem instance;

    public int faction;
    /// <summary>
    /// Size of the map the fog covers, in map units.
    /// </summary>
    public Vector2 WorldSize;
    public Shelter shelter;

    private byte[] _visible;

    public byte[] Visible
    {
        get { return _visible; }
    }

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    public void UpdateFow()
    {
        if (shelter == null || shelter.Heights == null)
        {
            return;
        }

        int width = shelter.Width;
        int height = shelter.Height;
        if (_visible == null || _visible.Length != width * height)
        {
            _visible = new byte[width * height];
        }
        Array.Clear(_visible, 0, _visible.Length);

        foreach (EntityControllor controllor in EntityManage.Instance.AllEntity.Values)
        {
            GameUnit unit = controllor.LogicEntity;
            if (unit == null || unit.Faction != faction || unit.IsDead())
            {
                continue;
            }

            ViInt3 center = Cell(unit.Position);
            int range = Cell(unit.Position + new ViInt3(unit.Property.View, 0, 0)).x - center.x;
            for (int z = Math.Max(center.z - range, 0); z <= Math.Min(center.z + range, height - 1); ++z)
            {
                for (int x = Math.Max(center.x - range, 0); x <= Math.Min(center.x + range, width - 1); ++x)
                {
                    int dx = x - center.x;
                    int dz = z - center.z;
                    int index = z * width + x;
                    if (_visible[index] == 0 && dx * dx + dz * dz <= range * range
                        && shelter.IsVisibleFow(faction, center.x, center.z, x, z))
                    {
                        _visible[index] = 255;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shelter cell of a world position: WorldToTex works in map units, positions are 1000 to one
    /// (as Shelter.IsBlock converts them).
    /// </summary>
    ViInt3 Cell(ViInt3 position)
    {
        ViInt3 tex = shelter.WorldToTex(position);
        return new ViInt3(ViIntMath.Divide(tex.x, 1000), 0, ViIntMath.Divide(tex.z, 1000));
    }
}
