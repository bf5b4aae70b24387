/*
 * Groups attack entries by skin index and tracks one current attack that steps through the active
 * skin's list. Init fills the dictionary with one list per position in AttackSkins, then selects
 * the first attack of skin 0. Next advances and wraps to the start past the end, while
 * ChangeAttackSkin and Reset restart at index 0.
 */
using System;
using System.Collections.Generic;

public class AttackContain
{
    public AttackContain()
    { }

    private int _idx;
    private int _skinIdx;

    private AttackStruct _currentAttack;
    public AttackStruct CurrentAttack
    {
        get { return _currentAttack; }
    }
    private Dictionary<int, List<AttackStruct>> _attackDict = new Dictionary<int, List<AttackStruct>>();

    public int Idx
    {
        get { return _idx; }
    }

    public void Init(AttackSkinStruct skin)
    {
        InitAttack(skin);
    }

    public void Next()
    {
        // Before Init, or for a skin index with no list, Next does nothing.
        if (!_attackDict.ContainsKey(_skinIdx))
        {
            return;
        }

        _idx = _idx + 1;
        SetCurrentAttack(); 
    }

    public void ChangeAttackSkin(int skinIdx)
    {
        _skinIdx = skinIdx;
        _idx = 0;
        SetCurrentAttack();
    }

    public void Reset()
    {
        _idx = 0;
        SetCurrentAttack();
    }

    private void SetCurrentAttack()
    {
        // The dictionary is read without a key check, so ChangeAttackSkin must be given a skin
        // index that Init created.
        List<AttackStruct> attacklist = _attackDict[_skinIdx];
        if (attacklist.Count <= 0)
        {
            return;
        }

        // Wraps past the end: with three attacks, Next from index 2 gives 3, which becomes 0. An
        // empty list returns early and keeps the previous attack.
        _idx = _idx >= attacklist.Count ? 0 : _idx;
        _currentAttack = attacklist[_idx];
    }

    private void InitAttack(AttackSkinStruct skin)
    {
        for (int i = 0; i < skin.AttackSkins.Length; i++)
        {
            List<AttackStruct> attacklist;
            // A second Init appends to the lists already present instead of replacing them.
            if (!_attackDict.ContainsKey(i))
            {
                attacklist = new List<AttackStruct>();
                _attackDict.Add(i, attacklist);

            }
            else
            {
                attacklist = _attackDict[i];
            }

            for (int j = 0; j < skin.AttackSkins[i].AttackFkey.Length; j++)
            {
                AttackStruct attackData = (AttackStruct)skin.AttackSkins[i].AttackFkey[j];
                if (attackData != null)
                {
                    attacklist.Add(attackData);
                }
            }
        }

        InitAttackInfo(0);
    }

    private void InitAttackInfo(int skinIdx)
    {
        _skinIdx = skinIdx;
        if (!_attackDict.ContainsKey(_skinIdx))
        {
            return;
        }

        List<AttackStruct> attacklist = _attackDict[_skinIdx];
        if (attacklist.Count > 0)
        {
            _currentAttack = attacklist[0];
        }
    }

}
