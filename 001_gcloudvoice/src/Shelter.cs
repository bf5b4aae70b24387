/*
 * Keeps a grid of cover heights and dynamic cover groups loaded from a byte stream, and tracks
 * which units stand in which group. LoadMap must run first, because it fixes the grid size, the
 * world-to-grid factors and offset, and creates every group. Nodes then enter through PushBack or
 * AddNewNode, and Active starts a periodic tick that moves each node whose grid cell now lies in a
 * different group. Group membership is counted per faction in a shared TeamsDynamicShelter, which
 * GetHight reads so that a team inside a group sees that group's cells as height 0. IsBlock,
 * IsVisible and IsVisibleFow walk grid lines over those heights.
 */
using System;
using System.Collections.Generic;

public class Shelter : ViDeletableInterface
{

    private int mWidth;
    private int mHeight;

    private ViFactor mWidthScale;
    private ViFactor mHeightScale;

    private ViFactor mWidthScaleR;
    private ViFactor mHeightScaleR;

    private ViFactor mWorldTextScale;

    private ViInt3 mOffset;

    /// <summary>
    /// Indexed [x, z]; LoadMap fills each cell with its group index and the height derived from it.
    /// </summary>
    private ShelterStruct[,] mHeights;

    public Dictionary<int, ShelterGroup> DynamicShelterGroup
    {
        get { return mDynamicShelterGroup; }
    }

    public ShelterStruct[,] Heights
    {
        get { return mHeights; }
    }

    /// <summary>
    /// Like WidthScale below, this returns the inverse factor, the one WorldToTex uses to map world
    /// to grid, not the grid-to-world factor.
    /// </summary>
    public ViFactor HeightScale
    {
        get { return mHeightScaleR; }
    }

    public ViFactor WidthScale
    {
        get { return mWidthScaleR; }
    }


    public ViFactor WorldToTexScale
    {
        get { return mWorldTextScale; }
    }

    public int Width
    {
        get { return mWidth; }
    }

    public int Height
    {
        get { return mHeight; }
    }

    /// <summary>
    /// Stops the tick and clears every group's node list; mHeights is dropped, so LoadMap has to
    /// run again before any grid lookup.
    /// </summary>
    public void Destroy()
    {
        mHeights = null;
        _timeNode.Detach();
        foreach (var it in mDynamicShelterGroup)
        {
            it.Value.Destroy();
        }
        mTeamsDynamicShelter.Destroy();
    }

    public void LoadMap(Byte[] data,int width, int height, ViRect area)
    {
        ViIStream stream = new ViIStream();
        stream.Init(data, 0, data.Length);
        // The stream holds the grid width and height, then one int per cell, with z rows outermost
        // and x innermost.
        stream.Read(out mWidth);
        stream.Read(out mHeight);

        mHeights = new ShelterStruct[mWidth, mHeight];
        // Grid-to-world factors are built from the world area size and the grid size, and their
        // inverses map world positions to grid cells.
        mWidthScale = new ViFactor(width, mWidth);
        mHeightScale = new ViFactor(height, mHeight);
        mWidthScaleR = mWidthScale.Inverse;
        mHeightScaleR = mHeightScale.Inverse;
        mOffset = new ViInt3(area.x, 0, area.y);
        // Multiplies both inverse factors, so it scales an area rather than a length.
        mWorldTextScale = new ViFactor(mWidthScaleR.nom * mHeightScaleR.nom, mWidthScaleR.den * mHeightScaleR.den);
        for (int k = 0; k < mHeight; k++)
        {
            for (int i = 0; i < mWidth; i++)
            {
                int h=0;
                stream.Read(out h);
                ShelterStruct temp = new ShelterStruct();
                temp.mDynamicGroupIndex = h;
                // Values above 1 mark a dynamic group: the cell's coordinates go into that group,
                // which is created the first time it is seen, and the height becomes the value
                // plus 100, so 3 gives 103.
                if (h > 1)
                {
                    ShelterGroup temp1;
                    if (!mDynamicShelterGroup.ContainsKey(h))
                    {
                        temp1 = new ShelterGroup();
                        mDynamicShelterGroup[h] = temp1;
                    }
                    else
                    {
                        temp1 = mDynamicShelterGroup[h];
                    }
                    temp1.VectorList.Add(new ViInt3(i, 0,k));

                    h += 100; 
                }
                else
                {
                    // Values 0 and 1 become heights 0 and 256; only 256 is above the blocking
                    // limit of 50.
                    h *= 256;
                }
                temp.mHeight = h;
                mHeights[i, k] = temp;
            }
        }
        // The loop only adds groups for values above 1, so the static groups 0 and 1 are always
        // created fresh here.
        mDynamicShelterGroup[0] = new ShelterGroup();
        mDynamicShelterGroup[1] = new ShelterGroup();
    }

