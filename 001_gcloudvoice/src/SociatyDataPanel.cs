/*
 * Member list view. Init shows the setting and invite buttons only for the master.
 * InitSociatyMember adds one row per member from a template under a UIGrid.
 */
using System.Collections.Generic;
using UnityEngine;

public class SociatyDataPanel : UIBasePanel
{
    public GameObject SociatyMemberTemplate;

    public UIGrid SociatyMemRoot;

    public GameObject SettingBtn;

    public GameObject InviteBtn;

    public void Init(bool isMaster)
    {
        UIHelp.UpdateObjectVisible(SettingBtn, isMaster);
        UIHelp.UpdateObjectVisible(InviteBtn, isMaster);
    }

    #region 社会数据

    public void InitSociatyMember(List<UISociatyMemberStruct> memberList)
    {
        // Rows are appended to existing ones, so a second call adds the members again. Each entry
        // is copied to a local because a list element can't be passed by ref.
        for (int i = 0; i < memberList.Count; i++)
        {
            GameObject member = UnityAssisstant.InstantiateAsChild(SociatyMemberTemplate, SociatyMemRoot.transform);
            SociatyMemberScript script = member.GetComponent<SociatyMemberScript>();
            UISociatyMemberStruct data = memberList[i];
            script.InitMember(ref data);
        }
        // Asks the grid to lay out the new rows.
        SociatyMemRoot.repositionNow = true;
    }

    #endregion

}
