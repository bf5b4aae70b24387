using UnityEngine;

/// <summary>
/// Sets which controls appear on the spell window, driven by the step's Param0, then completes at
/// once. A negative Param0 hides the attack button and all three spell buttons. A value of 4 or
/// more shows all of them. A value from 1 to 3 hides the attack button and shows only that one
/// spell button.
/// </summary>
public class AmateurShowSpellController :  AmateurBaseScript
{
    private SpellJoystic spellHandler = null;
    private UIOperateSpellWindow _masterJoystick = null;
    protected override bool IsDelegateClickEvent()
    {
        return false;
    }

    protected override bool IsShowGuideMask()
    {
        return false;
    }

    protected override void Initialize()
    {
        base.Initialize();
        _masterJoystick = ViewControllerManager.ViewGameManager.GetViewController<OperateSpellViewController>().WindowScript;
        // A Param0 of 0 goes to ShowSpellControllor and matches no case there, so only the attack
        // button is hidden and the spell buttons keep their current state.
        if (currentConf.Param0 < 0)
        {
            ResetShowSpell(false);
        }
        else if (currentConf.Param0 < 4)
        {
            ShowSpellControllor(currentConf.Param0);
        }
        else
        {
            ResetShowSpell(true);
        }
        CompleteHandler();
    }

    /// <summary>
    /// The sprite and its BoxCollider are switched together, so a hidden attack button is neither
    /// drawn nor hit by touches.
    /// </summary>
    private void SetAttackIconVisible(bool visible)
    {
        _masterJoystick.AttackHint.GetComponent<UISprite>().enabled = visible;
        _masterJoystick.AttackHint.GetComponent<BoxCollider>().enabled = visible;
    }

    private SpellJoystic ShowSpellControllor(int i)
    {
        SetAttackIconVisible(false);
        switch (i)
        {
            case 1:
                spellHandler = _masterJoystick.SpellHint1;
                _masterJoystick.SpellHint1.gameObject.SetActive(true);
                _masterJoystick.SpellHint2.gameObject.SetActive(false);
                _masterJoystick.SpellHint3.gameObject.SetActive(false);
                break;
            case 2:
                spellHandler = _masterJoystick.SpellHint2;
                _masterJoystick.SpellHint1.gameObject.SetActive(false);
                _masterJoystick.SpellHint2.gameObject.SetActive(true);
                _masterJoystick.SpellHint3.gameObject.SetActive(false);
                break;
            case 3:
                spellHandler = _masterJoystick.SpellHint3;
                _masterJoystick.SpellHint1.gameObject.SetActive(false);
                _masterJoystick.SpellHint2.gameObject.SetActive(false);
                _masterJoystick.SpellHint3.gameObject.SetActive(true);
                break;
        }
        
        // The return value is null when i matches no case and no earlier call has set
        // spellHandler.
        return spellHandler;
    }

    private void ResetShowSpell(bool visible)
    {
        SetAttackIconVisible(visible);

        _masterJoystick.SpellHint1.gameObject.SetActive(visible);
        _masterJoystick.SpellHint2.gameObject.SetActive(visible);
        _masterJoystick.SpellHint3.gameObject.SetActive(visible);
    }
}