    /// <summary>
    /// Per-faction counts of nodes in each dynamic group; Init passes its count here, and GetHight
    /// reads it.
    /// </summary>
    TeamsDynamicShelter mTeamsDynamicShelter = new TeamsDynamicShelter();

    LogicLodTickNode _timeNode = new LogicLodTickNode();
    /// <summary>
    /// Keyed by group index; holds groups 0 and 1 plus every value above 1 found in the map.
    /// </summary>
    Dictionary<int, ShelterGroup> mDynamicShelterGroup=new Dictionary<int, ShelterGroup>();

    public void Init(int count)
    { 
        mTeamsDynamicShelter.Init(count); 
    }
    public void Active()
    {
        AttachUpdate();
    }
    public  void PushBack(ShelterNode node)
    {
        AddNewNode(node);
    }
    public void AddNewNode(ShelterNode node)
    {
        // The position is shifted by the offset, scaled by the inverse factor and divided by 1000
        // to get a grid cell; UpdateShelter and IsBlock use the same conversion.
        int x = ViIntMath.Divide((node.Entity.Position.x - mOffset.x) * mWidthScaleR, 1000);
        int z = ViIntMath.Divide((node.Entity.Position.z - mOffset.z) * mHeightScaleR, 1000);
        int newIndex = GetShelterGroupIndex(x,z);
        AddBlock(node, newIndex );
    }

    public void AttachUpdate()
    {
        // Each OnUpdate pass ends by calling this again, so the tick is re-armed with a span of 50
        // every time.
        _timeNode.SetSpan(50);
        _timeNode.Attach(OnUpdate);

    }
    public void OnUpdate(int deltaTime)
    {
        foreach (var key in mDynamicShelterGroup)
        {
            ViDoubleLink1<ShelterNode> nodeList = key.Value.nodeList;
            ViDoubleLinkNode1<ShelterNode> it = nodeList.GetHead();
            while (!nodeList.IsEnd(it))
            {
                ShelterNode node = it as ShelterNode;
                // Advance before UpdateShelter, because it may unlink the node and push it onto
                // another group's list.
                ViDoubleLink1<ShelterNode>.Next(ref it);

                UpdateShelter(node);
            }
        }
        AttachUpdate();
    }

    void UpdateShelter(ShelterNode node)
    {
        int x = ViIntMath.Divide((node.Entity.Position.x - mOffset.x) * mWidthScaleR, 1000);
        int z = ViIntMath.Divide((node.Entity.Position.z - mOffset.z) * mHeightScaleR, 1000);
        int newIndex = GetShelterGroupIndex(x, z);
        // A node is moved only when its group index changes; moving between cells of the same
        // group does nothing.
        if (node.GroupIndex != newIndex)
        {
            ChangeShelter(node,newIndex);
        }
    }
    void ChangeShelter(ShelterNode node, int newid)
    {
        // DecBlock must run before AddBlock, because it uses the old GroupIndex for the team count
        // and OnLeave, and AddBlock then overwrites it.
        DecBlock(node);
        AddBlock(node,newid);
    }
    public void AddBlock(ShelterNode node, int newIndex)
    {
        
        node.GroupIndex = newIndex;
        // An index with no loaded group gets no list entry, but the index is still stored on the
        // node.
        if (mDynamicShelterGroup.ContainsKey(newIndex))
        {
            ShelterGroup shl = mDynamicShelterGroup[newIndex];
            shl.nodeList.PushBack(node);
        }
        // Ground indices (1 and below) are not counted per team and raise no enter event.
        if (!node.IsGround())
        {
            mTeamsDynamicShelter.AddBlock(node.Faction, newIndex);
            node.OnEnter();
        }
    }

    public void DecBlock(ShelterNode node)
    {
        if (!node.IsGround())
        {
            mTeamsDynamicShelter.DecBlock(node.Faction, node.GroupIndex);
            node.Detach();
            node.OnLeave();
        }
    }

    /// <summary>
    /// Form for callers with no node; it only adjusts the team count.
    /// </summary>
    public void DecBlock(int teamID, int index)
    {
        if (!ShelterNode.IsGround(index))
        {
            mTeamsDynamicShelter.DecBlock(teamID, index);
        }
    }

    public bool IsBlock(int teamID, ViInt3 from, ViInt3 to)
    {
        int x = ViIntMath.Divide((from.x - mOffset.x) * mWidthScaleR, 1000);
        int z = ViIntMath.Divide((from.z - mOffset.z) * mHeightScaleR, 1000);
        int x2 = ViIntMath.Divide((to.x - mOffset.x) * mWidthScaleR, 1000);
        int z2 = ViIntMath.Divide((to.z - mOffset.z) * mHeightScaleR, 1000);
        return !IsVisible(teamID, x, z, x2, z2);
    }

