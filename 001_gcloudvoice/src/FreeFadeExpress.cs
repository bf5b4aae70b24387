/*
 * Loads a prefab, instantiates it with no parent, and hands it to a SkillFadeInOut set up with
 * start and end positions. After duraiton ms, End releases the object, the request, the update
 * registration, the timer and the script.
 */
using UnityEngine;

public class FreeFadeExpress : ExpressInterface
{
    GameObject _obj;
    SkillFadeInOut _script = new SkillFadeInOut();

    ViTimeNode1 _timeNode = new ViTimeNode1();
    ResourceRequest<GameObject> _gameObjectRes = new ResourceRequest<GameObject>();

    public FreeFadeExpress()
    {

    }

    public void Start(string path, string file, ViVector3 fromPos, ViVector3 toPos, int duraiton)
    {
        // Positions are stored before the load, so Init in OnResLoaded can pass them to the
        // SpellFadeInFadeOut component.
        _script.Set(fromPos, toPos);
        VisualResNode visualNode = new VisualResNode();
        visualNode.Init(path, file, OnResLoaded, _gameObjectRes);
        AttachVisual();
        VisualTimer.Instance.SetTime(_timeNode, duraiton, OnEnd);
    }

    public override void Destroy()
    {
        End();
    }

    public override void End()
    {
        _gameObjectRes.End();
        UnityAssisstant.Destroy(ref _obj);     
        DetachUpdate();
        _timeNode.Detach();
        _script.Destroy();
    }

    void OnEnd(ViTimeNodeInterface node)
    {
        End();
    }

    void OnResLoaded(ResourceRequestInterface loader)
    {
        _obj = UnityAssisstant.Instantiate(_gameObjectRes.TObject);
        _script.Init(_obj);
    }
}
