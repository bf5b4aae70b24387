/*
 * Runs one match on the client side. OnReady turns the space record and the member list into a
 * GameInitData, fills empty slots with robots, creates the space and sets the local faction.
 * OnStart resets the frame counter and random seed and starts FrameSynchr. Each OnTick then queues
 * one server frame as a pooled packet and records the server frame number. Unless GameClient is
 * replaying, a replay log is built alongside: a header from OnReady, one record per OnTick that
 * carries data, and a tail from OnEnd. Instance points at the live object between Start and
 * PreEnd.
 */
using UnityEngine;
public class CellGame : ViSimpleEntity<CellGameReceiveProperty>, ViEntity, ViRPCEntity
{
    public static CellGame Instance;

    #region 逻辑帧
    /// <summary>
    /// True after OnPause and after OnEnd; only OnContinue clears it, so a continue arriving after
    /// the end would unpause.
    /// </summary>
    public bool Pause{get{return _pause;}}

	/// <summary>
	/// Makes OnEnd run once; a second call returns before writing a second tail.
	/// </summary>
	private bool	_end = false;
	private bool	_pause = false;
	
	/// <summary>
	/// Last frame number handed to any OnTick overload; WriteTail stamps the tail with it.
	/// </summary>
	private uint	_frameNum = 0;


	/// <summary>
	/// Scratch buffers for the 4-byte frame and length fields, reused by every replay write rather
	/// than allocated per frame.
	/// </summary>
	private byte[]	_frameBytes = new byte[4];
	private byte[]	_lengthBytes = new byte[4];
	
	/// <summary>
	/// Fallback counts, returned when no SpaceStruct matches the space ID.
	/// </summary>
	private static int DefaultFactionCount = 2;
	private static int DefaultMemberCount = 5;

    /// <summary>
    /// Update-list node; ClearCallback empties and detaches it.
    /// </summary>
    private ViRefNode2<ViEntity> _attachUpdate = new ViRefNode2<ViEntity>();

	/// <summary>
	/// With no record for the space, gives the default 2 factions of 5 and returns false. Otherwise
	/// clamps FactionCount to 1..3 and FactionMemberCount to 1..10, so a record with 12 members
	/// yields 10.
	/// </summary>
	public static bool GetSpaceFactionInfo(uint spaceID, out int factionCount, out int memberCount)
	{
		factionCount = DefaultFactionCount;
		memberCount = DefaultMemberCount;

		SpaceStruct spaceStruct = ViSealedDB<SpaceStruct>.Data (spaceID);
		if (spaceStruct == null) 
		{
			return false;
		}

        factionCount = ViMathDefine.Clamp(spaceStruct.FactionCount, 1, 3);
        memberCount = ViMathDefine.Clamp(spaceStruct.FactionMemberCount, 1, 10);
		return true;
	}

	/// <summary>
	/// Same as GetSpaceFactionInfo, but reads the match counts of this entity's own SpaceID.
	/// </summary>
	public bool GetSpaceMatchInfo( out int factionCount, out int memberCount )
	{
		factionCount = DefaultFactionCount;
		memberCount = DefaultMemberCount;

		SpaceStruct spaceStruct = ViSealedDB<SpaceStruct>.Data ((int)Property.SpaceID);
		if (spaceStruct == null) 
		{
			return false;
		}

        factionCount = ViMathDefine.Clamp(spaceStruct.MatchFactionCount, 1, 3);
        memberCount = ViMathDefine.Clamp(spaceStruct.MatchMemberCount, 1, 10);
		return true;
	}

	/// <summary>
	/// Maps a position in the match member list, where each faction has matchMemberCount entries,
	/// to a slot in the space layout, where each faction has memberCount slots. With
	/// matchMemberCount 3 and memberCount 5, idx 4 is in faction 1 and gives 5 + 4 - 3 = 6.
	/// matchMemberCount must not be 0.
	/// </summary>
	public static int GetPlayerIdx( int idx, int memberCount, int matchMemberCount )
	{
		int faction = idx / matchMemberCount;
		int playerIdx = faction * memberCount + idx - faction * matchMemberCount;
		return playerIdx;
	}
	
