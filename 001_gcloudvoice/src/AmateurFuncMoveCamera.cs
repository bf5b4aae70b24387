/*
 * Drives the tutorial camera through a list of timed moves: panning its focus point, easing the
 * field of view, or returning to the player. A radial or plain blur is animated during distance
 * and height eases. Run stores the steps, and Update starts one step whenever no ease is running.
 * Each ease coroutine raises bMoving at its start and clears it at its end, so the steps play one
 * after another. The focus point and the original field of view are static, shared by all
 * instances.
 */
using UnityEngine;
using System.Collections;
using Data;
public class AmateurFuncMoveCamera : MonoBehaviour
{
    public bool bMoveToCharacter = false;
    /// <summary>
    /// 使用Update方式而不是Coroutine方式设置
    /// </summary>
    public bool bUseUpdate = false;
    CameraMoveSequence[] _Sequences;
    bool bMoving;
    public System.Action OnFinish;
    public System.Action OnSequencesFinish;
    /// <summary>
    /// -1 means no sequence is running; Update only starts steps when the index is 0 or more.
    /// </summary>
    int sequenceIndex = -1;
    public Interpolate.EaseType DistanceLerpType = Interpolate.EaseType.EaseInOutExpo;
    public Interpolate.EaseType PosLerpType = Interpolate.EaseType.EaseInOutSine;
    /// <summary>
    /// 位置
    /// </summary>
    static ViSimpleProvider<ViInt3> _Pos = new ViSimpleProvider<ViInt3>(new ViInt3());

    public static ViInt3 CurrentCameraPos { get { return _Pos.Value; } }
    public bool IsMoving { get { return bMoving; } }

    public Vector3 UpdatePostion;
    public void OnDisable()
    {
        if (bMoveToCharacter)
            GameClient.Instance.SetCamera(PlayerController.Instance.EntityControllor.VisualPosProvider);
        AmateurManager.Instance.Amateur.ResetTimeOutTimer();
    }
    BlurEffect UseBlurEffect = BlurEffect.RadialBlur;
    public void OnEnable()
    {
        AmateurManager.Instance.Amateur.DisableOtherUIEvent();


        if (UseBlurEffect == BlurEffect.Blur)
            InitBlurEffectParam();
        else if (UseBlurEffect == BlurEffect.RadialBlur)
            InitRadialBlurEffectParam();
        else
        { }
    }

    /// <summary>
    /// Stays below 10 until Reset captures the camera's field of view. Because the field is static,
    /// later instances skip the capture and keep that value as the base for distance steps.
    /// </summary>
    static float oriFieldOfView = 0;
    /// <summary>
    /// The pause after an ease before its finish callback; Update overwrites it with each step's
    /// DelayTime.
    /// </summary>
    float delayFisnishTime = 1f;
    void Awake()
    {
        if (oriFieldOfView < 10)
            Reset();
        OnEnable();
    }
    bool bDestroyOnFinishSequences = true;
    public void Reset()
    {
        oriFieldOfView = CameraController.Instance.Camera.fieldOfView;
        curFieldOfView = oriFieldOfView;
        _Pos.SetValue(PlayerController.Instance.EntityControllor.VisualPosProvider.Value);
    }
    public void SetPos(Vector3 pos)
    {
        // Converts units to integer thousandths: x = 1.5 becomes 1500.
        _Pos.SetValue(new ViInt3(
            (int)(pos.x * 1000),
            (int)(pos.y * 1000),
            (int)(pos.z * 1000)
            ));
    }
    public void SetPos(ViVector3 pos)
    {
        _Pos.SetValue((ViInt3)pos);
    }
    public void SetHeight(float h)
    {
        _Pos.SetValue(new ViInt3(
            _Pos.Value.x,
            (int)(h * 1000),
            _Pos.Value.z
            ));
    }
    public void SetPos(float x, float z)
    {
        _Pos.SetValue(new ViInt3(
            (int)(x * 1000),
            _Pos.Value.y,
            (int)(z * 1000)
            ));
    }
    static float curFieldOfView;
    public void SetDistance(float d)
    {
        curFieldOfView = d;
        CameraController.Instance.Camera.fieldOfView = d;
    }

