/*
 * Draws one hero's marker on the minimap and plays short sign effects on it. Init picks role-based
 * sprites once, and UpdateHeroSign is then called to move and rotate the marker from the unit's
 * visual position and yaw. PlaySign shows or creates the effect for one sign slot and restarts a
 * one-shot timer. That timer's tick hides every slot and fires OnSignFinishCallback.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroSignPointItem : MonoBehaviour
{
    public UIDelegate.Dele OnSignFinishCallback;

    public int EntityID;
    public UISprite HeroSignSprite;
    public UISprite ArrowsSprite;
    public UISprite HeroIcon;
    public float X = 50;
    public float Y = 50;

    /// <summary>
    /// One effect object per sign index, created lazily; a slot stays null until that index is
    /// first played with a loaded asset.
    /// </summary>
    GameObject[] _txObjArray = new GameObject[3];

    /// <summary>
    /// One-shot timer: PlaySign attaches it and _UpdateTimer detaches it on its first tick.
    /// </summary>
    VisualLodTickNode _timer = new VisualLodTickNode();

    /// <summary>
    /// 初始化小地图英雄
    /// </summary>
    /// <param name="heroControllor"></param>
    /// <param name="isSelf">是否为控制头像</param>
    public void Init(GameUnit heroControllor, bool isSelf, bool isFriend)
    {
        EntityID = heroControllor.ID;
        HeroIcon.spriteName = heroControllor.Info.EntityInfo.Data.Icon;

        string spriteName = string.Empty;
        string arrowsName = string.Empty;
        if (isSelf)
        {
            spriteName = "map_hero_1";
            arrowsName = "map_hero_1_1";
        }
        else if (isFriend)
        {
            spriteName = "map_hero_2_3";
            arrowsName = "map_hero_2_2";
        }
        else
        {
            spriteName = "map_hero_1_3";
            arrowsName = "map_hero_1_2";
        }

        HeroSignSprite.spriteName = spriteName;
        ArrowsSprite.spriteName = arrowsName;

        HeroSignSprite.MakePixelPerfect();
        ArrowsSprite.MakePixelPerfect();

        // The controlled hero's sprites are raised four depth steps so its marker draws over the
        // other markers.
        if (isSelf)
        {
            HeroSignSprite.depth += 4;
            ArrowsSprite.depth += 4;
            HeroIcon.depth += 4;
        }
    }

    /// <summary>
    /// 更新英雄在小地图上的位置及朝向
    /// </summary>
    /// <param name="entity"></param>
    /// <param name="mapSprite"></param>
    public void UpdateHeroSign(GameUnit entity, UIWidget mapSprite)
    {
        UpdateHeroSignDirection(entity.EntityControllor.VisualYaw);
        UpdateHeroSignPos(entity.EntityControllor.VisualPosProvider.Value, mapSprite);
    }

    /// <summary>
    /// 更新朝向
    /// </summary>
    /// <param name="heroLocalY"></param>
    private void UpdateHeroSignDirection(int heroLocalY)
    {
        HeroSignSprite.transform.localRotation = UnityEngine.Quaternion.Euler(new UnityEngine.Vector3(0, 0, (float)(-heroLocalY)));
    }

    /// <summary>
    /// 更新位置
    /// </summary>
    /// <param name="heroPositionInMap"></param>
    /// <param name="mapSprite"></param>
    private void UpdateHeroSignPos(ViVector3 heroPositionInMap, UIWidget mapSprite)
    {
        // World X and Z become map offsets by their fraction of the area, times the map size plus
        // the X/Y padding; e.g. x 500 in a 1000-wide area on a 200-wide map with X 50 gives 0.5 ×
        // 250 = 125.
        float xPos = heroPositionInMap.x / SpaceControllor.CurrentSpace.Config.Area.WidthX * (mapSprite.localSize.x + X);
        float yPos = heroPositionInMap.z / SpaceControllor.CurrentSpace.Config.Area.WidthY * (mapSprite.localSize.y + Y);
        HeroSignSprite.transform.localPosition = new UnityEngine.Vector3(xPos, yPos);

        // The portrait follows the marker so the two stay stacked.
        HeroIcon.transform.localPosition = HeroSignSprite.transform.localPosition;
    }

    public void PlaySign(UISignDataStruct data, List<ResourceRequest<GameObject>> txList)
    {
        // Detaching before re-attaching restarts the one-shot timer, so the hide comes one span
        // after the latest sign.
        _timer.Detach();
        _timer.SetSpan(1000);
        _timer.Attach(_UpdateTimer);

        for (int i = 0; i < _txObjArray.Length; i++)
		{
            // Only the slot matching SignIdx is touched; an index outside 0 to 2 shows nothing but
            // still restarts the timer.
            if(data.SignIdx == i)
            {
                if(_txObjArray[i] == null)
                {
                    _txObjArray[i] = CreateTx(txList[i]);
                }
                else
                {
                    UIHelp.UpdateObjectVisible(_txObjArray[i], true);
                }
            }
		}
    }

    GameObject CreateTx(ResourceRequest<GameObject> loader)
    {
        // With no loaded asset the slot stays null, and creation is tried again the next time that
        // index plays.
        if (loader.TObject == null)
        {
            return null;
        }

        GameObject txObj = UnityAssisstant.InstantiateAsChild(loader.TObject, HeroIcon.transform);
        Renderer[] renderArr = txObj.GetComponentsInChildren<Renderer>(true);

        // Every material under the effect is forced to this render queue.
        int renderQueueID = 30010;

        for (int n = 0; n < renderArr.Length; n++)
        {
            foreach (Material mat in renderArr[n].materials)
            {
                if (mat.renderQueue != renderQueueID)
                {
                    mat.renderQueue = renderQueueID;
                }
            }
        }

        return txObj;
    }

    void _UpdateTimer(int time)
    {
        // Detaching on the first tick makes the timer one-shot; all slots are hidden, not just the
        // one last played.
        _timer.Detach();
        for (int i = 0; i < _txObjArray.Length; i++)
        {
            UIHelp.UpdateObjectVisible(_txObjArray[i], false);
        }

        if(OnSignFinishCallback != null)
        {
            OnSignFinishCallback();
        }
    }
}
