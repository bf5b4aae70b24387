/*
 * Lists every hero from the sealed entity table as a clickable icon and reports the clicked hero's
 * ID. Initialize keeps rows that are non-null, have a non-zero ID and have a Type of 0, then
 * rebuilds the grid from HeroTemplate. It stores each ID in the clone's name, which
 * OnHeroIconClickMsg later parses back to an int for OnHeroIconClickCallback.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIGetHeroWindow : UIBaseWindow
{
    public UIDelegate.Dele<int> OnHeroIconClickCallback;
    public UIDelegate.Dele OnCloseBtnCallback;

    public GameObject HeroTemplate;
    public UIGrid HeroGrid;

    public override void Initialize()
    {
        int countOfEntity = ViSealedDB<EntityStruct>.Array.Count;
        List<EntityStruct> heroList = new List<EntityStruct>();
        for (int i = 0; i < countOfEntity; ++ i)
        {
            EntityStruct structData = ViSealedDB<EntityStruct>.Array[i];
            if (structData == null || structData.ID == 0)
            {
                continue;
            }
            if (structData.Type.Value == 0)
            {
                heroList.Add(structData);
            }
        }
        // Clearing old children first keeps a repeated Initialize from stacking duplicate icons.
        NGUITools.DestroyChildren(HeroGrid.transform);
        for (int i = 0, count = heroList.Count; i < count; ++i)
        {
            GameObject heroGo = UnityAssisstant.InstantiateAsChild(HeroTemplate, HeroGrid.transform);
            heroGo.GetComponent<UISprite>().spriteName = heroList[i].EntityInfo.Data.Icon;
            heroGo.name = heroList[i].ID.ToString();
        }
        HeroGrid.repositionNow = true;
       
        base.Initialize();
    }

    public void OnHeroIconClickMsg(GameObject go)
    {
        if (OnHeroIconClickCallback != null)
        {
            OnHeroIconClickCallback(int.Parse(go.name));
        }
    }

    public void OnCloseBtnMsg()
    {
        if (OnCloseBtnCallback != null)
        {
            OnCloseBtnCallback();
        }
    }
}
