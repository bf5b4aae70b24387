///////////////////////////////////////////////////////////////////////
// key handler interface: a KeyListenInterface runs OnHandle of every registered handler when its key goes down
public interface HandleInterface
{
    void OnHandle();
}
