/*
 * Renders one chat row: it sets the speaker icon, then replaces each emoji token in the text with
 * a full-width space and places an icon sprite over that gap. An emoji token is "#" followed by
 * two digits that are not "00". Each icon's horizontal offset is the measured pixel width of the
 * text before its gap, using glyph advances from the label's dynamic font. Icon sprites are pooled
 * under TranRoot and reused by index, and any left over from a longer message are deactivated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ChatEmojiScript : UIBaseItem
{
    /// <summary>
    /// The full-width space stands in for one emoji, so the label keeps a gap where the icon sprite
    /// is drawn.
    /// </summary>
    private static readonly string space = "\u3000";

    public UISprite         PlayIcon;
    public UILabel          TextLabel;
    public GameObject       IconSprite;
    public UISprite         ChatBG;
    public Transform        TranRoot;

    private Font            _font;

    private List<UISprite>  _iconList = new List<UISprite>();

    public void SetText(string icon,string text)
    {
        PlayIcon.spriteName = icon;
        //筛选#表情
        CalculateExpressionPos(text);
    }

    void CalculateExpressionPos(string text)
    {
        TextLabel.text = text;
        List<Vector2> eList = new List<Vector2>();
        int count = text.Length;
        for (int i = 0; i < count; i++)
        {
            // A token needs '#' plus two more characters. For "hi#05", count is 5 and '#' is at 2,
            // so 2 + 3 = 5 passes.
            if (text[i] != '#' || i + 3 > count)
            {
                continue;
            }

            string idx = text.Substring(i + 1, 2);
            int emojiIdx = 0;
            // "#00" and non-numeric pairs such as "#ab" stay in the text unchanged.
            if (int.TryParse(idx, out emojiIdx) && emojiIdx != 0)
            {
                // For "hi#05x", the text becomes "hi" + placeholder + "x" and the entry is (width
                // of "hi", 5). The string shrank by two, so count is refreshed.
                text = text.Remove(i, 3);
                text = text.Insert(i, space);
                count = text.Length;
                string ss = text.Substring(0, i);
                int ssLen = GetStringLength(ss);
                eList.Add(new Vector2(ssLen, emojiIdx));
            }
        }

        TextLabel.text = text;
        GreateIcon(eList);
        // The bubble background is kept 40 units wider than the final label.
        ChatBG.width = TextLabel.width + 40;
    }

    void GreateIcon(List<Vector2> eList)
    {
        int i = 0;
        for(i = 0; i < eList.Count;i++)
        {
            UISprite sprite = GetIcon(i);
            Vector2 vs = eList[i];
            sprite.transform.localPosition = new Vector3(vs.x, 0);
            // The index is stored as a float, so 5 prints as "5" and is padded to "05" for the
            // sprite name.
            sprite.spriteName = vs.y.ToString().PadLeft(2, '0');
        }

        // With a top-right pivot the text grows leftward, so the icon root moves left by the label
        // width and the offsets count from the text's start.
        if (TextLabel.pivot == UIWidget.Pivot.TopRight)
        {
            TranRoot.localPosition = new Vector3(-TextLabel.width, 0);
        }

        RestIconVisual(i);
    }

    /// <summary>
    /// Deactivates pooled icons from idx onward; they stay in the list for later messages.
    /// </summary>
    void RestIconVisual(int idx)
    {
        for (int i = idx; i < _iconList.Count; i++)
        {
            _iconList[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Reuses the icon at idx or instantiates one under TranRoot. Since GreateIcon asks for 0, 1,
    /// 2..., a new icon always lands at index idx.
    /// </summary>
    UISprite GetIcon(int idx)
    {
        UISprite sprite = null;
        if (idx < _iconList.Count)
        {
            sprite = _iconList[idx];
            sprite.gameObject.SetActive(true);
        }
        else
        {
            GameObject go = UnityAssisstant.InstantiateAsChild(IconSprite, TranRoot);
            sprite = go.GetComponent<UISprite>();
            _iconList.Add(sprite);
        }

        return sprite;
    }

    int GetStringLength(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return 0;
        }

        int length = 0;
        for (int i = 0; i < str.Length; i++)
        {
            length += GetGlyphWidth(str[i]);
        }
        return length;
    }

    /// <summary>
    /// The font is fetched and its characters are requested only on the first call, covering the
    /// label text at that time plus the placeholder.
    /// </summary>
    int GetGlyphWidth(char ch)
    {
        if (_font == null)
        {
            _font = TextLabel.trueTypeFont;
            _font.RequestCharactersInTexture(TextLabel.text + space, TextLabel.fontSize, TextLabel.fontStyle);
        }
        CharacterInfo cInfo;
        if (_font.GetCharacterInfo(ch, out cInfo, TextLabel.fontSize, TextLabel.fontStyle))
        {
            return cInfo.advance;
        }
        else
        {
            Debug.LogError("Font is error!! " + ch);
        }
        // When a glyph lookup fails, the font size is used as that character's width.
        return TextLabel.fontSize;
    }
}
