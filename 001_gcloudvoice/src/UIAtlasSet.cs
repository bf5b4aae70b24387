using UnityEngine;

/// <summary>
/// Component of the atlas prefab that holds the game's shared atlases; UIResourceController
/// registers each under its UIResourceName.
/// </summary>
public class UIAtlasSet : MonoBehaviour
{
    public UIAtlas Common;
    public UIAtlas Operate;
    public UIAtlas SkillIcon;
    public UIAtlas HeroIcon;
    public UIAtlas RunesIcon;
    public UIAtlas SkinIcon;
    public UIAtlas Amateur;
}
