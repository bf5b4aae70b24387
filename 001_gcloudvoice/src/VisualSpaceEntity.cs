/*
 * Drives the on-screen body of a game entity: it mirrors the logical position and yaw onto an
 * avatar transform each frame, plays move and attack animations, and keeps a floating name
 * billboard with HP, MP, level, experience and anger in step. Init must run before a visual is
 * set, because the load path reads the avatar info, body height and property stored there. Either
 * SetVisual overload ends in OnVisualLoaded, which builds the billboard, applies visibility and
 * then fires the caller's callback. OnVisualUpdate advances physics, any knock-up motor and yaw
 * smoothing, then rewrites the transform only when something moved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class VisualSpaceEntity : SpaceEntity, ViGeographicInterface
{
    protected bool _isEnemy = false;

    /// <summary>
    /// Cast to UnitNature to choose the billboard prefab.
    /// </summary>
    private int _type;
    /// <summary>
    /// Compared against the player's side in InitHPStyle to pick the enemy or friendly HP bar
    /// style.
    /// </summary>
    private int _faction;

    public int Faction
    {
        get { return _faction; }
        set { _faction = value; }
    }

    public VisualSpaceEntity()
    {

    }

    private Avatar _avatar = new Avatar();
    public Avatar Avatar { get { return _avatar; } }

    /// <summary>
    /// Set in Init when the avatar ID is 0; an empty entity skips every avatar and billboard
    /// visibility change.
    /// </summary>
    private bool _empty = false;
    /// <summary>
    /// Animation played by MoveTo; MoveSpeed rescales AnimationDef.Run, not this name.
    /// </summary>
    private string _runName = AnimationDef.Run;

    private string _name = string.Empty;
    public string Name
    {
        get { return _name; }
        set
        {
            _name = value;
            UpdateName();
        }
    }

    private bool _isLock = false;

    private ViCallback.Callback0 _loadedCallback;
    //动作参数
    private ViVerticalMotorInterface _motor = null;
    private ViVerticalMotor _motorEx = new ViVerticalMotor();
    private ViVerticalHeightMotor _heightMotor = new ViVerticalHeightMotor();

    private AngleCursor2 _yawCursor = new AngleCursor2();

    public int MoveSpeed
    {
        get
        {
            return Physics.Speed;
        }
        set
        {

            // Run animation speed follows the move speed relative to the standard speed and scale,
            // with the excess damped by 0.4 and clamped to between 0 and 2. Example with standard
            // 3400 and scale 1: speed 5100 gives runSpeed 1.5, delta 0.5, factor 1.2; speed 1700
            // gives delta -0.5, factor 0.8.
            Physics.Speed = value;

            // Exactly the standard speed plays at 1 regardless of the scale.
            if (Physics.Speed == _moveAnimStandardSpeed.Value)
            {
                Avatar.SetAnimSpeed(AnimationDef.Run, 1f);

            }
            else
            {
                float runSpeed = Physics.Speed / _moveAnimStandardSpeed.Value / _scale.Value;

                float delta = runSpeed - 1f;
                if (delta > 0)
                {
                    Avatar.SetAnimSpeed(AnimationDef.Run, (1 + ViMathDefine.Min((delta) * 0.4f, 1f)));
                }
                else
                {
                    Avatar.SetAnimSpeed(AnimationDef.Run, (1 + ViMathDefine.Max((delta) * 0.4f, -1f)));
                }
            }

        }
    }

    private ViPriorityValue<float> _scale = new ViPriorityValue<float>(1.00f);
    private ViPriorityValue<float> _moveAnimStandardSpeed = new ViPriorityValue<float>(3400f);

    public void SetType(int type)
    {
        _type = type;
    }

    public override void SetActive(bool active)
    {

    }

    /// <summary>
    /// Active doubles as the shown flag, so repeated calls with the same value do nothing.
    /// </summary>
    public override void SetVisible(bool visible)
    {
        if (visible != Active)
        {
            Active = visible;
            SetEntityVisible(visible);
        }
    }

    private void SetEntityVisible(bool visible)
    {
        if (!_empty)
        {
            Avatar.Root.SetActive(visible);
            // The HP style is re-evaluated on each show, since the player may not have existed the
            // last time.
            Avatar.InitAnimation();
            InitHPStyle();
            ShowNameBillBoard(visible);
        }
    }

    public void SetAttackSpeed(int oldSpeed, int newSpeed)
    {
        float speed = ViInt.Convert(newSpeed);
        Avatar.SetAnimSpeed("Attack01", speed);
        Avatar.SetAnimSpeed("Attack02", speed);
        Avatar.SetAnimSpeed("Attack03", speed);
    }

    public override void SetYaw(int yaw)
    {
        // Snaps the smoothing cursor to the new angle, so the turn is instant rather than
        // interpolated.
        Yaw = yaw;
        _yawCursor.Direction = ViMath2D.Deg2Rad(yaw);
        UpdateTransform();
    }


    public override void SetYaw(int yaw, bool update)
    {
        // Leaves _yawCursor alone, so the model turns toward the new Yaw gradually through
        // OnVisualUpdate.
        base.SetYaw(yaw, update);
        UpdateTransform();
    }

    public override void Destroy()
    {
        base.Destroy();
        ClearBillboard();
        ViDeleter.Destroy(_avatar);
        // Released so the owner's load callback is not held after destruction.
        _loadedCallback = null;
    }

    //ViGeographicInterface接口支持
    public ViProvider<ViInt3> HeadPosProvider { get { return new OffSetVector3Provider(PosProvider, new ViInt3(0, BodyHeight, 0)); } }

    public void Init(int ID, ViInt3 pos, int yaw, AvatarStruct avatarInfo, EntityInfoStruct heroInfo, EntityProperty property)
    {
        this.Yaw = yaw;
        this.Position = pos;
        // Without hero info the MP bar style keeps its previous value.
        _mpVisualType = heroInfo != null ? (MpVisualType)heroInfo.MpVisualType.Value : _mpVisualType;
        _property = property;
        this.ID = ID;
        if (avatarInfo != null && heroInfo != null)
        {
            _empty = (avatarInfo.ID == 0);

            BodyHeight = heroInfo.BodyHeight;
            _avatar.CrossFade = avatarInfo.CrossFade.PData;
        }

    }

    public override void SetDefaultAnim(string idleName, string runName)
    {
        _runName = runName;
        Avatar.SetDefaultIdle(idleName);
    }

    public override void MoveTo(ViInt3 pos)
    {
        Physics.MoveTo(pos);
        Physics.CallbackGetDest = OnMoveToDest;
        Avatar.AnimController.MoveLayer.Play(Avatar.Anim, _runName, false);
    }

    public override void MoveTo(List<ViInt3> posList)
    {
        Physics.MoveTo(posList);
        Physics.CallbackGetDest = OnMoveToDest;
        Avatar.AnimController.MoveLayer.Play(Avatar.Anim, _runName, false);
    }

    public override void MoveTo(List<ViInt3> posList, ViProvider<ViInt3> posProvider, int arriveRadius, int fleeRadius)
    {
        Physics.MoveTo(posList, posProvider, arriveRadius, fleeRadius);
        Physics.CallbackGetDest = OnMoveToDest;
        Avatar.AnimController.MoveLayer.Play(Avatar.Anim, _runName, false);
    }

    public void SetAnimWeight(string name, float weight)
    {
        Avatar.AnimController.SetWeight(Avatar.Anim, name, weight);
    }

    public override void StopMove()
    {
        Physics.BreakMove();
        Avatar.AnimController.MoveLayer.Stop(Avatar.Anim);
    }

    /// <summary>
    /// A zero height uses the flat vertical motor, any other height the height motor; the motor
    /// supplies a position offset that MotorUpdate applies each frame while ChargeToMovable moves
    /// the entity.
    /// </summary>
    public override void BlowUpTo(ViInt3 pos, int yaw, int duration, int height)
    {
        _motor = null;
        if (height == 0)
        {
            _motor = _motorEx;
        }
        else
        {
            _motor = _heightMotor;
        }
        _motor.Start(duration, height);
        ChargeToMovable(pos, yaw, duration);
    }



    public override void OnVisualUpdate(int deltaTime)
    {
        bool updateTran = false;

        Physics.Update(deltaTime);

        MotorUpdate(deltaTime);

        Vector3 curPos = MathConvert.Convert(Position);
        // Comparing against the transform catches moves made by physics or the motor without
        // tracking them separately.
        if (curPos != Avatar.RootTran.localPosition)
        {
            updateTran = true;
        }
        // Returns true while the cursor is still turning toward Yaw.
        if (_yawCursor.Update(deltaTime, ViMath2D.Deg2Rad(Yaw)))
        {
            updateTran = true;
        }

        if (updateTran)
        {
            UpdateTransform();
        }

        Avatar.Update(deltaTime);
    }



    /// <summary>
    /// Rebuilds position from the ground-level point plus the motor's offset each frame. Once the
    /// motor reports the end, y is forced back to 0 so the entity lands on the ground.
    /// </summary>
    private void MotorUpdate(int deltaTime)
    {
        if (_motor == null)
        {
            return;
        }
        if (_motor.IsEnd())
        {
            return;
        }
        ViInt3 curPos = Position;
        curPos.y = 0;

        if (!_motor.IsEnd())
        {
            _motor.Update(deltaTime);
            curPos += _motor.CurPos;
            Physics._UpdatePosition(curPos);
        }
        if (_motor.IsEnd())
        {
            curPos.y = 0;
            Physics._UpdatePosition(curPos);
        }

    }

    public void OnMoveToDest()
    {
        Avatar.AnimController.MoveLayer.Stop(Avatar.Anim);
    }

    public void PlayAnim(string name)
    {
        Avatar.AnimController.Play(Avatar.Anim, name);
    }

    public void StopAnim(string name)
    {
        Avatar.AnimController.Stop(Avatar.Anim, name);
    }

    public void SetStealthEffect(bool b)
    {
        if (b)
        {
            AvatarEffectManager.AddEffect(Avatar, AvatarEffectType.Stealth);
        }
        else
        {
            AvatarEffectManager.DecEffect(Avatar, AvatarEffectType.Stealth);
        }
    }

    public void SetRotate(int speed)
    {
        _yawCursor.SetSpeed(speed);
    }

    //加载模型
    public void SetVisual(GameObject res, ViCallback.Callback0 callback)
    {
        _loadedCallback = callback;
        _avatar.SetVisual(res);
        _avatar.Name = "Entity_" + Name;
        _avatar.LoadCallback = null;
        _yawCursor.Direction = ViMath2D.Deg2Rad(Yaw);
        _yawCursor.SetSpeed(GameUnit.NormalRotateSpeed);

        UpdateTransform();

        OnVisualLoaded(_avatar);
    }

    public void SetVisual(PathFileStruct res, ViCallback.Callback0 callback)
    {
        // Stored before loading so that OnVisualLoaded, whether called now or later by the avatar,
        // can invoke it.
        _loadedCallback = callback;
        _yawCursor.Direction = ViMath2D.Deg2Rad(Yaw);
        _yawCursor.SetSpeed(GameUnit.NormalRotateSpeed);

        UpdateTransform();

        if (!res.IsEmpty())
        {
            _avatar.Load(res.Path, res.File);
            _avatar.Name = "Entity_" + Name;
            _avatar.LoadCallback = OnVisualLoaded;
        }
        else
        {
            // An empty resource still completes the load sequence, with no model.
            OnVisualLoaded(null);
        }
    }

    /// <summary>
    /// Subclasses hook in through OnVisualLoaded0 and OnVisualLoaded1 before the owner's callback
    /// runs.
    /// </summary>
    private void OnVisualLoaded(Avatar avatar)
    {
        OnVisualLoaded0();
        OnVisualLoaded1();

        if (_loadedCallback != null)
        {
            _loadedCallback();
        }
    }

    public virtual void OnVisualLoaded0() { }
    public virtual void OnVisualLoaded1()
    {
        CrateNameBillBoard();
        SetEntityVisible(Active);
        // Needs _property from Init; 1000 is passed as the old speed.
        SetAttackSpeed(1000, _property.PhysicsAttackSpeed);
    }
    public virtual void OnLogicEnd() { ClearBillboard(); }

    public void OnDeath()
    {
        ShowNameBillBoard(false);
    }
    public void OnRevive()
    {
        SetVisible(true);
        // Its bar went at death (OnDeath) while the unit stayed shown.
        ShowNameBillBoard(true);
    }

    #region Update Position And Yaw

    public void UpdateTransform()
    {
        ViVector3 pos = (ViVector3)Position;
        GroundWinger.UpdatePos(pos, Avatar.RootTran);
        // Position is always applied; yaw only when not locked or when physics asks for yaw
        // updates.
        if (_isLock == false || Physics.UpdateYaw)
        {
            GroundWinger.UpdateYaw(pos, _yawCursor.Direction, ViVector3.UNIT_Z, Avatar.RootTran);
        }

    }
    #endregion

    #region NameBillBoard

    private RoleHintEx _nameBillboard;
    public void ShowNameBillBoard(bool show)
    {
        if (_nameBillboard != null)
        {
            _nameBillboard.SetActive(show);
        }
    }


    /// <summary>
    /// Follows the head position provider, so the billboard stays BodyHeight above the entity;
    /// UpdateName pushes any name set before the billboard existed.
    /// </summary>
    public void CrateNameBillBoard()
    {
        _nameBillboard = new RoleHintEx();
        _nameBillboard.SetPrefabName((UnitNature)_type, Name);
        _nameBillboard.SetPosProvider(HeadPosProvider);
        _nameBillboard.Start();

        UpdateName();
    }

    private void InitHPStyle()
    {
        // With no player yet the style is left as is; the next SetEntityVisible retries.
        EntityControllor player = EntityManage.Instance.Player;
        if (player == null)
        {
            return;
        }

        _isEnemy = player.LogicEntity.IsEnemy(_faction);
        if (_nameBillboard != null)
        {
            _nameBillboard.SetHPBarStyle(_isEnemy);
        }
    }

    private void ClearBillboard()
    {
        if (_nameBillboard != null)
        {
            _nameBillboard.Clear();
            _nameBillboard = null;
        }
    }

    protected MpVisualType _mpVisualType;

    protected EntityProperty _property;
    #region 名字
    /// <summary>
    /// Called from the Name setter and after billboard creation; with no billboard the name is only
    /// stored.
    /// </summary>
    protected virtual void UpdateName()
    {
        if (_nameBillboard != null)
        {
            _nameBillboard.SetName(Name);
        }
    }
    #endregion

    #region HP
    /// <summary>
    /// Values arriving before a billboard exists are dropped, not cached. When HP plus shield
    /// reaches maxHP the bar is rescaled to maxHP plus shield. Example: HP 600, shield 600, max
    /// 1000 gives outer 1.2, so the inner value becomes 600/1600 = 0.375, outer 1 and max 1600.
    /// </summary>
    public void UpdateHP(int HP, int sheildHp, int maxHP)
    {
        float curHpPercent = (float)HP / (float)maxHP;
        float curSheildHpPercent = (float)HP / (float)maxHP;
        float outterHpPercent = 0;

        if (sheildHp > 0)
        {
            outterHpPercent = curSheildHpPercent + (float)sheildHp / (float)maxHP;
            if (outterHpPercent >= 1f)
            {
                curSheildHpPercent = (float)HP / (float)(maxHP + sheildHp);
                outterHpPercent = 1f;
                maxHP += sheildHp;
            }
        }

        if (_nameBillboard != null)
        {
            _nameBillboard.SetUnitHP(curHpPercent, curSheildHpPercent, outterHpPercent, maxHP);
        }

    }

    #endregion

    #region MP
    public void UpdateMP(int MP, int maxMP)
    {
        // The ratio is computed even without a billboard, then discarded.
        float curMpPercent = (float)MP / (float)maxMP;
        if (_nameBillboard != null)
        {
            _nameBillboard.SetUnitMP(_mpVisualType, curMpPercent);
        }


    }
    #endregion

    #region 等级
    public void UpdateLevel(int level)
    {
        if (_nameBillboard != null)
        {
            _nameBillboard.SetLevel(level);
        }
    }
    #endregion

    #region 经验
    public void UpdateExp(int exp, int maxExp)
    {
        // A fraction of the current level's experience, not a percentage value.
        float curExp = (float)exp / (float)maxExp;
        if (_nameBillboard != null)
        {
            _nameBillboard.SetExpPercent(curExp);
        }
    }
    #endregion

    #region 怒气
    public void UpdateDoubleAnger(int leftValue, int rightValue)
    {
        if (_nameBillboard != null)
        {
            _nameBillboard.SetDoubleAnger(leftValue, rightValue);
        }
    }

    #endregion

    #endregion

}