	/// <summary>
	/// Takes a 1-based player index and returns a 1-based faction: with memberCount 5, indices 1 to
	/// 5 give 1 and 6 gives 2. Index 0 computes -1 / 5, which truncates to 0, so it also yields 1.
	/// </summary>
	public static int GetPlayerFaction( ushort playerIdx, int memberCount )
	{
		return (playerIdx-1) / memberCount + 1;
	}

    #endregion
    #region impl ViEntity
    public string Name { get { return "CellGame"; } }
    /// <summary>
    /// Publishes Instance only after base.Start, then opens the in-game view.
    /// </summary>
    public void Start()
    {
        base.Start();

        Instance = this;

        ViDebuger.Notice("enter game...");
        ViewControllerManager.EnterGame();
    }
    public void ClearCallback()
    {
        _attachUpdate.Data = null;
        _attachUpdate.Detach();
        base.ClearCallback();
    }
    /// <summary>
    /// Clears Instance before the base end steps, so code that runs during ending already sees
    /// null.
    /// </summary>
    public void PreEnd()
    {
        Instance = null;
        base.PreEnd();
    }
    public void End()
    {
        base.End();
    }
    public void AftEnd()
    {
        base.AftEnd();
    }
    #endregion

    public void OnReady()
    {
        int faction, member;
		// With no space record, faction and member hold the defaults 2 and 5.
		bool success = GetSpaceFactionInfo((uint)Property.SpaceID, out faction, out member);

		GameInitData data = new GameInitData((int)Property.SpaceID, faction, member);

		int playerIdx = 0;
		// Read through CellGame.Instance, which Start set to this object.
		System.Collections.Generic.List<ViReceiveDataArrayNode<ReceiveDataSpaceMemberProperty>> memberList = CellGame.Instance.Property.SpaceMemberList.Array;
		foreach( ViReceiveDataArrayNode<ReceiveDataSpaceMemberProperty> member0 in memberList )
		{
			ReceiveDataSpaceMemberProperty memberProperty = member0.Property;
			
			// Turns list order into slots using the match member count. With 5 slots per faction
			// and 3 match members, the fifth member (playerIdx 4) goes to slot 6.
			int idx = GetPlayerIdx(playerIdx, member, (int)Property.MatchMemberCount);
			data.SetPlayer( idx, (int)memberProperty.HeroID.Value);

			++playerIdx;
		}

        //添加机器人
        AddRobotHeroData(ref data,member);

		// SpaceControllor.CurrentSpace is read right after this call.
		GameClient.Instance.CreateSpace(data);
		

		// PlayerIndex is 1-based, because CellPlayer sets it to PlayerIdx + 1; this is the form
		// GetPlayerFaction expects.
		int faction0 = GetPlayerFaction(GameClient.Instance.PlayerIndex, member);
		SpaceControllor.CurrentSpace.Faction = (ushort)faction0;

        // Only a live match starts a replay log here, with a header holding the serialized
        // Property.
        if (!GameClient.Instance.IsReplay)
        {
            WriteHead();
        }
	}
    /// <summary>
    /// Any slot still holding EntityID 0 after OnReady's member pass counts as empty. It gets a
    /// random hero from RobotManager for that faction and slot, and AI is set to 1.
    /// </summary>
    public void AddRobotHeroData(ref GameInitData data,int memberCount)
    {
        for (int i = 0; i < data.FactionDatas.Length; i++)
        {
            FactionInitData faction = data.FactionDatas[i];
            for (int j = 0; j < faction.PlayerDatas.Length; j++)
            {
                if (faction.PlayerDatas[j].EntityID == 0)
                {
                    faction.PlayerDatas[j].EntityID = RobotManager.GetRandomHeroTypeID(i,j);
                    faction.PlayerDatas[j].AI = 1;
                }
            }
        }
        
    }



	/// <summary>
	/// Resets the frame counter and sets LogicRandom.Seed to 0 before FrameSynchr starts, then
	/// notifies the space and then the game view.
	/// </summary>
	public void OnStart(uint seed)
	{
		_frameNum = 0;
		LogicRandom.Seed = 0;
		FrameSynchr.Instance.Start();

		SpaceControllor.CurrentSpace.OnLogicStart();
        ViewControllerManager.ViewGameManager.EnterGame();
	}

	public void OnPause()
	{
		_pause = true;
	}
	
	public void OnContinue()
    {
		_pause = false;
	}
	
