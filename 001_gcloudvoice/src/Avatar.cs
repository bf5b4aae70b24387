using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The body of a unit on screen: a root object that follows the unit, the model (Visual) loaded
/// under it with its Animation, the attach points effects hang on (AvatarAttachNode), and the
/// avatar effects (stealth, invincible ...) laid over its materials.
/// </summary>
public class Avatar : ViDeletableInterface
{
    public delegate void Callback(Avatar avatar);

    /// <summary>
    /// Plays the legacy animations of the model: one clip loops underneath (the idle, or the run
    /// of MoveLayer), an action clip plays over it and the loop comes back when it ends.
    /// </summary>
    public class AnimLayers
    {
        /// <summary>
        /// The running loop: while it plays it stands in for the idle.
        /// </summary>
        public class Layer
        {
            AnimLayers _owner;
            string _name;

            public Layer(AnimLayers owner)
            {
                _owner = owner;
            }

            public string Name { get { return _name; } }

            public void Play(Animation anim, string name, bool synTime)
            {
                if (_name == name && anim != null && anim.IsPlaying(name))
                {
                    return;
                }
                _name = name;
                if (_owner._action == null)
                {
                    _owner.CrossFade(anim, name);
                }
            }

            public void Stop(Animation anim)
            {
                if (_name == null)
                {
                    return;
                }
                _name = null;
                if (_owner._action == null)
                {
                    _owner.CrossFade(anim, _owner.LoopName);
                }
            }
        }

        Avatar _avatar;
        string _idle = AnimationDef.Idle;
        string _action;
        Layer _moveLayer;

        public AnimLayers(Avatar avatar)
        {
            _avatar = avatar;
            _moveLayer = new Layer(this);
        }

        public Layer MoveLayer { get { return _moveLayer; } }

        public string LoopName { get { return _moveLayer.Name != null ? _moveLayer.Name : _idle; } }

        public void SetIdle(string name)
        {
            _idle = name;
        }

        public void Play(Animation anim, string name)
        {
            if (anim == null || anim[name] == null)
            {
                return;
            }
            _action = name;
            CrossFade(anim, name);
        }

        public void Stop(Animation anim, string name)
        {
            if (anim == null || _action != name)
            {
                return;
            }
            anim.Stop(name);
            _action = null;
            CrossFade(anim, LoopName);
        }

        public void SetWeight(Animation anim, string name, float weight)
        {
            AnimationState state = anim != null ? anim[name] : null;
            if (state)
            {
                state.weight = weight;
            }
        }

        /// <summary>
        /// Once an action clip that does not loop has run out, the loop takes over again.
        /// </summary>
        public void Update(Animation anim)
        {
            if (anim == null || _action == null || anim.IsPlaying(_action))
            {
                return;
            }
            AnimationState state = anim[_action];
            if (state && state.wrapMode == WrapMode.ClampForever)
            {
                return;
            }
            _action = null;
            CrossFade(anim, LoopName);
        }

        /// <summary>
        /// The fade time comes from the avatar's cross-fade table (ms); clips in its ignore list
        /// switch at once.
        /// </summary>
        void CrossFade(Animation anim, string name)
        {
            if (anim == null || name == null || anim[name] == null)
            {
                return;
            }
            AnimCrossFadeStruct crossFade = _avatar.CrossFade;
            if (crossFade != null && crossFade.ExistIgnoreList(name))
            {
                anim.Play(name);
                return;
            }
            int time = 100;
            if (crossFade != null)
            {
                crossFade.GetCrossFadeTime(name, ref time);
            }
            anim.CrossFade(name, time * 0.001f);
        }
    }

    /// <summary>
    /// World position of an attach point, read when the provider is asked.
    /// </summary>
    class AttachPosProvider : ViProvider<ViInt3>
    {
        Avatar _avatar;
        AvatarAttachNode _node;

        public AttachPosProvider(Avatar avatar, AvatarAttachNode node)
        {
            _avatar = avatar;
            _node = node;
        }

        public override ViInt3 Value
        {
            get { return _avatar.GetTransform(_node).position.ToInt3(); }
        }
    }

    GameObject _root;
    GameObject _visual;
    Animation _anim;
    AnimLayers _animController;
    Transform[] _attachNodes = new Transform[(int)AvatarAttachNode.TOTAL];
    AttachPosProvider[] _posProviders = new AttachPosProvider[(int)AvatarAttachNode.TOTAL];
    ResourceRequest<GameObject> _request;

    public Dictionary<AvatarEffectType, AvatarEffectInterface<Avatar>> effects = new Dictionary<AvatarEffectType, AvatarEffectInterface<Avatar>>();
    public AvatarEffectType currentEffectType = AvatarEffectType.Base;

