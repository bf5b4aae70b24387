using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Floating tip texts: each AddText shows a copy of TextTemplate at a world position, keeps it for
/// its stay time, then lets it rise and fade out over FadeTime seconds before removing it.
/// </summary>
public class UIHUDSpriteText : MonoBehaviour
{
    public UILabel TextTemplate;
    public float FadeTime = 1f;
    public float RiseSpeed = 60f;

    class Entry
    {
        public UILabel Label;
        public float Stay;
        public float Age;
    }

    List<Entry> _entries = new List<Entry>();

    public void AddText(string text, Vector3 pos, float stayDuration)
    {
        if (TextTemplate == null)
        {
            return;
        }

        GameObject go = UnityAssisstant.InstantiateAsChild(TextTemplate.gameObject, transform);
        go.transform.position = pos;

        Entry entry = new Entry();
        entry.Label = go.GetComponent<UILabel>();
        entry.Label.text = text;
        entry.Label.alpha = 1f;
        entry.Stay = stayDuration;
        _entries.Add(entry);
    }

    void Update()
    {
        float delta = Time.deltaTime;
        for (int i = _entries.Count - 1; i >= 0; i--)
        {
            Entry entry = _entries[i];
            entry.Age += delta;
            float fade = entry.Age - entry.Stay;
            if (fade <= 0f)
            {
                continue;
            }

            if (fade >= FadeTime)
            {
                _entries.RemoveAt(i);
                NGUITools.Destroy(entry.Label.gameObject);
                continue;
            }

            entry.Label.alpha = 1f - fade / FadeTime;
            entry.Label.transform.localPosition += new Vector3(0f, RiseSpeed * delta, 0f);
        }
    }
}