    void Update()
    {
        if (bUseUpdate)
        {
            // With bUseUpdate, the focus follows UpdatePostion every frame, overriding whatever an
            // ease's SetPos wrote in between.
            SetPos(UpdatePostion);
        }
        if (sequenceIndex <= -1 || bMoving)
            return;

        // Only the last step gets the sequence callback, so OnSequencesFinish fires once, after
        // the final ease and its delay.
        if (sequenceIndex == _Sequences.Length - 1)
        {
            OnFinish = OnSequencesFinish;
        }
        else
        {
            OnFinish = null;

        }
        CameraMoveSequence seq = _Sequences[sequenceIndex];
        delayFisnishTime = seq.DelayTime;
        if (seq.MoveAction == CameraMoveSequence.CameraMoveType.Position)
        {
            ViVector3 pos = (ViVector3)_Pos.Value;
            EasePos(new Vector2(pos.x, pos.z), new Vector2(seq.PositionX, seq.PositionY), seq.Duration);
        }
        if (seq.MoveAction == CameraMoveSequence.CameraMoveType.ResetPosition)
        {
            EaseToPlayer(seq.Duration);
        }
        if (seq.MoveAction == CameraMoveSequence.CameraMoveType.Distance)
        {
            // Step distances are offsets from the original field of view: Distance -10 with an
            // original 60 eases to 50.
            EaseDistance(curFieldOfView, seq.Distance + oriFieldOfView, seq.Duration);
        }

        if (seq.MoveAction == CameraMoveSequence.CameraMoveType.ResetDistance)
        {
            ResetEaseDistance(seq.Duration);
        }


        // Advances right after starting the step. The ease has already set bMoving, since a
        // coroutine runs up to its first yield inside StartCoroutine, so the next step waits.
        sequenceIndex++;
        if (sequenceIndex == _Sequences.Length)
        {
            // Past the last step the index returns to -1, and Update stops starting eases.
            sequenceIndex = -1;
        }


    }
    public enum BlurEffect
    {
        None,
        Blur,
        RadialBlur
    }



    public void ResetEaseDistance(float duration = 1.5f)
    {
        EaseDistance(curFieldOfView, oriFieldOfView, duration);
    }
    public void EaseDistance(float add, float duration)
    {
        EaseDistance(curFieldOfView, curFieldOfView + add, duration);
    }
    public void EaseDistance(float start, float end, float duration)
    {
        StartCoroutine(IEaseDistance(start, end, duration));
    }
    UICameraEffect_Blur blur;
    CameraEffect_RadialBlur radialBlur;
    IEnumerator IEaseDistance(float start, float end, float duration)
    {
        // Interpolate.Ease is called with start, change, elapsed time and duration, which is why
        // the change end - start is passed instead of end.
        float dis = end - start;
        bMoving = true;
        CheckUseBlurEffect();
        float i = 0;
        while (i < duration)
        {
            float h = Interpolate.Ease(DistanceLerpType)(start, dis, i, duration);
            SetDistance(h);

            LerpBlurEffect(i, duration);

            yield return null;
            i += Time.deltaTime;
        }
        // Pauses of 0.1 s or less are skipped.
        if (delayFisnishTime > 0.1f)
            yield return new WaitForSeconds(delayFisnishTime);

        ClearBlurEffect();
        bMoving = false;
        if (OnFinish != null)
            OnFinish();
    }

    void InitBlurEffectParam()
    {
        blur = GlobalGameObject.Instance.UICamera.GetComponent<UICameraEffect_Blur>();
        if (blur == null)
        {
            UseBlurEffect = BlurEffect.None;
            return;
        }
        blur.maskAdd = -1;
    }

    void InitRadialBlurEffectParam()
    {
        radialBlur = GlobalGameObject.Instance.UICamera.GetComponent<CameraEffect_RadialBlur>();
        if (radialBlur == null)
        {
            UseBlurEffect = BlurEffect.None;
            return;
        }
        radialBlur.EnableVignette = true;
        radialBlur.Samples = 10;
        radialBlur.Quality = CameraEffect_RadialBlur.QualityPreset.High;
        radialBlur.Sharpness = 40;
        radialBlur.Darkness = 30;
    }