    public Callback LoadCallback;
    public AnimCrossFadeStruct CrossFade;

    public Avatar()
    {
        _root = new GameObject("Avatar");
        _animController = new AnimLayers(this);
    }

    /// <summary>
    /// Drops the model, its effects and a load still running, and the root object.
    /// </summary>
    public void Destroy()
    {
        if (_request != null)
        {
            _request.End();
            _request = null;
        }
        foreach (AvatarEffectInterface<Avatar> effect in effects.Values)
        {
            if (effect.isCreate)
            {
                effect.Destroy();
            }
        }
        effects.Clear();
        LoadCallback = null;
        SetVisual(null);
        Object.Destroy(_root);
    }

    public GameObject Root { get { return _root; } }
    public Transform RootTran { get { return _root.transform; } }
    public GameObject Visual { get { return _visual; } }
    public Animation Anim { get { return _anim; } }
    public AnimLayers AnimController { get { return _animController; } }

    public string Name
    {
        get { return _root.name; }
        set { _root.name = value; }
    }

    /// <summary>
    /// Loads the model and puts it under the root; LoadCallback runs once it is there.
    /// </summary>
    public void Load(string path, string file)
    {
        if (_request != null)
        {
            _request.End();
        }
        _request = new ResourceRequest<GameObject>();
        _request.Start(path, file, true, OnLoaded);
    }

    void OnLoaded(ResourceRequestInterface request)
    {
        GameObject res = _request != null ? _request.TObject : null;
        if (res != null)
        {
            SetVisual(Object.Instantiate(res));
        }
        if (LoadCallback != null)
        {
            LoadCallback(this);
        }
    }

    /// <summary>
    /// Takes an instantiated model: it hangs under the root, its Animation and attach points are
    /// found, and the avatar effects already asked for are laid on it.
    /// </summary>
    public void SetVisual(GameObject visual)
    {
        if (_visual != null && _visual != visual)
        {
            Object.Destroy(_visual);
        }
        _visual = visual;
        _anim = null;
        for (int i = 0; i < _attachNodes.Length; ++i)
        {
            _attachNodes[i] = null;
        }
        if (visual == null)
        {
            return;
        }
        visual.transform.SetParent(RootTran, false);
        _anim = visual.GetComponentInChildren<Animation>();
        for (int i = 0; i < _attachNodes.Length; ++i)
        {
            GameObject node = UnityAssisstant.GetChild(visual, AvatarAttachNodeName.AttachNodeNameList[i]);
            _attachNodes[i] = node != null ? node.transform : null;
        }
        AvatarEffectManager.VisualLoadedUpdateEffect(this);
    }

    /// <summary>
    /// Starts the loop clip at the default speed.
    /// </summary>
    public void InitAnimation()
    {
        if (_anim == null)
        {
            return;
        }
        foreach (AnimationState state in _anim)
        {
            state.speed = AnimationController.DefaultSpeed;
        }
        _anim.Play(_animController.LoopName);
    }

    public void SetDefaultIdle(string name)
    {
        _animController.SetIdle(name);
        if (_anim != null && !_anim.isPlaying)
        {
            _anim.Play(_animController.LoopName);
        }
    }

    /// <summary>
    /// A clip's speed relative to the default speed (replays run faster).
    /// </summary>
    public void SetAnimSpeed(string name, float speed)
    {
        AnimationState state = _anim != null ? _anim[name] : null;
        if (state)
        {
            state.speed = speed * AnimationController.DefaultSpeed;
        }
    }

    public void Update(int deltaTime)
    {
        _animController.Update(_anim);
    }

    /// <summary>
    /// The attach point, or the root when the model has none of that name.
    /// </summary>
    public Transform GetTransform(AvatarAttachNode node)
    {
        Transform tran = ViMathDefine.InArray((int)node, _attachNodes.Length) ? _attachNodes[(int)node] : null;
        return tran != null ? tran : RootTran;
    }

    public ViProvider<ViInt3> GetPosProvider(AvatarAttachNode node)
    {
        return GetPosProvider((int)node);
    }

    public ViProvider<ViInt3> GetPosProvider(int node)
    {
        int index = ViMathDefine.Clamp(node, 0, _posProviders.Length - 1);
        if (_posProviders[index] == null)
        {
            _posProviders[index] = new AttachPosProvider(this, (AvatarAttachNode)index);
        }
        return _posProviders[index];
    }

    public AvatarEffectInterface<Avatar> GetEffect(AvatarEffectType type)
    {
        AvatarEffectInterface<Avatar> effect;
        effects.TryGetValue(type, out effect);
        return effect;
    }

    public void AddEffect(AvatarEffectType type, AvatarEffectInterface<Avatar> effect)
    {
        effects[type] = effect;
    }
}