    /// <summary>
    /// Bresenham walk from the start cell to the end cell. Any cell, start and end included, whose
    /// height for this team is above 50 blocks the view, and equal endpoints count as visible at
    /// once. On a tie (err2 == dx), z still steps when moving toward +z. Example, (0,0) to (2,1):
    /// dx 2, dz 1, err 1. The first pass steps x and, by the tie rule, z, reaching (1,1) with err
    /// 2. The next pass steps x to (2,1), so cells (0,0), (1,1) and (2,1) are checked.
    /// </summary>
    public bool IsVisible(int teamID, int sx, int sz, int fx, int fz)
    {
		int dx = ViMathDefine.Abs(fx - sx);
		int dz = ViMathDefine.Abs(fz - sz);
		int ix = sx < fx ? 1 : -1;
        int iz = sz < fz ? 1 : -1;
        int err = dx - dz;
        if (sx == fx && sz == fz)
        {
            return true;
        }
        while (true)
        {
            if (GetHight(teamID,sx, sz) > 50)
            {
                return false;
            }
            if (sx == fx && sz == fz)
            {
                return true;
            }
            int err2 = err << 1;
            if (err2 > -dz)
            {
                err -= dz;
                sx += ix;
            }
            else if (err2 == dx && ix > 0)
            {
                err -= dz;
                sx += ix;
            }

            if (err2 < dx)
            {
                err += dx;
                sz += iz;
            }
            else if (err2 == dx && iz > 0)
            {
                err += dx;
                sz += iz;
            }
        }
    }

    /// <summary>
    /// Walks the same line but lets the view run into walls (height above 50). It fails only when a
    /// wall cell is followed by a cell of 50 or less before the target, so open cells behind a wall
    /// stay hidden. The target check comes first, so the target's own height is never tested.
    /// </summary>
    public bool IsVisibleFow(int teamID,int sx, int sy, int fx, int fy)
    {
        int dx = ViMathDefine.Abs(fx - sx);
		int dy = ViMathDefine.Abs(fy - sy);
		int ix = sx < fx ? 1 : -1;
		int iy = sy < fy ? 1 : -1;
        int err = dx - dy;
        bool isWallLast = GetHight(teamID, sx, sy) > 50;
        while (true)
        {
            if (sx == fx && sy == fy)
            {
                return true;
            }
            if (isWallLast)
            {
                if (GetHight(teamID, sx, sy) <= 50)
                {
                    return false;
                }
            }

            isWallLast = GetHight(teamID, sx, sy) > 50;
            int err2 = err << 1;
            if (err2 > -dy)
            {
                err -= dy;
                sx += ix;
            }
            else if (err2 == dx && ix > 0)
            {
                err -= dy;
                sx += ix;
            }
            if (err2 < dx)
            {
                err += dx;
                sy += iy;
            }
            else if (err2 == dx && iy > 0)
            {
                err += dx;
                sy += iy;
            }
        }
    }

    public int GetHight(int teamID,int x, int z)
    {
        // Cells outside the grid read as 255, which blocks in both line walks.
        if (x < 0 || x >= mWidth || z < 0 || z >= mHeight)
        {
            return 255;
        }
        ShelterStruct ss = mHeights[x, z];
        //判断己方的活动掩码
        if (ss.mDynamicGroupIndex > 0 && mTeamsDynamicShelter.IsTeamInGroup(teamID, ss.mDynamicGroupIndex))
        {
            return 0;
        }
        return ss.mHeight;
    }

    public ViInt3 TexToWorld(ViInt3 position)
    {
        // Grid to world; y passes through unchanged.
        position.x = (mWidthScale * position.x).integer + mOffset.x;
        position.z = (mHeightScale * position.z).integer + mOffset.z;
        return position;
    }

    public ViInt3 WorldToTex(ViInt3 position)
    {
        // Only x and z are set, so y in the result keeps its default.
        ViInt3 inrt = new ViInt3();
        position -=mOffset;
        inrt.x = (mWidthScaleR * position.x).integer;
        inrt.z = (mHeightScaleR * position.z).integer;
        return inrt;
    }
    //掩码层级0,1是静态掩码
    //2-n是动态掩码
    /// <summary>
    /// 获取掩码层级,天然掩码和动态掩码
    /// </summary>
    /// <returns>The shelter index.</returns>
    /// <param name="x">The x coordinate.</param>
    /// <param name="z">The z coordinate.</param>
    public int GetShelterGroupIndex(int x, int z)
    {
        // A cell outside the grid counts as group 0, a ground index.
        if (x < 0 || x >= mWidth || z < 0 || z >= mHeight)
        {
            return 0;
        }
        ShelterStruct ss = mHeights[x, z];
        return ss.mDynamicGroupIndex;
    }

    public ViDoubleLink1<ShelterNode> GetGroupNodeList(int index)
    {
        if (mDynamicShelterGroup.ContainsKey(index))
        {
			ShelterGroup  sg=mDynamicShelterGroup[index];
			return sg.nodeList;
        }
        // Returns null when no group was loaded for this index.
        return null;
    }
}
