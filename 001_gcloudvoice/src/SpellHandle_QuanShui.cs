/*
 * Tracks friendly heroes in a detector around the caster and gives them auras while they stay in
 * range. An arrival gets auras 0, 2, 3 and 4, recorded per entity ID, and ends any aura 1 left
 * from an earlier departure. A departure ends the recorded auras and attaches aura 1, which is
 * also recorded. OnEnd has an empty body, so all cleanup happens in Destroy.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 影响周边伙伴的效果
/// </summary>
public class SpellHandle_QuanShui : SpellHandleInterface
{
    private EventNode _emergeNode = null;
    private EventNode _vanishNode = null;

    /// <summary>
    /// _dict1 holds the auras attached on arrival, keyed by entity ID; _dict2 holds the single aura
    /// from a departure, ended when that entity returns or on Destroy.
    /// </summary>
    private Dictionary<int, AuraDataStruct> _dict1 = new Dictionary<int, AuraDataStruct>();
    private Dictionary<int, AuraInterface> _dict2 = new Dictionary<int, AuraInterface>();

    /// <summary>
    /// Pairs a unit with the auras it received on arrival so OnVanish or Destroy can end them
    /// together.
    /// </summary>
    public struct AuraDataStruct
    {
        public GameUnit Entity;
        public List<AuraInterface> List;
    }

    private FreeDetector _detector;

    public SpellHandle_QuanShui()
        : base()
    {

    }

    /// <summary>
    /// Stops the detector and detaches both nodes, then ends every aura held in both dictionaries
    /// and drops them.
    /// </summary>
    public override void Destroy()
    {
        _detector.Destroy();
        _emergeNode.Detach();
        _vanishNode.Detach();

        foreach (var data in _dict1.Values)
        {
            for (int i = 0; i < data.List.Count; i++)
            {
                data.List[i].End();
            }
        }
        foreach (var aura in _dict2.Values)
        {
            aura.End();
        }

        _dict1.Clear();
        _dict2.Clear();

        _dict1 = null;
        _dict2 = null;
    }

    public override void OnStart()
    {
        CreateDetector();
    }
    public override void OnEnd()
    {
    }
    private void OnEmerge(EventParam param)
    {
        var list = _detector.EmergeEntities;
        list.BeginIterator();
        while (!list.IsEnd())
        {
            var m = list.CurrentNode;
            list.Next();

            var entity = m.Data.Entity as GameUnit;

            var auraList = new List<AuraInterface>();
            auraList.Add(this.AttachAuraEffect(entity, 0, 0));
            auraList.Add(this.AttachAuraEffect(entity, 0, 2));
            auraList.Add(this.AttachAuraEffect(entity, 0, 3));
            auraList.Add(this.AttachAuraEffect(entity, 0, 4));
            // An entity already recorded keeps its existing entry; otherwise the new list is
            // stored for OnVanish.
            if (!_dict1.ContainsKey(entity.ID))
            {
                var data = new AuraDataStruct();
                data.Entity = entity;
                data.List = auraList;
                _dict1.Add(entity.ID, data);
            }

            // Coming back into range ends the aura 1 left from that entity's last departure.
            if (_dict2.ContainsKey(entity.ID))
            {
                _dict2[entity.ID].End();
                _dict2.Remove(entity.ID);
            }
        }
    }
    private void OnVanish(EventParam param)
    {
        var list = _detector.VanishEntities;
        list.BeginIterator();
        while (!list.IsEnd())
        {
            var m = list.CurrentNode;
            list.Next();

            var entity = m.Data.Entity as GameUnit;

            if (_dict1.ContainsKey(entity.ID))
            {
                var auraList = _dict1[entity.ID].List;
                for (int i = 0; i < auraList.Count; i++)
                {
                    auraList[i].End();
                }
                _dict1.Remove(entity.ID);
            }

            // Aura 1 is attached on every departure but recorded only when none is stored yet for
            // that ID.
            var aura = this.AttachAuraEffect(entity, 0, 1);
            if (!_dict2.ContainsKey(entity.ID))
            {
                _dict2.Add(entity.ID, aura);
            }
        }
    }

    private void CreateDetector()
    {
        // Watches friendly heroes around the caster and follows its position; event 0 is arrival
        // and event 1 is departure.
        _detector = DetectorCreator.GetDetector(5000, 0, RalationMask.ALL_FRIEND_HERO, Caster, Caster.PosProvider);
        _emergeNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnEmerge));
        _vanishNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnVanish));

        _detector.EventHandler.Register(0, _emergeNode);
        _detector.EventHandler.Register(1, _vanishNode);

        _detector.Start(LogicTimer.Instance.Timer, 100);
    }

}
