/*
 * Turns an AmateurScriptType value into a newly attached component on a given GameObject.
 * AddScript is the only entry point: the switch picks the class, Unity's AddComponent creates and
 * attaches it, and the component comes back typed as AmateurBaseScript. Every listed class must
 * derive from AmateurBaseScript for these returns to compile. A type with no case adds nothing and
 * yields null.
 */
using UnityEngine;

public class AmateurSctiptFactory
{
    /// <summary>
    /// 创造脚本。
    /// </summary>
    /// <returns></returns>
    public static AmateurBaseScript AddScript(AmateurScriptType type, GameObject gameObject)
    {
        // Each case returns, so none needs a break. Calling AddScript twice with the same type
        // adds a second component of that class unless that class forbids duplicates.
        switch (type)
        {
            // Example: clickHighlighter attaches AmateurShowHighlighter to gameObject and returns
            // that same instance.
            case AmateurScriptType.clickHighlighter:
                return gameObject.AddComponent<AmateurShowHighlighter>();
            case AmateurScriptType.showInfoWindow:
                return gameObject.AddComponent<AmateurShowInfoWindow>();
            case AmateurScriptType.clickLogin:
                return gameObject.AddComponent<AmateurClickLogin>();
            case AmateurScriptType.waitSomeTime:
                return gameObject.AddComponent<AmateurWaitSomeTime>();
            case AmateurScriptType.click3v3Start:
                return gameObject.AddComponent<AmateurClickStart3V3>();
            case AmateurScriptType.clickSelectHero:
                return gameObject.AddComponent<AmateurSelectHero>();
            case AmateurScriptType.clickReadyBattle:
                return gameObject.AddComponent<AmateurClickReady>();
            case AmateurScriptType.showMoveJoystick:
                return gameObject.AddComponent<AmateurShowMoveJoyStick>();
            case AmateurScriptType.showMoveSpell:
                return gameObject.AddComponent<AmateurShowMoveSpell>();
            case AmateurScriptType.showCancelSpell:
                return gameObject.AddComponent<AmateurShowCancelSpell>();
            case AmateurScriptType.moveToTriggerArea:
                return gameObject.AddComponent<AmateurEnterTrigger>();
            // The class name does not mirror the enum name (attackKillOneXiaobing maps to
            // AmateurSkillZeroKillOneXiaobing), so find a type's class by this switch, not by
            // name.
            case AmateurScriptType.attackKillOneXiaobing:
                return gameObject.AddComponent<AmateurSkillZeroKillOneXiaobing>();
            case AmateurScriptType.showBanner:
                return gameObject.AddComponent<AmateurShowBanner>();
            case AmateurScriptType.showWarning:
                return gameObject.AddComponent<AmateurShowWarning>();
            case AmateurScriptType.showAim:
                return gameObject.AddComponent<AmateurShowAim>();
            // The distance, position and by-script camera moves are three separate classes, one
            // per case.
            case AmateurScriptType.moveCameraDistance:
                return gameObject.AddComponent<AmateurCameraMoveDistance>();
            case AmateurScriptType.moveCameraPosition:
                return gameObject.AddComponent<AmateurCameraMovePosition>();
            case AmateurScriptType.moveCameraByScript:
                return gameObject.AddComponent<AmateurCameraMoveByScript>();
            case AmateurScriptType.clickSkillLevelUp:
                return gameObject.AddComponent<AmateurClickSkillLevelUp>();
            // Each shop step (quick buy, open shop, classification, item, buy, close) has its own
            // class, one component per step.
            case AmateurScriptType.clickQuickBuy:
                return gameObject.AddComponent<AmateurClickQuickBuy>();
            case AmateurScriptType.clickOpenShop:
                return gameObject.AddComponent<AmateurClickOpenShop>();
            case AmateurScriptType.clickShopItemClassification:
                return gameObject.AddComponent<AmateurClickShopItemClassification>();
            case AmateurScriptType.clickShopItem:
                return gameObject.AddComponent<AmateurClickShopItem>();
            case AmateurScriptType.clickShopBuyItem:
                return gameObject.AddComponent<AmateurClickShopBuyItem>();
            case AmateurScriptType.clickShopClose:
                return gameObject.AddComponent<AmateurClickShopClose>();
            case AmateurScriptType.clickAttack:
                return gameObject.AddComponent<AmateurClickAttack>();
            case AmateurScriptType.clickBackHome:
                return gameObject.AddComponent<AmateurClickBackHome>();
            case AmateurScriptType.destroyTurret:
                return gameObject.AddComponent<AmateurDestroyTurret>();
            case AmateurScriptType.destroyBase:
                return gameObject.AddComponent<AmateurDestroyBase>();
            // The skill-kill cases each have a dedicated class; the enum name and class name match
            // here apart from the Amateur prefix and capitals.
            case AmateurScriptType.skillOneKillThreeXiaobing:
                return gameObject.AddComponent<AmateurSkillOneKillThreeXiaobing>();
            case AmateurScriptType.skillTwoKillThreeXiaobing:
                return gameObject.AddComponent<AmateurSkillTwoKillThreeXiaobing>();
            case AmateurScriptType.skillThreeKillFourXiaobing:
                return gameObject.AddComponent<AmateurSkillThreeKillFourXiaobing>();
            case AmateurScriptType.skillAllKillFourXiaobing:
                return gameObject.AddComponent<AmateurSkillAllKillFourXiaobing>();
            case AmateurScriptType.skillAllKillYaSe:
                return gameObject.AddComponent<AmateurSkillAllKillYaSe>();
            case AmateurScriptType.skillAllKillSiShen:
                return gameObject.AddComponent<AmateurSkillAllKillSiShen>();
            // chooseAPathYouWant maps to AmateurChooseBattlePath, another name that differs from
            // its enum member.
            case AmateurScriptType.chooseAPathYouWant:
                return gameObject.AddComponent<AmateurChooseBattlePath>();
            case AmateurScriptType.clickAskSupport:
                return gameObject.AddComponent<AmateurClickAskSupport>();
            // showMoveSpellController and showMoveSpell are different cases with different
            // classes, AmateurShowSpellController and AmateurShowMoveSpell.
            case AmateurScriptType.showMoveSpellController:
                return gameObject.AddComponent<AmateurShowSpellController>();
            case AmateurScriptType.seniorSkillKillDistant:
                return gameObject.AddComponent<AmateurSeniorSkillKillDistantEnemy>();
            case AmateurScriptType.seniorSkillKillRangeEnemy:
                return gameObject.AddComponent<AmateurSeniorSkillKillRangeEnemy>();
            // Adding and removing a rect block are separate components rather than one class with
            // a flag.
            case AmateurScriptType.addRectBlock:
                return gameObject.AddComponent<AmateurAddRectBlock>();
            case AmateurScriptType.delRectBlock:
                return gameObject.AddComponent<AmateurDelRectBlock>();
        }
        // Reached for any value with no case, including integers cast to AmateurScriptType that
        // match no member; the GameObject is left unchanged, so a new enum member needs a case
        // here before it can produce a script.
        return null;
    }
}
