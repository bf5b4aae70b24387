/*
 * Acts as the local player's cell entity. Start sets Instance and defaults GameClient.PlayerIndex
 * to 1, then follows PlayerIdx so the index becomes PlayerIdx + 1 whenever the server changes it.
 * OnCreateEntity turns on replay logging, switches to online mode and asks the cell to enter the
 * game for the room's GameID. StartPing sends a ping every second, and each reply turns the echoed
 * send time into CellPing.
 */
using UnityEngine;

public class CellPlayer : ViSimpleEntity<CellPlayerReceiveProperty>, ViEntity, ViRPCEntity
{
	public static CellPlayer Instance;

	private ViTimeNode1 _timeNode;

    private ViRefNode2<ViEntity> _attachUpdate = new ViRefNode2<ViEntity>();
    private VisualAsynCallback<ViReceiveDataNode, object> _playerIdxUpdatedCallback = new VisualAsynCallback<ViReceiveDataNode, object>();

    #region impl ViEntity
    public string Name { get { return "Player"; } }
    public void Start()
    {
        base.Start();

        Instance = this;

        _timeNode = new ViTimeNode1();

		// 1-based default, used until the PlayerIdx callback fires.
		GameClient.Instance.PlayerIndex = 1;
		
		Property.PlayerIdx.CallbackList.Attach( _playerIdxUpdatedCallback, _OnPlayerIdxUpdated );
    }
    public void ClearCallback()
    {
        _timeNode.Detach();
        _attachUpdate.Data = null;
        _attachUpdate.Detach();
        base.ClearCallback();
    }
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

    #region 交互
    public void OnCreateEntity()
	{
		ReplayLogAssisstant.Active = true;
		GameClient.Instance.SetGameMode( GameMode.Online );
		
		CellPlayerCellInvoker.EnterGame( this, (ulong)GameRoom.Instance.Property.GameID );
	}

	private void _OnPlayerIdxUpdated(uint eventID, ViReceiveDataNode node, object oldValue)
	{
		// PlayerIdx 0 becomes index 1, the 1-based form GetPlayerFaction uses.
		GameClient.Instance.PlayerIndex = (ushort)(Property.PlayerIdx.Value+1);
	}

    /// <summary>
    /// Sends the first ping at once; OnPing then reschedules itself through _timeNode every 1000 ms
    /// until ClearCallback detaches it.
    /// </summary>
    public void StartPing() { OnPing(null); }
    private void OnPing(ViTimeNodeInterface node)
    {
        CellPlayerRakNetInvoker.Ping((long)(Time.realtimeSinceStartup * 1000));
        VisualTimer.Instance.SetTime(_timeNode, 1000, OnPing);
    }
    
    /// <summary>
    /// Computes the round trip in milliseconds from the echoed send time: a ping sent at 5000 and
    /// answered at 5042 gives 42. Results are kept within 1..1000.
    /// </summary>
    public void OnPing(long time)
    {
        int ping = ViMathDefine.Max(1, (int)(Time.realtimeSinceStartup * 1000 - time));
        GameApplication.Instance.CellPing = ViMathDefine.Clamp( ping, 1, 1000);
    }

	public void OnEnterGame()
	{
        
	}
	public void OnLeaveGame()
	{
        
	}
	public void OnMoveTo( float dir )
	{
        
	}
	public void OnMoveTo( System.Collections.Generic.List<ViVector3> posList )
	{
        
	}
	public void OnStopMove()
	{
        
	}
	public void OnDoSpell( ushort idx )
	{
        
	}
	public void OnDoSpell( ushort idx, float dir )
	{
        
	}
	public void OnDoSpell( ushort idx, float x, float y )
	{
        
	}
	public void OnDoAttack()
	{
        
	}
	public void OnUpgrade( ushort idx )
	{
        
	}
	#endregion
}