	/// <summary>
	/// Handles a frame with no payload from the server by queuing a one-byte packet holding
	/// TickKeyInitValue. Unlike the other overloads, it writes nothing to the replay log.
	/// </summary>
	public void OnTick( uint frameNum )
	{
		_frameNum = frameNum;

		const byte TickKeyInitValue = 135;

		ViDoubleLinkNode2<ViOStream> node = FrameSynchr.Alloc();
		ViOStream OS = node.Data;
		OS.Append( TickKeyInitValue );

		FrameSynchr.Instance.AddPacket( node );
		// In every overload, SrvFrameNum is updated after the packet is queued.
		FrameSynchr.Instance.SrvFrameNum = _frameNum;
	}
	
	/// <summary>
	/// Copies the first OS.Length bytes of OS.Cache into a pooled stream. The replay record is
	/// written from the caller's buffer.
	/// </summary>
	public void OnTick( uint frameNum, ViOStream OS )
	{
		_frameNum = frameNum;

		ViDoubleLinkNode2<ViOStream> node = FrameSynchr.Alloc();
		node.Data.Append( OS.Cache, 0, OS.Length );

		FrameSynchr.Instance.AddPacket( node );
        FrameSynchr.Instance.SrvFrameNum = _frameNum;
		
		
		if( !GameClient.Instance.IsReplay )
		{
			WritePacket( frameNum, OS.Cache, OS.Length );
		}
	}
	
	/// <summary>
	/// Copies only the unread remainder of IS, starting at Current for RemainLength bytes, and
	/// records that copy to the replay log.
	/// </summary>
	public void OnTick( uint frameNum, ViIStream IS )
	{
		_frameNum = frameNum;

		ViDoubleLinkNode2<ViOStream> node = FrameSynchr.Alloc();
		node.Data.Append( IS.Buffer, IS.Current, IS.RemainLength );
		
		FrameSynchr.Instance.AddPacket( node );
		FrameSynchr.Instance.SrvFrameNum = _frameNum;
		
		if( !GameClient.Instance.IsReplay )
		{
			WritePacket( frameNum, node.Data.Cache, node.Data.Length );
		}
	}
	
	/// <summary>
	/// Runs once: sets _end and _pause, then writes the replay tail for a live match.
	/// </summary>
	public void OnEnd()
	{
		if( _end )
		{
			return;
		}
		_end = true;
		_pause = true;
		
		if( !GameClient.Instance.IsReplay )
		{
			WriteTail();
		}
	}
	
	public void OnCheckSync( ulong playerID )
	{
		// Shows the GameDataNoSync text with an empty title.
		ViewControllerManager.ViewGlobalManager.ShowMessageBox (string.Empty, GameString.FOMAT_GameDataNoSync, Callback.Make(OnReturnHallView), null);
	}

	private void OnReturnHallView()
	{

	}
	#region 录像

	/// <summary>
	/// Header record: Property serialized by LocalCellReplay, preceded by its byte length in 4
	/// bytes; it has no frame number.
	/// </summary>
	private void WriteHead()
	{
		ViOStream OS = new ViOStream();
		
		LocalCellReplay.PropertyToOS(Property, OS);
		
		ViBitConverter.GetBytes( OS.Length, _lengthBytes );
		
		ReplayLogAssisstant.Printf(_lengthBytes, 4);
		ReplayLogAssisstant.Printf(OS.Cache, OS.Length);
	}
	
	/// <summary>
	/// Per-frame record: 4 bytes of frame number, 4 bytes of payload length, then the payload.
	/// </summary>
	private void WritePacket( uint frameNum, byte[] buff, int length )
	{
		ViBitConverter.GetBytes( length, _lengthBytes );
		ViBitConverter.GetBytes( frameNum, _frameBytes );
		
		ReplayLogAssisstant.Printf( _frameBytes, 4 );
		ReplayLogAssisstant.Printf( _lengthBytes, 4 );
		ReplayLogAssisstant.Printf( buff, length );
	}

	/// <summary>
	/// Tail record: the last frame number and a length field of 4, with no payload bytes after
	/// them.
	/// </summary>
	private void WriteTail()
	{
		int length = 4;
		
		ViBitConverter.GetBytes( length, _lengthBytes );
		ViBitConverter.GetBytes( _frameNum, _frameBytes );

		ReplayLogAssisstant.Printf( _frameBytes, 4 );
		ReplayLogAssisstant.Printf( _lengthBytes, 4 );
	}
	#endregion
}
