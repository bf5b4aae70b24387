/*
 * Base health bar that follows a given position, drives a UISlider, and offers empty hooks for
 * name, MP, level, experience and double anger that subclasses override. _currentDepth is static,
 * so bars of every subclass draw their NGUI depths from one shared counter starting at 49.
 * _isInitDepth keeps each instance from taking depths twice.
 */
using UnityEngine;

public class UIBaseHpBar : MonoBehaviour
{
    public UISlider HP;
    protected bool _isInitDepth = false;

    protected static int _currentDepth = 49;

    public void LateUpdatePos(Vector3 pos)
    {
        this.transform.position = pos;
    }

    public void SetHpValue(float percentHp)
    {
        HP.value = percentHp;
    }

    public virtual void SetHPBarStyle(bool isEnemy)
    {
        string spriteName = isEnemy ? "blood_soldier_2" : "blood_soldier_1";

        UISprite fr = HP.foregroundWidget as UISprite;
        fr.spriteName = spriteName;
    }

    public virtual void SetHPPercent(float reallyPercentHp, float percentHp, float percentSheildHp, int maxHP)
    {
        // A full bar (exactly 1.0) is hidden, and any lower value shows it.
        bool visible = percentHp == 1.0f ? false : true;
        HP.value = percentHp;
        UIHelp.UpdateObjectVisible(HP.gameObject, visible);
    }

    public virtual void SetName(string name)
    {
    }

    public virtual void SetMPPercent(MpVisualType mpType, float value)
    {
    }

    public virtual void SetLevel(int level)
    {
    }

    public virtual void SetExpPercent(float value)
    {
    }

    public virtual void SetDoubleAnger(int leftValue, int rightValue)
    { }
}
