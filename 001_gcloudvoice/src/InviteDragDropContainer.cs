/*
 * A drop slot in the invite lobby that highlights while a dragged player item hovers over it and
 * picks its frame sprite from its flags. The static IsMove flag is set by the drag item at drag
 * start and cleared on release, so hover events outside a drag leave the highlight alone.
 */
using UnityEngine;

public class InviteDragDropContainer : UIDragDropContainer
{
    private static string MasterFrameName = "player_master";
    private static string TopFrameName = "player_blue_1";
    private static string BottomFrameName = "player_red_1";

    public bool IsMaster;
    public UISprite PlayerFrame;
    public GameObject BrightFrame;
    public GameObject AIRoot;
    public GameObject AIMenu;

    public bool IsTopGrid;
    public bool IsHasPlayer;
    public bool IsAIPlayer;
    public GameObject TargetPlayer;
    public static bool IsMove;

    protected override void Start()
    {
        UIHelp.UpdateObjectVisible(BrightFrame, false);
        base.Start();
        var eventListener = UIEventListener.Get(gameObject);
        eventListener.onDragOver += OnDragOverMsg;
        eventListener.onDragOut += OnDragOutMsg;
    }

    void OnDragOverMsg(GameObject go)
    {
        if(!IsMove)
        {
            return;
        }
        UIHelp.UpdateObjectVisible(BrightFrame, true);
    }

    void OnDragOutMsg(GameObject go)
    {
        if (!IsMove)
        {
            return;
        }
        UIHelp.UpdateObjectVisible(BrightFrame, false);
    }

    public void UpdateContainer()
    {
        if(IsAIPlayer)
        {
            UIHelp.UpdateObjectVisible(AIRoot, true);
        }
        else
        {
            UIHelp.UpdateObjectVisible(AIRoot, false);
        }

        // Frame priority is master, then top grid, then bottom, so a master slot in the top grid
        // still gets the master frame.
        if (IsMaster)
        {
            PlayerFrame.spriteName = MasterFrameName;
            return;
        }

        if(IsTopGrid)
        {
            PlayerFrame.spriteName = TopFrameName;
            return;
        }
        PlayerFrame.spriteName = BottomFrameName;
    }

    public void OnOpenAIMenuClickMsg()
    {
        // Opens or closes the AI menu depending on whether it is currently active in the
        // hierarchy.
        UIHelp.UpdateObjectVisible(AIMenu, !AIMenu.activeInHierarchy);
    }

    public void OnCloseAIMenuClickMsg()
    {
        UIHelp.UpdateObjectVisible(AIMenu, false);
    }
}