    void ClearBlurEffect()
    {
        switch (UseBlurEffect)
        {
            case BlurEffect.Blur:
                blur.enabled = false;
                break;
            case BlurEffect.RadialBlur:
                radialBlur.enabled = false;
                break;
        }
    }
    void CheckUseBlurEffect()
    {
        switch (UseBlurEffect)
        {
            case BlurEffect.Blur:
                blur.enabled = false;
                break;
            case BlurEffect.RadialBlur:
                radialBlur.enabled = true;
                break;
            case BlurEffect.None:
                break;
        }

    }
    void LerpBlurEffect(float i, float duration)
    {
        switch (UseBlurEffect)
        {
            case BlurEffect.Blur:
                // Blur size goes from 1 to 3. The mask term 2(b - 2)² - 1 is then 1 at the start,
                // -1 at size 2 and 1 again at the end.
                float bSize = Interpolate.Ease(Interpolate.EaseType.EaseInOutCubic)(1f, 2f, i, duration);
                blur.blurSize = bSize;
                float mAdd = 2 * (bSize - 2) * (bSize - 2) - 1;
                blur.maskAdd = mAdd;
                break;

            case BlurEffect.RadialBlur:
                // bSize runs from -1 to 1. Sharpness therefore moves from 50 to -50, and Strength,
                // 1 - bSize², rises from 0 to 1 mid-ease and falls back to 0.
                bSize = Interpolate.Ease(Interpolate.EaseType.EaseInOutExpo)(-1f, 2f, i, duration);
                radialBlur.Sharpness = bSize * -50;
                mAdd = 1f - bSize * bSize;
                radialBlur.Strength = mAdd;
                break;
        }
    }
    public void ResetEaseHeight(float duration)
    {
        EaseHeight(_Pos.Value.y / 1000f, 0, duration);
    }
    public void EaseHeight(float start, float end, float duration)
    {
        StartCoroutine(IEaseHeight(start, end, duration));
    }
    IEnumerator IEaseHeight(float start, float end, float duration)
    {
        float dis = end - start;
        bMoving = true;

        CheckUseBlurEffect();

        float i = 0;
        while (i < duration)
        {


            float h = Interpolate.Ease(DistanceLerpType)(start, dis, i, duration);
            SetHeight(h);

            LerpBlurEffect(i, duration);

            yield return null;
            i += Time.deltaTime;
        }
        if (delayFisnishTime > 0.1f)
            yield return new WaitForSeconds(delayFisnishTime);

        ClearBlurEffect();
        bMoving = false;
        if (OnFinish != null)
            OnFinish();
    }
    public void EasePos(Vector2 start, Vector2 end, float duration)
    {
        // The camera follows _Pos from here on, until OnDisable returns it to the player when
        // bMoveToCharacter is set.
        GameClient.Instance.SetCamera(_Pos);
        StartCoroutine(IEasePos(start, end, duration));
    }
    IEnumerator IEasePos(Vector2 start, Vector2 end, float duration)
    {
        Vector2 dis = end - start;
        bMoving = true;
        float i = 0;
        while (i < duration)
        {
            i = i > duration ? duration : i;
            //锁定下次时间的值,但有一帧的延时
            float x = Interpolate.Ease(PosLerpType)(start.x, dis.x, i, duration);
            float y = Interpolate.Ease(PosLerpType)(start.y, dis.y, i, duration);
            SetPos(x, y);
            yield return null;
            i += Time.deltaTime;
        }

        if (delayFisnishTime > 0.1f)
            yield return new WaitForSeconds(delayFisnishTime);

        // The loop's last sample falls just short of duration, so the exact end point is set once
        // the delay has passed.
        SetPos(end.x, end.y);
        bMoving = false;
        if (OnFinish != null)
            OnFinish();
    }
    public void EaseToPlayer(float duration)
    {
        // Marks the camera to be handed back to the player when this component is disabled.
        bMoveToCharacter = true;
        ViVector3 p = (ViVector3)CurrentCameraPos;
        float x = PlayerController.Instance.VisualPosition.x;
        float z = PlayerController.Instance.VisualPosition.z;
        EasePos(new Vector2(p.x, p.z), new Vector2(x, z), duration);
    }
    public void Run(System.Action onFinish, bool DestroyOnFinish, params CameraMoveSequence[] seqs)
    {

        sequenceIndex = 0;
        bDestroyOnFinishSequences = DestroyOnFinish;
        OnSequencesFinish = onFinish;
        if (bDestroyOnFinishSequences)
            OnSequencesFinish += () => { Destroy(this); };
        _Sequences = seqs;
        bMoving = false;

    }
}

/// <summary>
/// One step for Run, where MoveAction decides which fields are read. PositionX and PositionY are
/// the target x and z for Position, and Distance is the field-of-view offset for Distance.
/// DelayTime becomes the pause after the ease.
/// </summary>
public struct CameraMoveSequence
{
    public enum CameraMoveType
    {
        Distance,
        ResetDistance,
        Position,
        ResetPosition
    }
    public CameraMoveType MoveAction;
    public float Duration;
    public float PositionX;
    public float PositionY;
    public float Distance;
    public float DelayTime;
    public CameraMoveSequence(CameraMoveType move, Vector2 pos, float duration = 1.5f, float delayTime = 0.5f)
    {
        MoveAction = move;
        Duration = duration;
        PositionX = pos.x;
        PositionY = pos.y;
        Distance = 0;
        DelayTime = delayTime;
    }

    public CameraMoveSequence(CameraMoveType move, float distance = 0, float duration = 1.5f, float delayTime = 0.5f)
    {
        MoveAction = move;
        Duration = duration;
        PositionX = 0;
        PositionY = 0;
        Distance = distance;
        DelayTime = delayTime;
    }
}
