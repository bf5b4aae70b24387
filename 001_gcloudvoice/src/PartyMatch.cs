/*
 * Match party entity that, after start, becomes PartyMatch.Instance and raises the create event.
 * It keeps the hall view's member list and match state in step with the MemberList and Matching
 * properties. PreEnd ends both callbacks, raises the destroy event and clears Instance before base
 * teardown.
 */
using System;

public class PartyMatch : PartyEx<PartyMatchReceiveProperty>, ViEntity, ViRPCEntity
{
    public static PartyMatch Instance = null;

    private VisualAsynCallback<ViReceiveDataNode, System.Object> _matchStateCallback = new VisualAsynCallback<ViReceiveDataNode, System.Object>();
    private VisualAsynCallback<ViReceiveDataNode, System.Object> _memberListCallback = new VisualAsynCallback<ViReceiveDataNode, System.Object>();

    public new void AftStart()
    {
        base.AftStart();
        Instance = this;
        CreateEvent.Invoke();

        Property.Matching.CallbackList.Attach(_matchStateCallback, this._OnMatchStateUpdated);
        Property.MemberList.CallbackList.Attach(_memberListCallback, this._OnMemberListUpdated);

        // Refreshes the member view right away, so it reflects the list that exists at start.
        ViewControllerManager.ViewHallManager.UpdateMatchMember();
    }

    public new void PreEnd()
    {
        // The callbacks end first, so no further update reaches the view while the party is being
        // destroyed.
        _memberListCallback.End();
        _matchStateCallback.End();

        DestroyEvent.Invoke();
        Instance = null;
        base.PreEnd();
    }

    private void _OnMemberListUpdated(uint eventID, ViReceiveDataNode node, object oldValue)
    {
        ViewControllerManager.ViewHallManager.UpdateMatchMember();
    }

    private void _OnMatchStateUpdated(uint eventID, ViReceiveDataNode node, object oldValue)
    {
        ViewControllerManager.ViewHallManager.UpdateMatchState();
    }
}
