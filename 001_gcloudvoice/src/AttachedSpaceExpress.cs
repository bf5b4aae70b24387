/*
 * Spawns a loaded prefab either attached to a Transform or placed at a position taken from a
 * provider, and steps it through a timed lifetime. Start stores the settings, registers for
 * updates, and loads at once or after delayTime. OnEndTime1 queues the load and arms the lifetime
 * timer. OnResLoaded instantiates and scales the object and starts its Enter/Idle animation. End
 * plays "Die" when there is an Animation component, then fades, and OnFadeOutTime tears everything
 * down. The one _timeNode is reused for the delay, lifetime, death and fade steps.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AttachedSpaceExpress : ExpressInterface
{
    Transform _parentTrans;
    ViProvider<ViInt3> _posProvider;
    int _attachMask;
    int _fadeType;
    GameObject _obj;
    int _duration;
    float _scale;
    int _fadeTime;
    bool _immediateDel = false;

    /// <summary>
    /// Keyed by effect type, filled lazily by GetlSpecialEffect, and every entry is destroyed in
    /// OnFadeOutTime.
    /// </summary>
    Dictionary<SpecialEffectType, SkillSpecialEffect> _specialList = new Dictionary<SpecialEffectType, SkillSpecialEffect>();

    ViVector3 _offset = ViVector3.ZERO;

    string _path = string.Empty;
    string _file = string.Empty;
    bool _active = true;

    ViTimeNode1 _timeNode = new ViTimeNode1();
    ResourceRequest<GameObject> _gameObjectRes = new ResourceRequest<GameObject>();
    public AttachedSpaceExpress()
    {

    }

    public float Scale
    {
        get { return _scale; }
        set { _scale = value; }
    }

    public void Start(string path, string file, Transform trans, int attachMask, int delayTime, int duraiotn, ViVector3 offset, float scale, int fadeType, int fadeTime, bool active)
    {
        _path = path;
        _file = file;
        _scale = scale;
        _active = active;
        _fadeType = fadeType;        
        _fadeTime = fadeTime;
        // With a null trans the fade settings are kept but nothing is registered or loaded, so the
        // effect never appears.
        if (trans == null)
            return;
        _parentTrans = trans;
        _offset = offset;
        _attachMask = attachMask;
        _duration = duraiotn;
        AttachVisual();
        // A zero delay loads at once; any other value waits delayTime on _timeNode before loading.
        if (delayTime == 0)
            OnEndTime1(null);
        else
            VisualTimer.Instance.SetTime(_timeNode, delayTime, OnEndTime1);
    }

    public void Start(string path, string file, ViProvider<ViInt3> posProvider, int attachMask, int delayTime, int duraiotn, ViVector3 offset, float scale, int fadeType, int fadeTime, bool active)
    {
        _path = path;
        _file = file;
        _scale = scale;
        _posProvider = posProvider;
        _offset = offset;
        _attachMask = attachMask;
        _duration = duraiotn;
        _active = active;
        _fadeType = fadeType;
        _fadeTime = fadeTime;
        AttachVisual();
        if (delayTime == 0)
            OnEndTime1(null);
        else
            VisualTimer.Instance.SetTime(_timeNode, delayTime, OnEndTime1);
    }

    public override void Update(int deltaTime)
    {
        if (_parentTrans != null)
        {
            // Bit 4 means the object was instantiated without a parent, so every update moves it
            // onto the parent's world position plus the offset.
            if (ViMask32.HasAny(_attachMask, 4) && _obj != null && _parentTrans != null)
            {
                _obj.transform.localPosition = _parentTrans.transform.position + MathConvert.Convert(_offset);
            }
        }
        else if (_obj != null && _posProvider != null)
        {
            _obj.transform.localPosition = MathConvert.Convert(_posProvider.Value) + MathConvert.Convert(_offset);
        }
    }

    //强制销毁
    public override void Destroy()
    {
        OnFadeOutTime(null);
    }

    public override void End()
    {
        // After ImmediateDel, the Die animation and its 1000 ms wait are skipped and the fade step
        // starts directly.
        if(_immediateDel)
        {
            OnDieAnimEnd(null);
            return;
        }

        if (AnimationCrossQuene.HasAnim(_obj))
        {
            // The fade step starts 1000 ms after "Die" begins, so the clip has time to show.
            AnimationCrossQuene.End(_obj, "Die");
            //挂载者死亡前延迟播放死亡动画
            VisualTimer.Instance.SetTime(_timeNode, 1000, OnDieAnimEnd);
        }
        else OnDieAnimEnd(null);
    }

    void OnDieAnimEnd(ViTimeNodeInterface node)
    {
        // Fade type 1 starts a visual fade-out; other types just wait _fadeTime before teardown.
        if (_fadeType == 1 && _obj != null)
        {
            UnityAssisstant.ExecFadeOut(_obj.transform);
        }

        VisualTimer.Instance.SetTime(_timeNode, _fadeTime, OnFadeOutTime);                  //淡出时间
     }

    public override void SetActive(bool visible)
    {
        if (_obj == null)
            return;
        UnityAssisstant.SetActive(_obj, visible);
        // Showing re-registers for updates so position tracking resumes; hiding unregisters, so a
        // hidden effect is not moved.
        if (visible)
            AttachVisual();
        else
            DetachUpdate();

    }

    public override void SetLevel(int level)
    {
        SkillIntensity script;
        // The first call creates the Intensity effect, sets And mode and binds it to _obj's
        // Intensity_LV children; later calls reuse it. OnResLoaded calls SetLevel(0), and because
        // the effect's level starts at 0 that call returns early, leaving every level child hidden
        // as Init left it.
        if(GetlSpecialEffect<SkillIntensity>(SpecialEffectType.Intensity, out script))
        {        
            script.SetChangeType(SkillIntensity.ChangeType.And);
            script.Init(_obj);
        }

        if (script == null)
            return;
        script.SetLevel(level);
    }

    void OnResLoaded(ResourceRequestInterface loader)
    {
        if (_parentTrans != null)
        {
            // Without bit 4 the object becomes a child at the local offset. With bit 4 it is a
            // root object at the parent's world position plus the offset, and Update keeps it
            // there.
            if (!ViMask32.HasAny(_attachMask, 4))
                _obj = UnityAssisstant.InstantiateAsChild(_gameObjectRes.TObject, _parentTrans, MathConvert.Convert(_offset), false);
            else
                _obj = UnityAssisstant.Instantiate(_gameObjectRes.TObject, _parentTrans.position + MathConvert.Convert(_offset), Quaternion.identity);

        }
        else if (_posProvider != null)
            _obj = UnityAssisstant.Instantiate(_gameObjectRes.TObject, MathConvert.Convert(_posProvider.Value)+MathConvert.Convert(_offset), Quaternion.identity);
        else
            return;

        // Zero keeps the prefab's scale; otherwise X and Z take the value while Y is 1, so 2 gives
        // (2, 1, 2).
        if (_scale != 0)
            _obj.transform.localScale = new Vector3(_scale, 1, _scale);

        AnimationCrossQuene.Start(_obj, "Enter", "Idle");
        if (!_active)
        {
            SetActive(false);
        }
        SetLevel(0);
    }

    void OnEndTime1(ViTimeNodeInterface node)
    {
        // Clears the delay step before the same node is armed with the lifetime.
        _timeNode.Detach();
        VisualResNode visualNode = new VisualResNode();
        visualNode.Init(_path, _file, OnResLoaded, _gameObjectRes);
        // A duration of zero or less leaves the effect alive until End or Destroy is called from
        // outside.
        if (_duration > 0)
            VisualTimer.Instance.SetTime(_timeNode, _duration, OnEndTime2);         //存活时间
    }

    void OnEndTime2(ViTimeNodeInterface node)
    {
        End();
    }

    void OnFadeOutTime(ViTimeNodeInterface node)
    {
        if (_obj != null)
        {
            _obj.transform.parent = null;
        }

        //clear skill special effect
        foreach (SkillSpecialEffect script in _specialList.Values)
        {
            script.Destroy();
        }
        _specialList.Clear();
        

        // With both position sources cleared, any later Update call moves nothing.
        _parentTrans = null;
        _posProvider = null;
        UnityAssisstant.Destroy(ref _obj);       
        _gameObjectRes.End();
        _timeNode.Detach();
        DetachUpdate();
    }

    public override void ImmediateDel()
    {
        _immediateDel = true;
    }

    // 是否创建了新的特效
    public bool GetlSpecialEffect<T>(SpecialEffectType type, out T specialEffect) where T: SkillSpecialEffect
    {
        // Returns true only when the effect was just created, so callers initialise it once. The
        // cast requires that T matches the type the factory builds for that key.
        SkillSpecialEffect script;
        if(!_specialList.ContainsKey(type))
        {
            script = SkillSpecialEffect.CreateSpecialEffect(type);
            _specialList.Add(type, script);

            specialEffect = (T)script;
            return true;
        }
        else
        {
            _specialList.TryGetValue(type, out script);
            specialEffect = (T)script;
            return false;
        }
    }
}
