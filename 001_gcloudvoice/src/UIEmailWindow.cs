/*
 * Lists mail from pooled instances of MailTemplate. The pool is set up with the friend grid, and
 * mail with Type 2 is moved under the system grid. Selecting a tab shows an empty-mailbox message
 * when the chosen grid has no children. Read and delete actions are passed out as mail indices to
 * the callbacks.
 */
using UnityEngine;

public class UIEmailWindow : UIBaseExWindow
{
    public UIDelegate.Dele<int> OnDeleteCallback;
    public UIDelegate.Dele<int> OnReadCallback;

    public GameObject MailTemplate;
    public UIGrid SystemRoot;
    public UIGrid FriendRoot;
    public UILabel EmptyMailDes;

    private UIItemPool<MailItemScript> _mailPool = new UIItemPool<MailItemScript>();

    public UIEmailWindow()
    {
    }

    public override void Initialize()
    {
        UIHelp.UpdateObjectVisible(MailTemplate, false);
        _mailPool.Initialize(FriendRoot.gameObject, MailTemplate);
        base.Initialize();
    }

    protected override void SetSelectLabelState(int idx)
    {
        base.SetSelectLabelState(idx);
        UIGrid currentGrid = FriendRoot;
        // Tab 0 checks the system grid; any other index checks the friend grid.
        if (idx == 0)
        {
            currentGrid = SystemRoot;
        }
        if (currentGrid.transform.childCount == 0)
        {
            EmptyMailDes.text = (string)GameString.FOMAT_EmailEmpty;
        }
        else
        {
            EmptyMailDes.text = string.Empty;
        }
    }

    private void CreateItem(ref MailProperty data, int idx)
    {
        var item = _mailPool.GetItem();
        // Type 2 mail is moved under the system grid; other types stay where the pool placed them.
        if (data.Type == 2)
        {
            item.transform.parent = SystemRoot.transform;
        }
        item.Init(ref data, idx);
    }

    private void RestScrollViewPos()
    {
        var spV3 = FriendRoot.transform.parent.GetComponent<SpringPanel>();
        spV3.target = Vector3.zero;
        spV3.enabled = true;
    }

    public void OnReadMsg(int idx)
    {
        if (OnReadCallback != null)
        {
            OnReadCallback(idx);
        }
    }

    public void OnDelBtnMsg(GameObject go)
    {
        if (OnDeleteCallback == null)
        {
            return;
        }
        // Deletes the first mail of a list: a button named "2" targets the friend grid and any
        // other name targets the system grid. The index stored on that item is sent to
        // OnDeleteCallback.
        Transform target = SystemRoot.GetChild(0);
        if (go.name == "2")
        {
            target = FriendRoot.GetChild(0);
        }
        MailItemScript mailItem = null;
        if (target == null)
        {
            return;
        }
        mailItem = target.GetComponent<MailItemScript>();
        if (mailItem == null)
        {
            return;
        }
        OnDeleteCallback(mailItem.Idx);
    }

    public void Init(ViReceiveDataArray<ReceiveDataMailProperty, MailProperty> mailList)
    {
        // Resets the pool, then creates one item per mail with i as its index and re-lays both
        // grids.
        _mailPool.RestItemList();
        for (int i = 0; i < mailList.Count; ++i)
        {
            var data = (MailProperty)mailList[i].Property;
            CreateItem(ref data, i);
        }
        SystemRoot.repositionNow = true;
        FriendRoot.repositionNow = true;
    }
}
