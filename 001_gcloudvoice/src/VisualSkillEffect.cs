/*
 * Builds and owns the visuals of a skill: link effects between two ends, travelling projectiles,
 * and hit effects at a point or on an avatar. Each Start method creates expresses from the
 * non-empty entries of a VisualSkillStruct and adds every one to _effectList. End or Destroy later
 * finishes them all and clears the list. _linkExpress and _travelExpress keep only the most
 * recently created link or travel express, and ReBack, EndDestroy, Stop and Init act on those
 * alone. The travel overloads set _speed and _motor before calling MakeExpress, which reads both.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class VisualSkillEffect : EffectInterface
{
    /// <summary>
    /// The latest travel express made by MakeExpress. Earlier ones are reachable only through
    /// _effectList.
    /// </summary>
    TravelSpaceExpress _travelExpress;
    LinkSpaceExpress _linkExpress;

    ViProvider<ViInt3> _from;
    ViProvider<ViInt3> _to;
    ViProvider<ViInt3> _pos;
    Avatar _avatar;
    /// <summary>
    /// Requested fly speed. MakeExpress raises it to at least 3000.
    /// </summary>
    int _speed;

    /// <summary>
    /// Motor given to the next travel express. MakeExpress may swap it for a fresh gravity motor.
    /// </summary>
    ViMotorInterface _motor;

    List<ExpressInterface> _effectList = new List<ExpressInterface>();

    VisualEffectAnim _effectAnim = new VisualEffectAnim();

    /// <summary>
    /// Yaw given to free-space hit effects placed without an avatar. It stays 360 unless the yaw
    /// overload of StartHitEffect sets it.
    /// </summary>
    int _yaw = 360;

    public VisualSkillEffect()
        : base()
    {

    }

    /// <summary>
    /// 开始飞行
    /// </summary>
    public void StartLinkEffect(VisualSkillStruct visual, ViProvider<ViInt3> from, ViProvider<ViInt3> to, int flyDuration)
    {
        _from = from;
        _to = to;

        // One link express is made per non-empty entry. All of them go into _effectList, and
        // _linkExpress ends as the last one created.
        foreach (LinkExpressStruct linkInfo in visual.linkExpress.Array)
        {
            if (!linkInfo.IsEmpty())
            {
                PathFileStruct res = linkInfo.res;
                _linkExpress = new LinkSpaceExpress();

                _linkExpress.Start(from, to, res.Path, res.File, flyDuration);
                _effectList.Add(_linkExpress);
            }
        }
    }

    /// <summary>
    /// 开始飞行
    /// </summary>
    public void StartLinkEffect(VisualSkillStruct visual, Avatar avatarFrom, Avatar avatarTo, int flyDuration)
    {
        foreach (LinkExpressStruct linkInfo in visual.linkExpress.Array)
        {
            if (!linkInfo.IsEmpty())
            {
                PathFileStruct res = linkInfo.res;
                _linkExpress = new LinkSpaceExpress();
                // Both ends are position providers of the avatar attach nodes named by the entry's
                // fromPos and toPos.
                _linkExpress.Start(avatarFrom.GetPosProvider((AvatarAttachNode)linkInfo.fromPos), avatarTo.GetPosProvider((AvatarAttachNode)linkInfo.toPos), res.Path, res.File, flyDuration);
                _effectList.Add(_linkExpress);
            }
        }
    }

    public void StartLinkEffect(VisualSkillStruct visual, Avatar avatarFrom, ViProvider<ViInt3> to, int flyDuration)
    {
        foreach (LinkExpressStruct linkInfo in visual.linkExpress.Array)
        {
            if (!linkInfo.IsEmpty())
            {
                PathFileStruct res = linkInfo.res;
                _linkExpress = new LinkSpaceExpress();
                _linkExpress.Start(avatarFrom.GetPosProvider((AvatarAttachNode)linkInfo.fromPos), to, res.Path, res.File, flyDuration);
                _effectList.Add(_linkExpress);
            }
        }
    }

    public override void ReBack()
    {
        // Only the last link express created is sent back.
        if (_linkExpress != null)
        {
            _linkExpress.ReBack();
        }
    }

    public override void EndDestroy()
    {
        if (_travelExpress != null)
        {
            // Only the last travel express created gets EndDestroy.
            _travelExpress.EndDestroy();
        }
    }

    /// <summary>
    /// 开始飞行
    /// </summary>
    public void StartTravelEffect(VisualSkillStruct visual, int speed, ViProvider<ViInt3> from, ViProvider<ViInt3> to)
    {
        _from = from;
        _to = to;
        _speed = speed;

        // A fresh gravity motor is made for this call. MakeExpress then gives each further entry
        // its own motor.
        _motor = new ViGravityMotor();

        foreach (TravelExpressStruct travelInfo in visual.Traveller.Array)
        {
            if (!travelInfo.IsEmpty())
            {
                MakeExpress(_from, _to, travelInfo);
            }
        }
    }

    public void StartTravelEffect(VisualSkillStruct visual, int speed, ViProvider<ViInt3> from, Avatar to)
    {
        _speed = speed;

        _motor = new ViGravityMotor();

        foreach (TravelExpressStruct travelInfo in visual.Traveller.Array)
        {
            if (!travelInfo.IsEmpty())
            {
                // The source stays the given provider. The destination is the target avatar's
                // attach node named by the entry's destPos.
                MakeExpress(from, to.GetPosProvider((AvatarAttachNode)travelInfo.destPos), travelInfo);
            }
        }
    }

    public void StartTravelEffect(VisualSkillStruct visual, int speed, Avatar avatarFrom, ViProvider<ViInt3> to)
    {
        _speed = speed;

        _motor = new ViGravityMotor();

        foreach (TravelExpressStruct travelInfo in visual.Traveller.Array)
        {
            if (!travelInfo.IsEmpty())
            {
                MakeExpress(avatarFrom.GetPosProvider((AvatarAttachNode)travelInfo.srcPos), to, travelInfo);
            }
        }
    }

    public void StartTravelEffect(VisualSkillStruct visual, int speed, Avatar avatarFrom, Avatar avatarTo)
    {
        _speed = speed;

        _motor = new ViGravityMotor();

        foreach (TravelExpressStruct travelInfo in visual.Traveller.Array)
        {
            if (!travelInfo.IsEmpty())
            {
                MakeExpress(avatarFrom.GetPosProvider((AvatarAttachNode)travelInfo.srcPos), avatarTo.GetPosProvider((AvatarAttachNode)travelInfo.destPos), travelInfo);
            }
        }
    }

    public void StartTravelEffect(VisualSkillStruct visual, int speed, ViProvider<ViInt3> from, ViProvider<ViInt3> to, ViMotorInterface motor)
    {
        _from = from;
        _to = to;
        _speed = speed;
        // The caller's motor drives the first travel express. If it is a gravity motor, later
        // entries get new ones; any other motor is shared by all of them.
        _motor = motor;

        foreach (TravelExpressStruct travelInfo in visual.Traveller.Array)
        {
            if (!travelInfo.IsEmpty())
            {
                MakeExpress(_from, _to, travelInfo);
            }
        }
    }

    public void StartTravelEffect(VisualSkillStruct visual, int speed, Avatar avatarFrom, Avatar avatarTo, ViMotorInterface motor)
    {
        _speed = speed;
        _motor = motor;

        foreach (TravelExpressStruct travelInfo in visual.Traveller.Array)
        {
            if (!travelInfo.IsEmpty())
            {
                MakeExpress(avatarFrom.GetPosProvider((AvatarAttachNode)travelInfo.srcPos), avatarTo.GetPosProvider((AvatarAttachNode)travelInfo.destPos), travelInfo);
            }
        }
    }


    public override void Stop()
    {
        // Stops only the latest travel express, or the latest link express when no travel express
        // exists. Earlier expresses keep running until End or Destroy.
        if (_travelExpress != null)
        {
            _travelExpress.Stop();
        }
        else if (_linkExpress != null)
        {
            _linkExpress.Stop();
        }
    }

    /// <summary>
    /// 开始受击效果
    /// </summary>
    public void StartHitEffect(VisualSkillStruct visual, Avatar avatar)
    {
        _avatar = avatar;

        // The avatar animation comes only from the first proc's first anim entry.
        if (visual.Proc[0] != null)
            _effectAnim.OnStart(avatar, visual.Proc[0].Anim[0]);

        foreach (VisualSpellProcStruct info in visual.Proc.Array)
        {
            if (info != null)
            {
                //同步屏幕震动效果
                CameraController.Instance.Shaker.Start(info.CameraShake.CameraShake.PData, info.CameraShake.DelayTime);
                // _avatar, set above, makes OnEffectVisual use the avatar overload for every
                // express.
                OnEffectVisual(info);
            }
        }
    }

    public void StartHitEffect(VisualSkillStruct visual, ViProvider<ViInt3> posProvider)
    {
        // Point-based placement needs _avatar to still be null, because OnEffectVisual checks the
        // avatar first.
        _pos = posProvider;

        foreach (VisualSpellProcStruct info in visual.Proc.Array)
        {
            if (info != null)
            {
                //同步屏幕震动效果
                CameraController.Instance.Shaker.Start(info.CameraShake.CameraShake.PData, info.CameraShake.DelayTime);
                OnEffectVisual(info);
            }
        }
    }

    public void StartHitEffect(VisualSkillStruct visual, ViProvider<ViInt3> posProvider, int yaw)
    {
        _pos = posProvider;
        _yaw = yaw;

        foreach (VisualSpellProcStruct info in visual.Proc.Array)
        {
            if (info != null)
            {
                //同步屏幕震动效果
                CameraController.Instance.Shaker.Start(info.CameraShake.CameraShake.PData, info.CameraShake.DelayTime);
                OnEffectVisual(info);
            }
        }
    }

    public override void Destroy()
    {
        // Destroys, rather than ends, every express. It then ends the avatar anim and runs the
        // base End.
        foreach (ExpressInterface express in _effectList)
        {
            express.Destroy();
        }

        _effectList.Clear();

        _effectAnim.OnStartAnimEnd();

        base.End();
    }

    public override void End()
    {
        // Ends every express, ends the avatar anim, then runs the base End.
        foreach (ExpressInterface express in _effectList)
        {
            express.End();
        }

        _effectList.Clear();

        _effectAnim.OnStartAnimEnd();

        base.End();
    }

    public void MakeExpress(ViProvider<ViInt3> fromPos, ViProvider<ViInt3> toPos, TravelExpressStruct info)
    {
        TravelExpressData instanceData = new TravelExpressData();
        instanceData.FromPos = fromPos;
        instanceData.ToPos = toPos;
        instanceData.Resource = info.res;
        instanceData.Gravity = info.gravity;//使用视效配置数据
        // Speeds below 3000 are raised to 3000: a speed of 1200 flies at 3000, while 4500 stays
        // 4500.
        instanceData.FlySpeed = ViMathDefine.Max(3000, _speed);
        MakeExpress(instanceData);
    }

    public struct ExpressEx
    {
        public ViProvider<ViInt3> Pos;
        public Transform EndAttachedTarget;
        public TravelExpressStruct Info;
    }

    /// <summary>
    /// 制作飞行视效
    /// </summary>
    public void MakeExpress(TravelExpressData instanceData)
    {
        // A gravity motor still held by the previous travel express is replaced, so two
        // projectiles made in a row do not drive the same motor. Other motor types stay shared.
        if (_travelExpress != null && _travelExpress.Motor == _motor && _motor is ViGravityMotor)
        {
            _motor = new ViGravityMotor();
        }
        _travelExpress = new TravelSpaceExpress();
        _travelExpress.Motor = _motor;
        _travelExpress.Motor.Speed = instanceData.FlySpeed;
        _travelExpress.Motor.Gravity = instanceData.Gravity;
        // The start point is read once from the provider's current value. Speed, gravity and start
        // are all set on the motor before Start.
        _travelExpress.Motor.Translate = instanceData.FromPos.Value;
        _travelExpress.Start(instanceData.ToPos, instanceData.Resource.Path, instanceData.Resource.File);

        _effectList.Add(_travelExpress);
    }

    /// <summary>
    /// Re-aims the latest travel express. Its motor restarts from from's current value and the
    /// express gets the new destination. A travel express must already exist.
    /// </summary>
    public override void Init(ViProvider<ViInt3> from, ViProvider<ViInt3> to)
    {
        _travelExpress.Motor.Translate = from.Value;
        _travelExpress.Init(to);
    }

    private void OnEffectVisual(VisualSpellProcStruct info)
    {
        // For each non-empty express entry, the avatar overload is used when _avatar is set and
        // the point overload otherwise.
        for (int i = 0; i < info.Express.Length; ++i)
        {
            AttachExpressStruct expressInfo = info.Express[i];
            if (!expressInfo.IsEmpty())
            {
                if (_avatar != null)
                {
                    OnEffectVisual(expressInfo, _avatar);
                }
                else
                {
                    OnEffectVisual(expressInfo);
                }
            }
        }
    }

    private void OnEffectVisual(AttachExpressStruct expressInfo)
    {
        // Bit 1 of attachMask selects a free-space express at _pos using _yaw. Without that bit,
        // an attached express starts from _pos with the whole mask, zero offset, and the entry's
        // scale and fade.
        if (ViMask32.HasAny(expressInfo.attachMask, 1))
        {
            FreeSpaceExpress express = new FreeSpaceExpress();
            express.SetYaw(_yaw);
            express.Start(expressInfo.res.Path, expressInfo.res.File, _pos, expressInfo.delayTime, expressInfo.duration);

            _effectList.Add(express);
        }
        else
        {
            AttachedSpaceExpress express = new AttachedSpaceExpress();
            express.Start(expressInfo.res.Path, expressInfo.res.File, _pos,
                expressInfo.attachMask, expressInfo.delayTime, expressInfo.duration,
                ViVector3.ZERO, expressInfo.Scale, expressInfo.fadeType, expressInfo.fadeTime, true);

            _effectList.Add(express);
        }
    }

    private void OnEffectVisual(AttachExpressStruct expressInfo, Avatar avatar)
    {
        if (ViMask32.HasAny(expressInfo.attachMask, 1))
        {
            FreeSpaceExpress express = new FreeSpaceExpress();

            express.Start(expressInfo.res.Path, expressInfo.res.File, avatar.GetPosProvider((AvatarAttachNode)expressInfo.attachPos), expressInfo.delayTime, expressInfo.duration);

            _effectList.Add(express);

            // Bit 8 also hands the avatar's root transform to the free-space express.
            if (ViMask32.HasAny(expressInfo.attachMask, 8))
            {
                express.SetAvatarRoot(avatar.RootTran);
            }
        }
        else
        {
            AttachedSpaceExpress express = new AttachedSpaceExpress();
            // Attached expresses bind to the transform of the named attach node rather than to a
            // position provider.
            express.Start(expressInfo.res.Path, expressInfo.res.File, avatar.GetTransform((AvatarAttachNode)expressInfo.attachPos),
                expressInfo.attachMask, expressInfo.delayTime, expressInfo.duration, ViVector3.ZERO, expressInfo.Scale, expressInfo.fadeType, expressInfo.fadeTime, true);

            _effectList.Add(express);


        }
    }
}
