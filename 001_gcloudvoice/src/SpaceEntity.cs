/*
 * A space entity that carries two physics models, a body model and a collide model, and routes
 * Yaw, Position and PosProvider to whichever one Physics points at. SynchroPhysics moves state
 * between the two and switches the active one. The charge methods turn a target and a duration
 * into a speed and start a move, and the empty virtual members are hooks for subclasses.
 */
using System;
using System.Collections.Generic;

public class SpaceEntity : ViSpaceEntity, ViDeletableInterface, EntityInterface
{
    private int _bodyRadius = 100;
    public override int BodyRadius
    {
        get { return _bodyRadius; }
    }

    private int _bodyHeight;
    public int BodyHeight
    {
        get { return _bodyHeight; }
        set { _bodyHeight = value; }
    }

    private bool _active;
    public bool Active
    {
        get { return _active; }
        set { _active = value; }
    }

    private BodyPhysics _bodyPhysics = new BodyPhysics();
    public BodyPhysics BodyPhysics {
        get { return _bodyPhysics; }
    }

    private CollidePhysics _collidePhysics = new CollidePhysics();
    public CollidePhysics ColliderPhysics {
        get { return _collidePhysics; }
    }

    private BodyPhysics _physics;
    public BodyPhysics Physics
    {
        get 
        {
            // Falls back to the body model until SynchroPhysics picks one, and again after Destroy
            // clears the field.
            if (_physics == null)
            {
                _physics = _bodyPhysics;
            }
            return _physics; 
        }
    }

    public int ExtraSpeed
    {
        // Always goes to the body model, even while the collide model is active.
        get { return _bodyPhysics.ExtraSpeed; }
        set { _bodyPhysics.ExtraSpeed = value; }
    }

    public override int Yaw
    {
        get { return Physics.Yaw; }
        set { Physics.SetYaw(value); }
    }
    public override ViInt3 Position
    {
        get { return Physics.Position; }
        set { Physics.SetPos(value); }
    }
    public ViProvider<ViInt3> PosProvider {
        get { return Physics.PosProvider; }
    }

    public override void Destroy()
    {
        base.Destroy();

        _physics = null;
        ViDeleter.Destroy(_bodyPhysics);
        ViDeleter.Destroy(_collidePhysics);
    }
    public virtual void SetActive(bool active)
    {

    }
    public virtual void SetVisible(bool visible)
    {

    }
    public virtual void SetYaw(int yaw)
    {
        this.Yaw = yaw;
    }
    public void SetTurnLock(bool b)
    { 
        Physics.SetUpdateYaw(b);
    }
    public virtual void SetYaw(int yaw, bool update)
    {
        Physics.SetYaw(yaw, update);
    }


    public void ChargeTo(ViInt3 pos, int yaw, int duration)
    {
        this.SetYaw(yaw);
        int len = ViMath2D.Length(Position, pos);
        // Duration is clamped to at least 100 so the divisor is never zero. Speed is distance
        // times 1000 over time: length 500 with duration 250 gives 2000; duration 50 is raised to
        // 100 and gives 5000. The Int64 casts keep len * 1000 from overflowing an int.
        int time = ViMathDefine.Max(100, duration);
        int speed = (int)ViIntMath.Divide((Int64)len * 1000, (Int64)time);

        Physics.Speed = speed;
        Physics.MoveTo(pos);
    }

    public void ChargeTo(List<ViInt3> posList, int yaw, int duration)
    {
        this.SetYaw(yaw);
        // Length is measured from the current position along the whole list of points.
        int len = (int)ViRoute.GetLength(Position, posList);
        int time = ViMathDefine.Max(100, duration);
        int speed = (int)ViIntMath.Divide((Int64)len * 1000, (Int64)time);

        Physics.Speed = speed;
        Physics.MoveTo(posList);
    }


    public void ChargeToMovable(ViInt3 pos, int yaw, int duration)
    {
        ViInt3 targetPosition = new ViInt3();
        // The requested point goes through the current space's navigator, and the charge uses the
        // point it writes into targetPosition rather than pos.
        SpaceControllor.CurrentSpace.Navigator.Pick(Position, pos, ref targetPosition);

        ChargeTo(targetPosition, yaw, duration);

    }

    /// <summary>
    /// The base version ignores height and charges to the navigator's point.
    /// </summary>
    public virtual void BlowUpTo(ViInt3 pos, int yaw, int duraiton, int height)
    {
        ChargeToMovable(pos, yaw, duraiton);
    }
   

    #region Physics

    public void SynchroPhysics(bool enterCollide)
    {
        if (enterCollide)
        {
            // Entering collision syncs the collide model from the body model before making it
            // active, and leaving does the reverse, so the model that takes over starts from the
            // state of the one it replaces.
            _collidePhysics.Synchro(_bodyPhysics);

            _physics = _collidePhysics;
        }
        else
        {
            _bodyPhysics.Synchro(_collidePhysics);

            _physics = _bodyPhysics;
        }
    }

    #endregion 

    #region Update

    public virtual void OnLogicUpdate(int deltaTime)
    {
    }
    public virtual void OnVisualUpdate(int deltaTime)
    { 
    }

    #endregion 
	
    public virtual void SetDefaultAnim(string idleName, string runName)
    {
        
    }
    
    public virtual void MoveTo(ViInt3 pos)
    { }
    public virtual void MoveTo(List<ViInt3> posList)
    { }
    public virtual void MoveTo(List<ViInt3> posList, ViProvider<ViInt3> posProvider, int arriveRadius, int fleeRadius)
    { }
    public virtual void StopMove()
    { }
}
