/*
 * Hands out ring positions around a moving center so several followers can surround it without
 * sharing a spot. EntityTraces keeps one EntityTracePosList per kind of trace: 12 slots for melee
 * and 36 for ranged, while Other maps straight to the center. Each list spreads its slots evenly
 * by angle and rotates them with the yaw provider when UpdateAngle runs. On request it picks the
 * free, unblocked slot closest to the follower's bearing and attaches the follower's node to mark
 * the slot taken. Init must run before use, and deactivating a list releases all its slots.
 */
using System.Collections.Generic;
using ViGame;

public class EntityTraces
{
    public enum TracesType
    {
        Melee,
        Ranged,
        Other,
    }

    ViProvider<ViInt3> _centerPos;

    List<EntityTracePosList> _traceList = new List<EntityTracePosList>();

    public EntityTraces()
    {
        // Creates one list per enum value before Other, so Melee is index 0 and Ranged is index 1.
        for (int i = 0; i < (int)TracesType.Other; ++i)
        {
            _traceList.Add(new EntityTracePosList());
        }
    }

    public void Init(ViProvider<ViInt3> centerPos, ViSimpleProvider<ViAngle> yaw)
    {
        _centerPos = centerPos;

        _traceList[(int)TracesType.Melee].Init(centerPos, yaw, 12);
        _traceList[(int)TracesType.Ranged].Init(centerPos, yaw, 36);
    }

    public void SetActive(bool active)
    {
        for (int i = 0; i < (int)TracesType.Other; ++i)
        {
            _traceList[i].SetActive(active);
        }
    }

    public void GetTracePos(
        Navigator navigator,
        ViInt3 pos, int dist, 
        ViDoubleLinkNode2<TracePosition> node,
        ref int idxPos,
        ref ViProvider<ViInt3> tracePos,
        TracesType type)
    {
        // Other, and anything after it, gets the center itself instead of a slot.
        if (type < TracesType.Other)
        {
            _traceList[(int)type].GetTracePos(
                navigator, pos, dist, node, ref idxPos, ref tracePos);
        }
        else
        {
            tracePos = _centerPos;
        }
    }

    public void UpdateAngle()
    {
        for (int i = 0; i < (int)TracesType.Other; ++i)
        {
            _traceList[i].UpdateAngle();
        }
    }
}

/// <summary>
/// One slot on the ring: its start angle, a direction derived from that angle, the current world
/// position exposed through a provider, and the follower nodes attached to it.
/// </summary>
public class TracePosition
{
    int _angle;
    ViInt3 _dir;
    ViSimpleProvider<ViInt3> _tracePos = new ViSimpleProvider<ViInt3>();
    ViDoubleLink2<TracePosition> _list = new ViDoubleLink2<TracePosition>();

    public TracePosition(int angle)
    {
        // The raw angle is kept for the sector tests; only the copy passed to RotateY is
        // normalized.
        _angle = angle;
        ViAngle.Normalize(ref angle);
        ViGeographicObject.RotateY(angle, ref _dir);
    }

    #region getter
    public ViProvider<ViInt3> PosProvider
    {
        get { return _tracePos; }
    }

    public ViInt3 Position
    {
        get { return _tracePos.Value; }
    }

    public int Angle
    {
        get { return _angle; }
    }
    #endregion

    public void UpdateAngle(int angle, ViInt3 pos)
    {
        _angle = angle;
        ViAngle.Normalize(ref angle);
        ViGeographicObject.RotateY(angle, ref _dir);
    }

    public void Update(int dist, ViInt3 centerPos)
    {
        // Pulls the slot 100 in from the requested distance but never closer than 500: 900 becomes
        // 800, and 300 becomes 500.
        dist = ViMathDefine.Max(500, dist - 100);
        ViInt3 pos = centerPos + ViIntMath.Divide(_dir, dist, 1000);
        _tracePos.SetValue(pos);
    }

    /// <summary>
    /// A slot counts as taken while any node is attached to it.
    /// </summary>
    public bool IsAttach()
    {
        return _list.IsNotEmpty();
    }

    public void Attach(ViDoubleLinkNode2<TracePosition> node)
    {
        _list.PushBack(node);
    }

    public void Clear()
    {
        _list.Clear();
    }
}

public class EntityTracePosList
{
    bool _active = false;
    int _span = 1;
    /// <summary>
    /// Offsets from the best slot, tried in order: 0, +1, -1, +2, -2, and so on.
    /// </summary>
    int[] _searchIndexs;
    ViProvider<ViInt3> _centerPos;
    ViSimpleProvider<ViAngle> _yaw;
    List<TracePosition> _posList = new List<TracePosition>();

    public EntityTracePosList()
    {

    }

    public void SetActive(bool active)
    {
        _active = active;
        if (_active)
        {
            UpdateAngle();
        }
        else
        {
            for (int i = 0; i < _posList.Count; ++i)
            {
                TracePosition pos = _posList[i];
                pos.Clear();
            }
        }
    }

