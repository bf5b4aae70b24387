/*
 * Helpers that add behaviour to a spawned effect object. A factory maps SpecialEffectType to
 * SkillFadeInOut or SkillIntensity and returns null for any other type. The fade helper passes
 * stored start and end positions to a SpellFadeInFadeOut component. The intensity helper shows or
 * hides numbered Intensity_LV children by level.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class SkillSpecialEffect
{
    public abstract void Init(GameObject obj);

    // 强制销毁;
    public abstract void Destroy();

    public static SkillSpecialEffect CreateSpecialEffect(SpecialEffectType type)
    {
        switch (type)
        {
            case SpecialEffectType.FadeInOut:
                return new SkillFadeInOut();
            case SpecialEffectType.Intensity:
                return new SkillIntensity();
            default:
                return null;
        }
    }

    /// <summary>
    /// The base returns NULL; each subclass overrides it with its own type.
    /// </summary>
    public virtual SpecialEffectType type
    {
        get { return SpecialEffectType.NULL; }
    }
}

//横向裁剪
public class SkillFadeInOut : SkillSpecialEffect
{
    Vector4 _startPosition;
    Vector4 _endPostion;
    SpellFadeInFadeOut _script;
    public SkillFadeInOut()
    {
    }

    public override SpecialEffectType type
    {
        get { return SpecialEffectType.FadeInOut; }
    }

    /// <summary>
    /// Set must come before Init, because Init passes the stored positions only once.
    /// </summary>
    public override void Init( GameObject obj)
    {
        _script = obj.GetComponent<SpellFadeInFadeOut>();
        if(_script != null)
        {
            _script.Init(_startPosition, _endPostion);
        }
    }

    public void Set(ViVector3 sPosition, ViVector3 ePostion)
    {
        // Each ViVector3 becomes a Unity Vector3 and then a Vector4 with w set to 0.
        _startPosition = (Vector4)MathConvert.Convert(sPosition);
        _endPostion = (Vector4)MathConvert.Convert(ePostion); 
    }

    public override void Destroy()
    {
        _script = null;
    }
}

//强化
public class SkillIntensity : SkillSpecialEffect
{
    public enum ChangeType
    {
        And = 0,
        Or = 1,
    }
    ChangeType _type;
    List<Transform> _IntensityList = new List<Transform>();
    int _level = 0;
    public SkillIntensity()
    {

    }

    public void SetChangeType(ChangeType type)
    {
        _type = type;
    }

    public override void Init(GameObject obj)
    {
        if (null == obj)
        {
            return;
        }
        Transform objTrans = obj.transform;
        // Looks up Intensity_LV1 to Intensity_LVn, where n is the child count, and adds them in
        // level order. Names that are missing are skipped, so a list index can differ from the
        // level number. Every child found starts hidden.
        for (int i = 0; i < objTrans.childCount; i++)
        {
            Transform child = objTrans.FindChild("Intensity_LV" + (i + 1));
            if (null != child)
            {
                _IntensityList.Add(child);
                child.gameObject.SetActive(false);
            }
        }
    }

    public void SetLevel(int level)
    {
        // An unchanged level skips the loop; since _level starts at 0, SetLevel(0) right after
        // Init changes nothing.
        if (_level == level)
        {
            return;
        }
        _level = level;
        for (int i = 0; i < _IntensityList.Count; i++)
        {
            Transform child = _IntensityList[i];
            bool show = CheckShow(i);
            if (child.gameObject.activeSelf != show)
            {
                child.gameObject.SetActive(show);
            }

        }
    }


    /// <summary>
    /// In And mode, children below the level are shown, so level 2 shows the first two. In Or mode,
    /// only the child at the level's index is shown, so level 2 shows the third.
    /// </summary>
    bool CheckShow(int index)
    {
        if (_type == ChangeType.Or)
        {
            if (index == _level)
            {
                return true;
            }
            return false;
        }
        if (index < _level)
        {
            return true;
        }
        return false;
    }

    public override void Destroy()
    {
        _IntensityList.Clear();
    }
}
