using UnityEngine;

/// <summary>
/// A link effect (chain, hook) stretched from one position to another. It reaches the far end over
/// the fly duration; ReBack pulls it back over the time it has flown, Stop holds its length.
/// </summary>
public class LinkSpaceExpress : ExpressInterface
{
    ViProvider<ViInt3> _from;
    ViProvider<ViInt3> _to;
    GameObject _obj;
    int _duration;
    int _time;
    // 1 stretching, -1 pulling back, 0 held
    int _direction;

    ResourceRequest<GameObject> _gameObjectRes = new ResourceRequest<GameObject>();

    public LinkSpaceExpress()
    {

    }

    public void Start(ViProvider<ViInt3> from, ViProvider<ViInt3> to, string path, string file, int flyDuration)
    {
        _from = from;
        _to = to;
        _duration = flyDuration;
        _time = 0;
        _direction = 1;
        VisualResNode visualNode = new VisualResNode();
        visualNode.Init(path, file, OnResLoaded, _gameObjectRes);
        AttachVisual();
    }

    public void ReBack()
    {
        _direction = -1;
    }

    public void Stop()
    {
        _direction = 0;
    }

    public override void Update(int deltaTime)
    {
        _time = ViMathDefine.Clamp(_time + _direction * deltaTime, 0, _duration);
        // Fully pulled back: the link is gone.
        if (_direction < 0 && _time == 0)
        {
            End();
            return;
        }
        UpdateTransform();
    }

    /// <summary>
    /// The object sits at the start, faces the far end and is stretched along its z axis to the
    /// length reached so far.
    /// </summary>
    void UpdateTransform()
    {
        if (_obj == null)
        {
            return;
        }

        Vector3 from = MathConvert.Convert(_from.Value);
        Vector3 to = MathConvert.Convert(_to.Value);
        float progress = _duration > 0 ? (float)_time / _duration : 1f;
        Vector3 delta = (to - from) * progress;
        _obj.transform.position = from;
        if (delta != Vector3.zero)
        {
            _obj.transform.rotation = Quaternion.LookRotation(delta);
        }
        _obj.transform.localScale = new Vector3(1, 1, Vector3.Distance(from, from + delta));
    }

    public override void End()
    {
        Destroy();
    }

    public override void Destroy()
    {
        _gameObjectRes.End();
        UnityAssisstant.Destroy(ref _obj);
        DetachUpdate();
    }

    public override void SetActive(bool visible)
    {
        if (_obj != null)
            UnityAssisstant.SetActive(_obj, visible);
    }

    void OnResLoaded(ResourceRequestInterface loader)
    {
        _obj = UnityAssisstant.Instantiate(_gameObjectRes.TObject);
        UpdateTransform();
    }
}
