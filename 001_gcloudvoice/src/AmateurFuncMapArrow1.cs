/*
 * Cycles the alpha of the child sprites in groups of three, so each group flashes in sequence over
 * a six-second cycle.
 */
using UnityEngine;

/// <summary>
/// 小地图用的箭头
/// </summary>
public class AmateurFuncMapArrow1 : MonoBehaviour
{
    const int GROUP_COUNT = 3;
    /// <summary>
    /// 要修改的renderer组件
    /// </summary>
    SpriteRenderer[] sr;
    /// <summary>
    /// 不变的颜色
    /// </summary>
    public readonly Color ALPHAZERO = new Color(1, 1, 1, 0);
    /// <summary>
    /// 修改的颜色
    /// </summary>
    public Color CurrentAlpha { get { return new Color(1, 1, 1, currentAlpha); } }
    float currentAlpha;
    /// <summary>
    /// 修改的相反颜色
    /// </summary>
    public Color OneMinusCurrentAlpha { get { return new Color(1, 1, 1, 1 - currentAlpha); } }
    void Start()
    {
        sr = GetComponentsInChildren<SpriteRenderer>();
    }

    void Update()
    {
        // Whole seconds modulo 6 pick the phase. Phases 0 to 3 fade the first sprite in, hand over
        // to the second and then the third, then fade the third out; phases 4 and 5 leave the
        // group hidden.
        int curCircle = (int)Time.realtimeSinceStartup % (GROUP_COUNT + 3);
        // The fractional part of the time, running from 0 to 1 within each second, so each fade
        // restarts every second.
        currentAlpha = Time.realtimeSinceStartup - (int)Time.realtimeSinceStartup;
        for (int i = 0; i < sr.Length; i++)
        {
            // Rounds i down to its group's first index. The child count must be a multiple of
            // three, since j + 2 is indexed.
            int j = i / GROUP_COUNT;
            j *= GROUP_COUNT;
            if (curCircle == 0)
            {
                sr[j].color = CurrentAlpha;
                sr[j + 1].color = ALPHAZERO;
                sr[j + 2].color = ALPHAZERO;
            }
            else if (curCircle == 1)
            {
                sr[j].color = OneMinusCurrentAlpha;

                sr[j + 1].color = CurrentAlpha;

                sr[j + 2].color = ALPHAZERO;
            }
            else if (curCircle == 2)
            {
                sr[j].color = ALPHAZERO;

                sr[j + 1].color = OneMinusCurrentAlpha;

                sr[j + 2].color = CurrentAlpha;
            }
            else if (curCircle == 3)
            {
                sr[j].color = ALPHAZERO;

                sr[j + 1].color = ALPHAZERO;

                sr[j + 2].color = OneMinusCurrentAlpha;
            }
            else
            {
                sr[j].color = sr[j + 1].color = sr[j + 2].color = ALPHAZERO;

            }
        }
    }
}
