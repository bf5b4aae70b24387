/*
 * Runs the fade-out of a projectile's trail. Init finds the "tuowei" and "FadeOut" children, the
 * trail material and a fade-out particle system. Update is a per-frame state machine. None stops
 * particle looping and hides the other children. State1 lowers the trail alpha each call until it
 * wraps. State2 waits 1000 ms if a FadeOut child exists. Update returns true once End is reached.
 * End restores looping and resets to None; Destroy drops the references.
 */
using UnityEngine;

public class TravelTailController
{
    enum State
    {
        None,
        State1,
        State2,
        State3,
        End,
    }

    State _state = State.None;
    GameObject _obj;
    GameObject _tail;
    GameObject _fadeOut;
    float _particle_alpha;
    Color _particle_color;
    Material _particle_tuowei_mat;
    ParticleSystem _particle_fadeout;

    ViTimeNode1 _timeNode = new ViTimeNode1();

    public TravelTailController()
    {

    }

    public void Init(GameObject obj)
    {
        _obj = obj;
        _tail = UnityAssisstant.GetChild(obj, "tuowei");
        _fadeOut = UnityAssisstant.GetChild(obj, "FadeOut");
        // If either child is missing, no material or particles are captured, and Update skips the
        // fading.
        if (_tail == null || _fadeOut == null)
            return;
        _particle_fadeout = _fadeOut.GetComponentInChildren<ParticleSystem>();
        // Renderer.material returns this renderer's own material instance, so tinting it leaves
        // other renderers unchanged.
        _particle_tuowei_mat = _tail.GetComponent<Renderer>().material;
        _particle_color = _particle_tuowei_mat.GetColor("_TintColor");
        _particle_alpha = 1;
        if (_particle_fadeout == null)
            _particle_fadeout = obj.GetComponentInChildren<ParticleSystem>();

    }

    public void End()
    {
        SetFadeout(true);
        _timeNode.Detach();
        _state = State.None;
    }

    public void Destroy()
    {
        _tail = null;
        _fadeOut = null;
        _particle_tuowei_mat = null;
        _particle_fadeout = null;

        _state = State.None;
        _timeNode.Detach();
    }

    //当前播放结束后一帧的时间
    public bool Update(int deltaTime)
    {
        switch (_state)
        {
            case State.None:
                //激活消散
                SetFadeout(false);  //将loop关闭，可以停止循环
                //隐藏模型
                SetActiveRecursively(_obj, false);
                _state = State.State1;
                break;
            case State.State1:
                UpdateAlpha();
                // Alpha returns to 1 only after dropping below 0, which takes about eleven calls
                // from 1 in steps of 0.1. Without a material it is reset to 1 at once, so State2
                // follows on the next call.
                if (_particle_alpha == 1)
                    _state = State.State2;
                break;
            case State.State2:
                //等待之前设置的时间播放完
                if (_fadeOut != null)
                {
                    _state = State.State3;
                    // State3 has no case, so Update returns false until DelayEnd switches to End.
                    VisualTimer.Instance.SetTime(_timeNode, 1000, DelayEnd);              //延迟1秒释放
                }
                else
                    _state = State.End;
                break;
        }
        if (_state == State.End)
            return true;
        return false;
    }

    void DelayEnd(ViTimeNodeInterface node)
    {
        _state = State.End;
    }

    void UpdateAlpha()
    {
        if (_particle_tuowei_mat != null)
        {
            _particle_alpha = _particle_alpha - 0.1f;
            // Abs keeps the tint alpha non-negative on the last step, when the factor falls below
            // 0.
            _particle_tuowei_mat.SetColor("_TintColor", new Color(_particle_color.r, _particle_color.g, _particle_color.b, ViMathDefine.Abs(_particle_color.a * _particle_alpha)));
            if(_particle_alpha < 0)
            {
                _tail.SetActive(false);
                _particle_alpha = 1;
            }
        }
        else
        {
            _particle_alpha = 1;
        }
    }

    void SetFadeout(bool loop)
    {
        if (_particle_fadeout != null)
        {
            // Turning off loop lets the system finish its current cycle and stop.
            _particle_fadeout.loop = loop;
        }
    }

    public void SetActiveRecursively(GameObject obj, bool visible)
    {
        if (obj == null)
            return;

        foreach (Transform trans in obj.transform)
        {
            // The tail and fade-out are skipped so they stay visible while the model hides.
            if (trans.gameObject == _tail || trans.gameObject == _fadeOut)
                continue;
            trans.gameObject.SetActive(visible);
        }
    }
}
