/*
 * Makes a hero buy its quick-buy item on a repeating 2000 logic-timer tick. Init must receive a
 * Hero. CheckBuyItem rearms the timer before anything else, so polling continues until
 * DetachUpdate or Destroy runs. An item id of 0 means there is nothing to buy.
 */
using ViGame;

class ItemAgent : ViDeletableInterface
{
    GameUnit _entity = null;

    ViTimeNode1 _timeNode = new ViTimeNode1();

    public ItemAgent()
    {

    }

    public void Init(GameUnit entity)
    {
        _entity = entity;
    }

    public void OnUpdate(ViTimeNodeInterface node)
    {
        CheckBuyItem();
    }

    public void CheckBuyItem()
    {
        AttachUpdate();

        Hero hero = _entity as Hero;
        int itemID = hero.GetQuickBuyItemID();
        if (itemID == 0)
        {
            return;
        }
     
        hero.BugItem(itemID);
    }

    public void AttachUpdate()
    {
        LogicTimer.Instance.SetTime(_timeNode, 2000, OnUpdate);
    }

    public void DetachUpdate()
    {
        _timeNode.Detach();
    }

    public void Destroy()
    {
        _timeNode.Detach();

        _timeNode = null;
        _entity = null;
    }
}
