using UnityEngine;

/// <summary>
/// This script should be placed on a UIPopupList. It will populate it with a list of localization languages.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Language Selection")]
[RequireComponent(typeof(UIPopupList))]
public class LanguageSelection : MonoBehaviour
{
    private UIPopupList mList;

    /// <summary>
    /// Fills the list during Awake so it is populated before any Start runs.
    /// </summary>
    void Awake ()
    {
        mList = GetComponent<UIPopupList>();
        Refresh();
    }
	void Start () 
    {
        EventDelegate.Add(mList.onChange, () =>
        {
            Localization.language = UIPopupList.current.value;
        });
    }

    public void Refresh ()
    {
        // Clears first so repeated calls don't duplicate entries. Does nothing while no languages
        // are known.
        if (mList != null && Localization.knownLanguages != null)
        {
            mList.Clear();
            for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i)
                mList.items.Add(Localization.knownLanguages[i]);
            mList.value = Localization.language;
        }
    }
}
