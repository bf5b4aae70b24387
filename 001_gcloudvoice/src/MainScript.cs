/*
 * Unity entry component that caps the frame rate at 30, keeps running in the background, sets a
 * 0.1 second fixed step, marks the code platform as client and forwards start, update, late update
 * and quit to GameApplication.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Profiling;


public class MainScript : MonoBehaviour
{
    private void Awake()
    {
        // 30帧
        Application.targetFrameRate = 30;

        // 设置不断在Android上运行
        Application.runInBackground = true;

        Time.fixedDeltaTime = 0.1f;
    }

    void Start()
    {
        // 代码平台初始化
        InitCodePlatform();

        GameApplication.Instance.Start();
    }

    void End()
    {
        GameApplication.Instance.End();
    }

    void OnApplicationQuit()
    {
        End();
    }

    void Update()
    {
        GameApplication.Instance.Update();
    }

    void LateUpdate()
    {
        GameApplication.Instance.LateUpdate();
    }

    void InitCodePlatform()
    {
        ControllorManager.Instance.SetCodePlatform(CodePlatform.Client);
    }
}
