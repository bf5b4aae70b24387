/*
 * Builds skill description text from templates that use '&' as placeholders. Each template is
 * split once, and its pieces are cached in _dirOldNewDes under the raw string. GetFomatStrDes
 * joins the pieces with the values and a damage-type suffix. GetFomatStrDesEx fills each slot with
 * damage text that includes the player's attack scaled by ratio. Both read a describe format from
 * ViSealedDB at the damage type plus 1 or 5, and are reached through the static Instance.
 */
using System.Collections.Generic;
using System.Text;

public class SkillDesFomat
{
    private static SkillDesFomat _instance = new SkillDesFomat();
    public static SkillDesFomat Instance
    {
        get { return _instance; }
    }
   
    /// <summary>
    /// Maps each raw template to its '&amp;'-split pieces; entries are only added, so it grows with
    /// each distinct template.
    /// </summary>
    Dictionary<string, string[]> _dirOldNewDes = new Dictionary<string, string[]>();
   char[] _sign = new char[] { '&' };

    public string GetFomatStrDes(string strDes,float[] values,float ratio, DmgType dmgType)
   {
       string[] strArray = null;      
       if (_dirOldNewDes.ContainsKey(strDes))
       {
            strArray = _dirOldNewDes[strDes];
       }
       else
       {
            strArray = SetNewDesValue(strDes);
       }
       if (strArray != null)
       {
            return SetFomatValue(strArray,values, ratio,dmgType);
       }
       return string.Empty;

   }

    /// <summary>
    /// 设置替换后的描述值
    /// </summary>
    /// <param name="descFomatArray">的描述</param>
    /// <param name="values">的数值</param>
    /// <returns>真实描述</returns>
    private string SetFomatValue(string[] descFomatArray, float[] values, float ratio, DmgType dmgType)
    {
        bool isAdd = true;
        // With no values the result is empty, whatever the template.
        if (values.Length==0)
        {
            return string.Empty;
        }
        string prString = string.Empty;
        int addIndex = 1;
        // A zero first value selects row dmgType + 5 and prints no values; otherwise row dmgType +
        // 1 is used and every value is printed. For example, a DmgType of value 2 reads row 3, or
        // row 7.
        if (values[0] == 0)
        {
            addIndex = 5;
            isAdd = false;
        }
        SkillAdditionDesStruct skillAdditionDes = ViSealedDB<SkillAdditionDesStruct>.Data((int)dmgType + addIndex);
        if (skillAdditionDes == null)
        {
            return string.Empty;
        }
        // ratio is shown as a percentage, e.g. 0.5 fills {0} with 50; the same suffix follows
        // every slot.
        prString = string.Format(skillAdditionDes.Describe, ratio * 100);
        StringBuilder builder = new StringBuilder();
        
        int i = 0;
        // n pieces give n-1 slots, and only min(n-1, values.Length) of them are filled; leftover
        // pieces are appended plain. For example, "A&B&C" with one value v yields "Av" + suffix +
        // "BC".
        for (int length = ViMathDefine.Min(descFomatArray.Length - 1, values.Length); i < length; ++i)
        {
            builder.Append(descFomatArray[i]);
            if (isAdd)
            {
                builder.Append(values[i]);
            }
            builder.Append(prString);
        }
        for (; i < descFomatArray.Length; i++)
        {
            builder.Append(descFomatArray[i]);
        }
        return builder.ToString();
    }

    public string GetFomatStrDesEx(string strDes, float[] values, float ratio, DmgType dmgType,GameUnit player)
    {
        string[] strArray = null;
        if (_dirOldNewDes.ContainsKey(strDes))
        {
            strArray = _dirOldNewDes[strDes];
        }
        else
        {
            strArray = SetNewDesValue(strDes);
        }
        if (strArray != null)
        {
            return SetFomatValueEx(strArray, values, ratio, dmgType, player);
        }
        return string.Empty;
    }

   
    private string SetFomatValueEx(string[] descFomatArray, float[] values, float ratio, DmgType dmgType, GameUnit player)
    {
        // player must be non-null; its attack stats are converted with ViInt.Convert once per
        // call.
        float magicAttack = ViInt.Convert(player.Property.MagicAttack);
        float physicsAttack = ViInt.Convert(player.Property.PhysicsAttack);
        StringBuilder builder = new StringBuilder();
        int i = 0;
        // Same slot rule as SetFomatValue, but each slot gets its own GetEffectData text, so a
        // zero value switches only that slot to the +5 row.
        for (int length = ViMathDefine.Min(descFomatArray.Length - 1, values.Length); i < length; ++i)
        {
            builder.Append(descFomatArray[i]);
            builder.Append(GetEffectData(dmgType, values[i], ratio, magicAttack, physicsAttack));
        }
        for (; i < descFomatArray.Length; i++)
        {
            builder.Append(descFomatArray[i]);
        }
        return builder.ToString();
    }

    private string GetEffectData(DmgType dmgType, float effectValue, float ratio, float magicAttack, float physicsAttack)
    {
        string strDesEffect = string.Empty;
        bool isAdd = true;
        int addIndex = 1;
        if (effectValue == 0)
        {
            addIndex = 5;
            isAdd = false;
        }
        SkillDmgDesStruct desStruct = ViSealedDB<SkillDmgDesStruct>.Data((int)dmgType + addIndex);
        if (desStruct == null)
        {
            return string.Empty;
        }
        // Magic damage scales magic attack, any other type physical attack; ratio 0.5 with
        // physical attack 200 gives 100.
        float addValue = ratio * physicsAttack;
        if (dmgType == DmgType.DmgTypeMagic)
        {
            addValue = ratio * magicAttack;
        }
        if (isAdd)
        {
            // Both numbers are truncated to int: effectValue 30 and addValue 100 fill {0}=30 and
            // {1}=100. In the zero case only the bonus is passed, as {0}.
            strDesEffect = string.Format(desStruct.Describe, (int)effectValue, (int)addValue);
        }
        else
        {
            strDesEffect = string.Format(desStruct.Describe, (int)addValue);
        }
        
        return strDesEffect;
    }

    private string[] SetNewDesValue(string strDes)
    {
        // Split keeps empty entries, so a leading or trailing '&' still makes a slot. Add throws
        // on an existing key, which callers avoid by checking the cache first.
        string[] strArray = strDes.Split(_sign);
        _dirOldNewDes.Add(strDes, strArray);
        return strArray;
    }
}
