/*
 * Gives each child sprite an alpha that ramps from 0 to 1 and drops back, with the sprites
 * staggered so they form a moving wave.
 */
using UnityEngine;

/// <summary>
/// 小地图用的箭头
/// </summary>
public class AmateurFuncMapArrow2 : MonoBehaviour
{
    /// <summary>
    /// 要修改的renderer组件
    /// </summary>
    SpriteRenderer[] sr;
    /// <summary>
    /// 不变的颜色
    /// </summary>
    public readonly Color ALPHAZERO = new Color(1, 1, 1, 0);
    /// <summary>
    /// 播放速度
    /// </summary>
    public float speed = 0.5f;
    public int SpriteCount { get { return sr.Length; } }
    float step;
    void Start()
    {
        sr = GetComponentsInChildren<SpriteRenderer>();
        step = 1f / SpriteCount;
    }

    void Update()
    {
        for (int i = 0; i < SpriteCount; i++)
        {
            // Alpha is the fractional part of this value. With speed 0.5 a cycle lasts two
            // seconds; with four sprites, step 0.25 shifts each sprite by an eighth of a cycle.
            float timeInterval = (Time.realtimeSinceStartup + i * step) * speed;
            sr[i].color = new Color(1, 1, 1, timeInterval - Mathf.FloorToInt(timeInterval));
        }
    }

}