    /// <summary>
    /// Odd counts are rounded up to even. For count 12 the offsets become 0, 1, -1, 2, -2, 3, -3,
    /// 4, -4, 5, -5, 6. The span is 360 / 12 = 30 degrees, which puts slots at 0, 30, up to 330.
    /// </summary>
    public void Init(ViProvider<ViInt3> centerPos, ViSimpleProvider<ViAngle> yaw, int count)
    {
        if (count % 2 != 0)
        {
            ++count;
        }

        _centerPos = centerPos;
        _yaw = yaw;

        _searchIndexs = new int[count];
        _searchIndexs[0] = 0;
        int i = 1;
        int step = 1;
        for (; i < count - 1; ++i)
        {
            _searchIndexs[i] = step;
            ++i;
            _searchIndexs[i] = -step;
            ++step;
        }
        // The last entry is the opposite slot, reached after the paired loop ends.
        _searchIndexs[i] = step;

        _span = 360 / count;
        for (i = 0; i < count; ++i)
        {
            int angle = _span * i;
            TracePosition tracePos = new TracePosition(angle);

            _posList.Add(tracePos);
        }
    }

    /// <summary>
    /// A single wrap is enough because the best slot plus an offset never strays more than one
    /// count outside the range.
    /// </summary>
    public void Normalize(ref int index)
    {
        if (index < 0)
        {
            index = index + _searchIndexs.Length;
        }

        if (index >= _searchIndexs.Length)
        {
            index = index - _searchIndexs.Length;
        }
    }

    public void NormalizeAngle(ref int angle)
    {
        if (angle > 360)
        {
            angle = angle - 360;
        }
        else if (angle < 0)
        {
            angle = angle + 360;
        }
    }

    public void UpdateAngle()
    {
        for (int i = 0; i < _posList.Count;++i )
        {
            TracePosition pos = _posList[i];

            // Slot i starts at span times i plus the current yaw; with span 30, i 11 and yaw 45,
            // the sum 375 wraps to 15.
            int angle = _span * i + _yaw.Value.Value;
            NormalizeAngle(ref angle);

            pos.UpdateAngle(angle, _centerPos.Value);
        }
    }

    public void GetTracePos(
        Navigator navigator,
        ViInt3 pos, int dist, 
        ViDoubleLinkNode2<TracePosition> node,
        ref int idxPos,
        ref ViProvider<ViInt3> tracePos)
    {
        if (!_active)
        {
            tracePos = _centerPos;
        }
        else
        {
            _GetTracePos(navigator, pos, dist, node, ref idxPos, ref tracePos);
        }
    }

    /// <summary>
    /// Finds the sector containing the bearing from the center to pos, then picks that slot or the
    /// next one depending on which edge is nearer. It walks the search offsets to the first
    /// unattached slot whose position the navigator does not report as blocked. That slot gets the
    /// node attached, idxPos is set to its index, and tracePos points at its provider. If no sector
    /// matches or no slot is free, tracePos falls back to the center.
    /// </summary>
    private void _GetTracePos(
        Navigator navigator, 
        ViInt3 pos, int dist,
        ViDoubleLinkNode2<TracePosition> node,
        ref int idxPos,
        ref ViProvider<ViInt3> tracePos)
    {
        int cur = ViGeographicObject.AngleInt(pos - _centerPos.Value);
        if (cur < 0)
        {
            cur += 360;
        }
        int i = 0;
        int start = 0;
        int end = 0;
        for (; i < _posList.Count; ++i)
        {
            TracePosition info = _posList[i];
            start = info.Angle;
            end = _span + start;
            // After rotation a sector can cross 360: for start 345 and span 30 the end wraps to
            // 15, and the bearing must be at least 345 or below 15.
            if (end > 360)
            {
                end -= 360;
                if (cur >= start
                    || cur < end)
                {
                    break;
                }
            }
            else
            {
                if (cur >= start
                    && cur < end)
                {
                    break;
                }
            }
        }

        if (i == _posList.Count)
        {
            tracePos = _centerPos;
            return;
        }

        int dif = cur - start;
        int margin = end - cur;
        // Example: a bearing of 50 in the sector from 30 to 60 is 20 from the start and 10 from
        // the end, so the search centers on the next slot.
        int idx = dif > margin ? (i + 1) : i;
        for (i = 0; i < _searchIndexs.Length; ++i)
        {
            int index = idx + _searchIndexs[i];
            Normalize(ref index);
            TracePosition trace = _posList[index];
            // Index 0 is passed over, so slot 0 is never handed out.
            if (index == 0)
            {
                continue;
            }
            if (!trace.IsAttach())
            {
                // The position is refreshed for this distance before the block test.
                trace.Update(dist, _centerPos.Value);
                if (navigator.IsBlock(trace.PosProvider.Value))
                {
                    continue;
                }
                trace.Attach(node);
                idxPos = index;
                tracePos = trace.PosProvider;
                break;
            }
        }

        if (i == _searchIndexs.Length)
        {
            tracePos = _centerPos;
        }
    }
}
