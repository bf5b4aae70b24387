/*
 * Builds on AmateurFuncSkillKillMission, locking movement and hiding the guide mask. Initialize
 * sets HP to 10000, adds unit 10010 at (1500, 0, 1500), turns skill cooldowns off, starts loading
 * a map arrow and shows area hint 30. CompleteHandler turns cooldowns back on, hides the hint and
 * destroys the arrow.
 */
using UnityEngine;
using ViUtils;

public class AmateurSeniorSkillKillDistantEnemy : AmateurFuncSkillKillMission
{
    GameObject _mapArrow;

    /// <summary>
    /// Holds the arrow request until its callback ends the request and clears the list.
    /// </summary>
    ResourceRequestList _infoResourceObjectList = new ResourceRequestList();

    protected override bool IsLockPlayerMove()
    {
        return true;
    }

    protected override bool IsShowGuideMask()
    {
        return false;
    }

    protected override void Initialize()
    {
        base.Initialize();

        HP = 10000;
        AddUnit(10010, UnitNature.HERO, true, true, new ViInt3(1500, 0, 1500));
        SetIsHaveSkillCD(false);

        CreateMapArrow();
        SpellHintController.Instance.ShowAreaHint(30);
    }

    public override void CompleteHandler()
    {
        base.CompleteHandler();
        SetIsHaveSkillCD(true);
        SpellHintController.Instance.HideAreaHint();
        GameObject.Destroy(_mapArrow);
    }

    public void CreateMapArrow()
    {
        ResourceRequest<GameObject> resReq = new ResourceRequest<GameObject>();
        resReq.Start("uiresource/prefabs/sceneprefabs", "maparrow2", true, OnMapArrowLoadedCallback, UnityAssisstant.GROUP_PRO);
        _infoResourceObjectList.Attach(resReq);
    }


    private void OnMapArrowLoadedCallback(ResourceRequestInterface request)
    {
        ResourceRequest<GameObject> objResource = request as ResourceRequest<GameObject>;
        _mapArrow = GameObject.Instantiate(objResource.TObject);
        // Fixed placement: the arrow is pitched 90 on X, turned 135 on Y, and scaled 0.6 by 0.5.
        _mapArrow.transform.position = new Vector3(7.1f, 0, 6.48f);
        _mapArrow.transform.rotation = Quaternion.Euler(90, 135f, 0);
        _mapArrow.transform.localScale = new Vector3(0.6f, 0.5f, 1);

        request.End();
        _infoResourceObjectList.Clear();
    }
}
