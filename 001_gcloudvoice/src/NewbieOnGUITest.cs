using UnityEngine;
using Assets.Scripts.Sound;
using System;
#if UNITY_5_5_OR_NEWER
using UnityEngine.Profiling;
#endif
public class NewbieOnGUITest : OnGUITestBase
{

    static Action co;
    public NewbieOnGUITest()
    {

    }
    public override void Start()
    {
        AddAction("SkipCurrentStep", SkipStep);
        AddAction("TriggerSenior", TriggerSenior);
        AddAction("TriggerNewbieTalent", TriggerNewbieTalent);
        AddAction("TriggerPVPTalent", TriggerPVPTalent);
        AddAction("TriggerBuff", TriggerJungle);
        AddAction("EnterBaseMap", EnterBaseMap);
        AddAction("EnterPVP", EnterPVPTutorial);
        AddAction("EnterSenior", EnterSeniorTutorial);
        AddAction("AddJava", AddJava);
        AddAction("MulJava", MulJava);
        AddAction("InstallAPK", InstallAPK);
        ExtraTest();
    }

    void Init()
    {
        Singleton<AmateurDataManager>.CreateInstance();
        AmateurManager.Instance.CheckSkipIntoLobby();
    }

    void OnEnable()
    {
        Init();
    }

    void SkipStep()
    {
        AmateurManager.Instance.SkipCurrentStep();
    }

    void ExtraTest()
    {

    }

    protected override void OnGUI()
    {
        base.OnGUI();
        var pos = Input.mousePosition * (1920f/Screen.width) - new Vector3(960, 540, 0);
        GUI.Label(new Rect(Screen.width-100, Screen.height-50, 100, 50), "X:" + pos.x + "  Y:" + pos.y);
    }

    void MoveCamera()
    {
        AmateurFuncMoveCamera cameraMove = gameObject.AddComponent<AmateurFuncMoveCamera>();
        cameraMove.Reset();
        var list = new CameraMoveSequence[] {
            new CameraMoveSequence(CameraMoveSequence.CameraMoveType.Distance, 30,1.5f,0.5f),
            new CameraMoveSequence(CameraMoveSequence.CameraMoveType.Position, new Vector2(10,10),2f,1f),
            new CameraMoveSequence(CameraMoveSequence.CameraMoveType.ResetPosition, 0,1.5f,0.5f),
            new CameraMoveSequence(CameraMoveSequence.CameraMoveType.ResetDistance, 0,1.5f,0.5f)
        };
        cameraMove.Run(() => { Debug.LogError("Finish"); }, true, list);
    }

    void TriggerPVPTalent()
    {
        AmateurManager.Instance.CheckTriggerTime(AmateurTriggerTimeType.newbiePvPTalent, new int[0]);
    }

    void TriggerNewbieTalent()
    {
        AmateurManager.Instance.CheckTriggerTime(AmateurTriggerTimeType.newbieTalent, new int[0]);
    }

    void TriggerJungle()
    {
        AmateurManager.Instance.CheckTriggerTime(AmateurTriggerTimeType.newbiePvPDragonBuff, new int[0]);
    }

    void TriggerSenior()
    {
        AmateurManager.Instance.CheckTriggerTime(AmateurTriggerTimeType.newbieTalentSecondTime, new int[0]);
    }

    void EnterBaseMap()
    {
        GameClient.Instance.CreateLocalGame(800u, 10040u);
    }

    void EnterPVPTutorial()
    {
        GameClient.Instance.CreateLocalGame(801u, 10040u);
    }

    void EnterSeniorTutorial()
    {
        GameClient.Instance.CreateLocalGame(802u, 10040u);
    }

    public void AddJava()
    {
        AndroidJavaClass jc = AndroidPluginAssistent.StaticPluginClass;
        if (jc == null)
        {
            Debug.LogError("找不到该JavaClass");
            return;
        }
        Debug.LogError(jc.CallStatic<int>("Add", 1, 2));
        Debug.LogError(jc.CallStatic<string>("DoubleString", "TestString"));
    }

    public void InstallAPK()
    {
        string filePath = "file://" + System.IO.Path.Combine(Application.persistentDataPath, "temp.apk");
        AndroidJavaClass jc = AndroidPluginAssistent.StaticPluginClass;
        if (jc == null)
        {
            Debug.LogError("找不到该JavaClass");
            return;
        }
        jc.CallStatic("InstallAPK", filePath);
    }

    public void MulJava()
    {
        AndroidJavaObject activity = AndroidPluginAssistent.Activity;
        if (activity == null)
        {
            Debug.LogError("找不到Activity");
            return;
        }
        Debug.LogError(activity.Call<int>("Multipy", 3, 6));
    }
}
