/*
 * Room entity that, once started, publishes itself as GameRoom.Instance and watches its GameIP
 * property. Each GameIP change sends a login to the game through NetManager, using the current
 * player's ID and name. OnCreateEntity opens the match window in the hall view. PreEnd clears
 * Instance before base teardown.
 */
using System;

public class GameRoom : ViSimpleEntity<GameRoomReceiveProperty>, ViEntity, ViRPCEntity
{
    public static GameRoom Instance;

    private ViRefNode2<ViEntity> _attachUpdate = new ViRefNode2<ViEntity>();

    //---------------------------------------------------
    public string Name
    {
        get { return "Player"; }
    }

    public void Start()
    {
        base.Start();
        Instance = this;


        Property.GameIP.CallbackList.Attach(_gameIPUpdatedCallback, this._OnGameIPUpdated);
    }

    public void ClearCallback()
    {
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


    //---------------------------------------------
    public void OnCreateEntity()
    {
        ViewControllerManager.ViewHallManager.OpenMatchWin();
    }

    private VisualAsynCallback<ViReceiveDataNode, System.Object> _gameIPUpdatedCallback = new VisualAsynCallback<ViReceiveDataNode, System.Object>();
    private void _OnGameIPUpdated(uint eventID, ViReceiveDataNode node, object oldValue)
    {
        // Player.Instance must already be set whenever GameIP changes, because its ID and Name are
        // read here; isAdult is always sent as 1.
        string param = string.Format("?playerId={0}&playerName={1}&password={2}&isAdult={3}", Player.Instance.ID, Player.Instance.Name, "PLACEHOLDER_PASSWORD", 1);

        NetManager.Instance.LoginToGame(param);
    }
}
