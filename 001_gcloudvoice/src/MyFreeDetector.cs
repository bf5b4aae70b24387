/*
 * Wraps a detector that reports units coming into and leaving a watched area, and passes each one
 * that is a GameUnit to the caller's emerge or vanish callback. Each Init overload builds the
 * detector around a moving focus, a fixed point, or a front and half-width area turned to a yaw,
 * then sets both callbacks and starts the detector on the logic timer. The callback setters
 * register an event node with the detector when a callback is set while none is held, and detach
 * it when cleared, so the detector must exist before either setter runs.
 */
using System;

public class MyFreeDetector
{
    public delegate void Callback(GameUnit obj);
    
    private FreeDetector _detector;

    public MyFreeDetector()
    {
    }
    private void OnEmerge(EventParam param)
    {
        if (_emergeCB == null)
        {
            return;
        }

        ViRefList2<ViObserverNode> list = _detector.EmergeEntities;
        list.BeginIterator();
        while (!list.IsEnd())
        {
            ViRefNode2<ViObserverNode> node = list.CurrentNode;
            list.Next();

            // Entities that are not GameUnit are skipped.
            GameUnit unit = node.Data.Entity as GameUnit;
            if (unit != null)
            {
                _emergeCB(unit);
            }
        }
    }
    private void OnVanish(EventParam param)
    {
        if (_vanishCB == null)
        {
            return;
        }

        ViRefList2<ViObserverNode> list = _detector.VanishEntities;
        list.BeginIterator();
        while (!list.IsEnd())
        {
            ViRefNode2<ViObserverNode> node = list.CurrentNode;
            list.Next();

            GameUnit unit = node.Data.Entity as GameUnit;
            if (unit != null)
            {
                _vanishCB(unit);
            }
        }

    }

    public void Init(int iRange, long mask, GameUnit Caster, GameUnit Focus, Callback eCB, Callback vCB)
    {
        _detector = DetectorCreator.GetDetector(iRange, 0, mask, Caster, Focus.PosProvider); 
        // The setters run after GetDetector because they register on the new detector's event
        // handler.
        emergeCB = eCB;
        vanishCB = vCB;
        _detector.Start(LogicTimer.Instance.Timer, 100);
    }
    public void Init(int iRange, long mask, GameUnit Caster, int x, int z, Callback eCB, Callback vCB)
    {
        _detector = DetectorCreator.GetDetector(iRange, 0, mask, Caster, x, z);
        emergeCB = eCB;
        vanishCB = vCB;
        _detector.Start(LogicTimer.Instance.Timer, 100);
    }
    public void Init(int front, int halfWidth, int yaw, GameUnit Caster,  int x, int z, long mask, Callback eCB, Callback vCB)
    {
        _detector = DetectorCreator.GetDetector(front, halfWidth, 0, mask, Caster, x, z);
        _detector.SetDir(yaw);
        emergeCB = eCB;
        vanishCB = vCB;
        _detector.Start(LogicTimer.Instance.Timer, 100);
    }
    /// <summary>
    /// Detach is called only on nodes that were allocated, so a callback that was never set is
    /// skipped.
    /// </summary>
    public void Destroy()
    {
        _detector.Destroy();

        if (_emergeNode != null) _emergeNode.Detach();
        if (_vanishNode != null) _vanishNode.Detach();

        _emergeCB = null;
        _vanishCB = null;
    }

    private Callback _emergeCB;
    public Callback emergeCB
    {
        set
        {
            if (_emergeCB == value)
            {
                return;
            }
            // Going from no callback to one allocates and registers a node; going to null detaches
            // it; swapping one non-null callback for another keeps the node, since OnEmerge reads
            // _emergeCB when the event fires.
            if (_emergeCB == null)
            {
                _emergeNode = EventNodeMaker.Alloc(EventCallback.Make(OnEmerge));
                _detector.EventHandler.Register((int)FreeDetector.EventEnum.Emerge, _emergeNode);
            }
            else if (value == null)
            {
                // The detached node stays in _emergeNode, and a later non-null value allocates a
                // fresh one.
                _emergeNode.Detach();
            }
            _emergeCB = value;
        }
    }

    private Callback _vanishCB;
    public Callback vanishCB
    {
        set
        {
            if (_vanishCB == value)
            {
                return;
            }
            // Same rules as emergeCB, for the vanish event.
            if (_vanishCB == null)
            {
                _vanishNode = EventNodeMaker.Alloc(EventCallback.Make(OnVanish));
                _detector.EventHandler.Register((int)FreeDetector.EventEnum.Vanish, _vanishNode);
            }
            else if (value == null)
            {
                _vanishNode.Detach();
            }
            _vanishCB = value;
        }
    }

    private EventNode _emergeNode;
    private EventNode _vanishNode;
}
