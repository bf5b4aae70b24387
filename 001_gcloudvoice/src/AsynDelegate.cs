/// <summary>
/// Runs queued callbacks per Update: Attach queues nodes in _asynExecList, and Update appends them
/// to _currentExecList. Each node is detached and its Data cleared before _AsynExec runs, so a
/// callback may reattach itself.
/// </summary>
public class AsynDelegate
{
    ViDoubleLink2<ViAsynDelegateInterface> _asynExecList = new ViDoubleLink2<ViAsynDelegateInterface>();
    ViDoubleLink2<ViAsynDelegateInterface> _currentExecList = new ViDoubleLink2<ViAsynDelegateInterface>();

    public void Update()
    {
        //一次执行，若执行中有新的接入则开启下一次执行，保证每个方法在一次更新中只执行一次
        _currentExecList.PushBack(_asynExecList);
        while (_currentExecList.IsNotEmpty())
        {
            ViAsynDelegateInterface execItem = _currentExecList.GetHead().Data;
            execItem.Node.Detach();
            execItem.Node.Data = null;
            execItem._AsynExec();
        }
    }

    public void Clear()
    {
        _asynExecList.Clear();
        _currentExecList.Clear();
    }

    public void Attach(ViDoubleLinkNode2<ViAsynDelegateInterface> node)
    {
        _asynExecList.PushBack(node);
    }
}
