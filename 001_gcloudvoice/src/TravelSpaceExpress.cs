/*
 * Moves a loaded projectile along a motor toward a target and hands its ending to
 * TravelTailController. Start queues the load and starts the motor; Init restarts a reused
 * instance without reloading. Motor must be assigned before either is called. 50 ms later, Update
 * begins stepping the motor and ground-following an unparented object. Once the motor reports its
 * end, Update ticks the tail until it reports done, then calls Destroy if EndDestroy was called,
 * or End otherwise.
 */
using UnityEngine;

public class TravelSpaceExpress : ExpressInterface
{
    ViMotorInterface _motor;
    GameObject _obj;
    bool _travelStart = false;
    /// <summary>
    /// _isDelete picks Destroy over End at the finish, _isEnd holds the motor's last result, and
    /// _hadDelete stops a late load from instantiating.
    /// </summary>
    bool _isDelete = false;
    bool _isEnd = false;
    bool _hadDelete = false;

    ResourceRequest<GameObject> _gameObjectRes = new ResourceRequest<GameObject>();
    TravelTailController _tailController = new TravelTailController();
    ViTimeNode1 _timeNode = new ViTimeNode1();

    public TravelSpaceExpress()
    {

    }

    public ViMotorInterface Motor
    {
        get
        {
            return _motor;
        }
        set
        {
            _motor = value;
        }
    }

    public void Start(ViProvider<ViInt3> targetPos, string path, string file)
    {
        VisualResNode visualNode = new VisualResNode();
        visualNode.Init(path, file, OnResLoaded, _gameObjectRes);
        _motor.Target = targetPos;
        _motor.Start();
        VisualTimer.Instance.SetTime(_timeNode, 50, OnTravelStart);
        AttachVisual();
    }

    public void Init(ViProvider<ViInt3> targetPos)
    {
        //浏览器版本不重复加载资源
        if (_obj != null)
        {
            // The kept object jumps to the motor's current position, and its children other than
            // the tail and fade-out are shown again.
            _obj.transform.position = MathConvert.Convert(_motor.Translate);
            _obj.SetActive(true);
            _tailController.SetActiveRecursively(_obj, true);
        }

        _motor.Target = targetPos;
        _motor.Start();
        VisualTimer.Instance.SetTime(_timeNode, 50, OnTravelStart);
        AttachVisual();

    }

    //释放强制删除
    public override void Destroy()
    {
        UnityAssisstant.Destroy(ref _obj);
        _gameObjectRes.End();
        DetachUpdate();
        _tailController.Destroy();
        _hadDelete = true;
    }

    public override void End()
    {
        // End hides the object but keeps _obj, which is what lets Init reuse it.
        SetActive(false);
        _gameObjectRes.End();
        DetachUpdate();
        _tailController.End();      //结束尾巴的效果，让尾巴显示，闪烁消失，结束更新，播放消散
        _travelStart = false;
        _timeNode.Detach();
    }

    public override void SetActive(bool visible)
    {
        if(_obj != null)
            UnityAssisstant.SetActive(_obj, visible);
    }

    public  void EndDestroy()
    {
        _isDelete = true;
    }

    public override void Update(int deltaTime)
    {
        if (!_travelStart)
            return;
        _isEnd = _motor.Update(deltaTime);
        if (_obj != null && _obj.transform.parent == null)
        {
            GroundWinger.Update((ViVector3)_motor.Translate, (ViVector3)_motor.Direction, _motor.Roll.single, _obj.transform);     //防止地面阻挡
        }
        if (_isEnd)
        {
            //尾巴上的逻辑
            if (_tailController.Update(deltaTime) == false)
                return;
            if (_isDelete)
            {
                Destroy();
            }
            else
            {
                End();
            }
        }
    }
    void OnResLoaded(ResourceRequestInterface loader)
    {
        // A load that completes after Destroy is dropped.
        if (_hadDelete)
            return;

        _obj = UnityAssisstant.Instantiate(_gameObjectRes.TObject, MathConvert.Convert(_motor.Translate), _gameObjectRes.TObject.transform.rotation);

        // If the motor finished before the load arrived, the new object is ended or destroyed at
        // once, without the tail sequence.
        if(_isEnd)
        {
            if(_isDelete)
            {
                Destroy();
            }
            else
            {
                End();
            }
            return;
        }

        _tailController.Init(_obj);
    }

    public void Stop()
    {
        // After 100 ms, the target is pinned to the current position so the motor ends where it
        // is, and updates are enabled.
        VisualTimer.Instance.SetTime(_timeNode, 100, OnStop);
    }

    //飞出投射源之后50ms开启效果    
    void OnTravelStart(ViTimeNodeInterface node)
    {
        _travelStart = true;
        _timeNode.Detach();
    }

    void OnStop(ViTimeNodeInterface node)
    {
        _motor.Target = new ViSimpleProvider<ViInt3>(_motor.Translate);
        _travelStart = true;
        _timeNode.Detach();
    }
}
