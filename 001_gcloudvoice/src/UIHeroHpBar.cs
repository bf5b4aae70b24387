/*
 * Health bars for heroes and towers. UIHeroHpBar layers the health slider with a delayed damage
 * trail, a shield fill, tick marks for every 500000 max HP, an MP or anger fill, level,
 * experience, and a two-part anger display fed by the player's SpellMarkChanged events.
 * SetHPPercent is the per-update entry point: it routes one call into the trail, tick and shield
 * helpers, and the trail and tick helpers remember their last value to skip repeated work.
 * SetHPBarStyle assigns NGUI depths, and both classes take consecutive slots from the static
 * counter in UIBaseHpBar. UITowerHpBar only recolours its background and foreground and sets the
 * fill.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIHeroHpBar : UIBaseHpBar
{
    /// <summary>
    /// Tick marks are spread across this width, one tick per BaseHpWidth of max HP.
    /// </summary>
    private static readonly int SpriteMaxHpWidth = 170;
    private static readonly int BaseHpWidth = 500000;
    /// <summary>
    /// Rest position for tick marks that are not in use.
    /// </summary>
    private static readonly Vector3 LineRootPos = new Vector3(0, 7);

    public UITweener TweenBuff;

    public UISprite MPSlider;

    public Transform DoubleAngerRoot;
    public UISprite LeftAnger;
    public UISprite RightAnger;

    public UISprite HP_HeroTween;

    public UISprite HeroSheildHp;

    public UILabel NameLabel;

    public UISprite Exp;
    public UISprite Level;

    public Transform LineTemplate;

    List<Transform> _lineList = new List<Transform>();

    /// <summary>
    /// _currentReduceHp is the trail's current fill, _preHp is the last real HP fraction seen and
    /// the trail's target, and _preMaxHp is the max HP the ticks were last laid out for.
    /// </summary>
    float _currentReduceHp = 0f;
    float _preHp = 0f;
    int _preMaxHp = 0;

    private int _currentLevel = 0;
    private EventNode _spellCritiaclNode;

    /// <summary>
    /// Drives _UpdateHpTween while the damage trail shrinks; OnDestroy detaches it.
    /// </summary>
    VisualLodTickNode _timer = new VisualLodTickNode();

    public override void SetHPPercent(float reallyPercentHp, float percentHp, float percentSheildHp, int maxHP)
    {
        SetHpValue(percentHp);
        ShowEffectHpTween(reallyPercentHp);
        ShowHpLineDial(maxHP);
        ShowSheild(percentSheildHp);
    }

    public override void SetHPBarStyle(bool isEnemy)
    {
        string spriteName = isEnemy ? "blood_hero_2" : "blood_hero_1";

        UISprite fr = HP.foregroundWidget as UISprite;
        fr.spriteName = spriteName;

        InitHeroDepth();
    }

    public override void SetName(string name)
    {
        NameLabel.text = name;
    }

    public override void SetMPPercent(MpVisualType mpType, float value)
    {
        switch (mpType)
        {
            case MpVisualType.None:
                break;
            case MpVisualType.MpVisual:
                {
                    UIHelp.UpdateObjectVisible(MPSlider.gameObject, true);
                    MPSlider.fillAmount = value;
                }
                break;
            case MpVisualType.Anger:
                {
                    UIHelp.UpdateObjectVisible(MPSlider.gameObject, true);
                    MPSlider.fillAmount = value;
                    MPSlider.color = Color.red;
                }
                break;
            case MpVisualType.DoubleAnger:
                {
                    // Registration happens once per bar, and later DoubleAnger calls return at
                    // once.
                    if (null != _spellCritiaclNode)
                    {
                        break;
                    }

                    UIHelp.UpdateObjectVisible(DoubleAngerRoot.gameObject, true);
                    _spellCritiaclNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(UpdateAnger));
                    EntityManage.Instance.Player.LogicEntity.EventHandler.Register(EventType.SpellMarkChanged, _spellCritiaclNode);
                }
                break;
        }
    }

    private void UpdateAnger(EventParam param)
    {
        SpellMarkEventParam markEventParam = param as SpellMarkEventParam;
        // Marks fill in thirds, e.g. a Mark1 of 2 gives a fill of about 0.67; SetDoubleAnger uses
        // the same scale.
        LeftAnger.fillAmount = markEventParam.Mark1 / 3.0f;
        RightAnger.fillAmount = markEventParam.Mark2 / 3.0f;
    }

    public override void SetLevel(int level)
    {
        // Skips the sprite change when the level is unchanged. The sprite name is the level
        // number, e.g. "12".
        if (Level != null && _currentLevel != level)
        {
            _currentLevel = level;
            Level.spriteName = level.ToString();
        }
    }

    public override void SetExpPercent(float value)
    {
        if (Exp != null)
        {
            Exp.fillAmount = value;
        }
    }

    public override void SetDoubleAnger(int leftValue, int rightValue)
    {
        LeftAnger.fillAmount = leftValue / 3.0f;
        RightAnger.fillAmount = rightValue / 3.0f;
    }
    
    private void ShowSheild(float percentSheildHp)
    {
        HeroSheildHp.fillAmount = percentSheildHp;
    }

    void ShowEffectHpTween(float hpValue)
    {
        // Unchanged HP does nothing. The first value (while _preHp is still 0) and any heal are
        // only recorded, so the trail appears only on damage.
        if (_preHp == hpValue)
        {
            return;
        }

        if (_preHp == 0f || hpValue > _preHp)
        {
            _preHp = hpValue;
            return;
        }

        // Example: HP falls from 0.8 to 0.5. The trail starts at 0.8, _preHp becomes the 0.5
        // target, and the timer is detached and re-attached, so a hit during a running trail
        // restarts it from the previous target.
        HP_HeroTween.fillAmount = _preHp;
        _currentReduceHp = _preHp;
        _preHp = hpValue;

        _timer.Detach();
        _timer.SetSpan(10);
        _timer.Attach(_UpdateHpTween);
    }

    void _UpdateHpTween(int deltaTime)
    {
        // deltaTime is in milliseconds, so the trail shrinks by one full bar per second until it
        // reaches the target and is then hidden.
        _currentReduceHp -= deltaTime / 1000f;
        // With a deltaTime of 10, each tick removes 0.01, so the 0.3 gap in the example above
        // closes in about 30 ticks.
        HP_HeroTween.fillAmount = _currentReduceHp;
        if (_currentReduceHp <= _preHp)
        {
            HP_HeroTween.fillAmount = 0;
            _timer.Detach();
        }
    }

    void ShowHpLineDial(int maxHP)
    {
        // Runs only when max HP changes. The new value is stored before the zero check, so a max
        // HP under 500000 is not looked at again until it changes.
        if (_preMaxHp == maxHP)
        {
            return;
        }

        _preMaxHp = maxHP;

        int lineCount = maxHP / BaseHpWidth;
        if (lineCount == 0)
        {
            return;
        }

        // The division is done in integers before conversion. A max HP of 1200000 gives 2 ticks
        // and 170 / 2 = 85, placing ticks at x = 85 and 170; with 3 ticks, 170 / 3 = 56 and the
        // last tick sits at 168.
        float distance = SpriteMaxHpWidth / lineCount;

        for (int i = 0; i < lineCount; ++i)
        {
            // Tick objects are created only when needed and reused afterwards.
            if (i >= _lineList.Count)
            {
                _lineList.Add(UnityAssisstant.InstantiateAsChild(LineTemplate.gameObject, HP.foregroundWidget.transform).transform);
            }

            _lineList[i].localPosition = new Vector3(distance * (i + 1), 7);
        }

        // Ticks left over from a larger max HP are moved back to the rest position.
        for (int i = lineCount; i < _lineList.Count; ++i)
        {
            _lineList[i].localPosition = LineRootPos;
        }
    }

    void InitHeroDepth()
    {
        // Depths are assigned once per bar.
        if (_isInitDepth)
        {
            return;
        }

        _isInitDepth = true;

        // Four layers, top to bottom: ticks; then the foreground with level, experience and MP;
        // then the trail and shield; then the background. Example: the first hero bar uses 49, 48,
        // 47 and 46 and leaves the counter at 45, so bars styled later draw beneath earlier ones.
        LineTemplate.GetComponent<UIWidget>().depth = UIBaseHpBar._currentDepth;
        for (int i = 0; i < _lineList.Count; ++i)
        {
            _lineList[i].GetComponent<UIWidget>().depth = UIBaseHpBar._currentDepth;
        }
        UIBaseHpBar._currentDepth--;

        Level.depth = UIBaseHpBar._currentDepth;
        Exp.depth = UIBaseHpBar._currentDepth;
        HP.foregroundWidget.depth = UIBaseHpBar._currentDepth;
        MPSlider.depth = UIBaseHpBar._currentDepth;
        UIBaseHpBar._currentDepth--;

        HP_HeroTween.depth = UIBaseHpBar._currentDepth;
        HeroSheildHp.depth = UIBaseHpBar._currentDepth;
        UIBaseHpBar._currentDepth--;

        HP.backgroundWidget.depth = UIBaseHpBar._currentDepth;
        UIBaseHpBar._currentDepth--;
    }

    void OnDestroy()
    {
        _timer.Detach();
    }

    private void PlayTween(float time)
    {
        // Shows the buff tween object and replays it from the start after the given delay;
        // OnTweenFinish hides it again.
        TweenBuff.transform.gameObject.SetActive(true);

        TweenBuff.ResetToBeginning();
        TweenBuff.delay = time;
        TweenBuff.PlayForward();
    }

    public void OnTweenFinish()
    {
        TweenBuff.transform.gameObject.SetActive(false);
    }
}

public class UITowerHpBar : UIBaseHpBar
{
    public override void SetHPBarStyle(bool isEnemy)
    {
        // Towers pair a tower background sprite with the hero foreground sprite.
        string spriteName = isEnemy ? "blood_tower_2" : "blood_tower_1";
        UISprite bg = HP.backgroundWidget as UISprite;
        bg.spriteName = spriteName;

        spriteName = isEnemy ? "blood_hero_2" : "blood_hero_1";
        UISprite fr = HP.foregroundWidget as UISprite;
        fr.spriteName = spriteName;

        InitTower();
    }

    public override void SetHPPercent(float reallyPercentHp, float percentHp, float percentSheildHp, int maxHP)
    {
        SetHpValue(percentHp);
    }

    void InitTower()
    {
        if (_isInitDepth)
        {
            return;
        }

        _isInitDepth = true;

        // Takes two depth slots, with the foreground above the background.
        HP.foregroundWidget.depth = UIBaseHpBar._currentDepth;
        UIBaseHpBar._currentDepth--;
        HP.backgroundWidget.depth = UIBaseHpBar._currentDepth;
        UIBaseHpBar._currentDepth--;
    }
}
