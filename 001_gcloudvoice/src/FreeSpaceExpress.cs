/*
 * Spawns a loaded prefab at a provider's position, or at the prefab's default position if there is
 * none. It can copy an avatar root's rotation or apply a fixed yaw, and it is destroyed duration
 * ms after the load is queued. Start registers and then loads at once or after delayTime.
 * SetAvatarRoot and SetYaw take effect only if they are called before the load completes.
 */
using System;
using UnityEngine;

public class FreeSpaceExpress : ExpressInterface
{
    int _duration;
    Transform _rootTran;
    GameObject _obj;
    ViProvider<ViInt3> _posProvider;
    string _path = string.Empty;
    string _file = string.Empty;
    /// <summary>
    /// 360 means no yaw was set; any other value overrides the rotation in OnResLoaded.
    /// </summary>
    int _yaw = 360;

    ViTimeNode1 _timeNode = new ViTimeNode1();
    ResourceRequest<GameObject> _gameObjectRes = new ResourceRequest<GameObject>();

    public FreeSpaceExpress()
    {

    }

    public void Start(string path, string file, ViProvider<ViInt3> posProvider, int delayTime, int duration)
    {
        _path = path;
        _file = file;
        _duration = duration;
        _posProvider = posProvider;
        AttachVisual();
        if (delayTime == 0)
            OnEndTime1(null);
        else
            VisualTimer.Instance.SetTime(_timeNode, delayTime, OnEndTime1);
    }

    // clean object
    public override void Destroy()
    {
        End();
    }

    public override void End()
    {
        _gameObjectRes.End();
        _timeNode.Detach();
        UnityAssisstant.Destroy(ref _obj);
        DetachUpdate();
        base.End();
    }

    void OnResLoaded(ResourceRequestInterface loader)
    {
        if (_posProvider != null)
            _obj = UnityAssisstant.Instantiate(_gameObjectRes.TObject, MathConvert.Convert(_posProvider.Value), Quaternion.identity);
        else
            _obj = UnityAssisstant.Instantiate(_gameObjectRes.TObject);

        if (_rootTran != null)
        {
           _obj.transform.localRotation = _rootTran.transform.localRotation;
        }

        // Yaw is applied after the root rotation and replaces it, so SetYaw(90) gives (0, 90, 0)
        // whatever the root's rotation.
        if (_yaw != 360)
        {
            _obj.transform.eulerAngles = new Vector3(0, _yaw, 0);
        }
    }

    public override void SetActive(bool visible)
    {
        if (_obj != null)
            UnityAssisstant.SetActive(_obj, visible);
    }

    void OnEndTime1(ViTimeNodeInterface node)
    {
        VisualResNode visualNode = new VisualResNode();
        visualNode.Init(_path, _file, OnResLoaded, _gameObjectRes);
        // The lifetime counts from when the load is queued, not from when the object appears.
        VisualTimer.Instance.SetTime(_timeNode, _duration, OnEndTime2);
    }

    void OnEndTime2(ViTimeNodeInterface node)
    {
        End();
    }

    public void SetAvatarRoot(Transform avatarTran)
    {
        _rootTran = avatarTran;
    }

    public void SetYaw(int yaw)
    {
        _yaw = yaw;
    }
}
