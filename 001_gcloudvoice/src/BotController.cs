/*
 * Picks and runs one bot action at a time from a list kept in descending weight order. Active
 * builds the list once and runs Reset, which starts the first enabled action whose state mask
 * matches the current robot state. Active also subscribes ResetState, so each state change repeats
 * that choice. DeActive ends the current action and unsubscribes. In camera-off mode the
 * controller also disables cameras, lowers the frame rate and unloads the textures of the
 * loading-screen atlases.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BotController
{
    public delegate void OnActiveStateChange(bool active);

    /// <summary>
    /// The action this controller last started; Reset clears it when the action is no longer active
    /// or its state mask stops matching.
    /// </summary>
    private BotActionBase _currentAction;
    public readonly bool IsPureRobot = true;
    /// <summary>
    /// Kept sorted by weight, highest first, so the first candidate Reset accepts is the heaviest
    /// eligible one.
    /// </summary>
    private List<BotActionBase> _actionList = new List<BotActionBase>();
    private AppLodTickNode _tickNode = new AppLodTickNode();
    public int gameCnt;

    private bool _closeCameras;
    private bool _active;
    private bool _controllerInited;

    private List<Camera> _closedCameras = new List<Camera>();
    private string _userName = string.Empty;
    private int _serverIdx = -1;

    public string roleName;
    public byte gender;

    public OnActiveStateChange onActiveStateChange;

    public BotController()
    {
    }

    /// <summary>
    /// Set once, when the type is initialized, from the "-bot" command-line check.
    /// </summary>
    public static bool UseBotServer = ViewControllerManager.HasCommand("-bot");

    public void On_Kill_Process()
    {
    }

    public string CurrentActionStr()
    {
        if (_currentAction == null)
        {
            return string.Empty;
        }

        return _currentAction.GetPrintStr();
    }

    //---------------------------------------------------
    public bool IsCurrentAction<T>() where T : BotActionBase
    {
        // Parsed as (_currentAction as T) != null, so the result is false when there is no current
        // action.
        return _currentAction as T != null;
    }

    //----------------------------------------------------------
    public void ResetState(ClientStateData kState)
    {
        // The passed state is not used; Reset reads the current state itself.
        Reset();
    }

    public bool Reset(bool bUpdateSame = false)
    {
        uint iState = ClientRobotStateManager.clientRobotState.CurrentState().iMask;
        BotActionBase curAction = _currentAction;
        // An action that was ended elsewhere, for example through EnableBot, is forgotten here
        // rather than ended again.
        if (curAction != null && !curAction.isActive)
        {
            _currentAction = null;
            curAction = null;
        }

        if (curAction != null)
        {
            //重置正在进行的action
            if (!curAction.IsStateOK(iState))
            {
                curAction.OnEnd();
                curAction = null;
                _currentAction = null;
                //状态变化了
            }
        }

        // oldWeight never changes; it is only the value passed to each candidate's Reset.
        int oldWeight = int.MinValue;
        for (int i = 0, size = _actionList.Count; i < size; i++)
        {
            BotActionBase actions = _actionList[i];
            if (!actions.EnableBot)
            {
                continue;
            }

            if (!actions.IsStateOK(iState))
            {
                continue;
            }

            // Example with the default actions: the list runs CloseBot 999999999, GameEnd 9000,
            // ReadyGame 8000, SelectHero 7000, WaitToStart 6000, InMap 5000, InHall 4000,
            // InputName 3000, Login 2000, DoNone 1000, ErrState 0. CloseBot is skipped while it is
            // disabled, and the first remaining action whose mask matches is chosen.
            if (actions.Reset(oldWeight))
            {
                // A different winner, or bUpdateSame, replaces the current action: the old action
                // is ended before the new one starts, and the method returns true.
                if (actions != curAction || bUpdateSame)
                {
                    if (curAction != null)
                    {
                        curAction.OnEnd();
                    }
                    _currentAction = actions;
                    actions.OnStart();
                    return true;
                }
                else
                {
                    //继续保持
                    if (curAction != null)
                    {
                        // The current action is still the best choice, so it only gets OnReset and
                        // the method returns false.
                        curAction.OnReset();
                    }
                    break;
                }
            }
        }

        return false;
    }

    private void AddDefaultActions()
    {
        // Call order does not set priority, because AddAction places each action by its weight.
        AddAction<BotAction_ErrState>();
        AddAction<BotAction_DoNone>();
        AddAction<BotAction_Login>();
        AddAction<BotAction_InputName>();
        AddAction<BotAction_InHall>();
        AddAction<BotAction_CloseBot>();
        AddAction<BotAction_InMap>();
        AddAction<BotAction_WaitToStart>();
        AddAction<BotAction_SelectHero>();
        AddAction<BotAction_ReadyGame>();
        AddAction<BotAction_GameEnd>();
    }

    public void OnGameDisconnect()
    {
    }

    //角色名
    public string LoginUserName
    {
        get { return _userName; }
    }

    //服务器ID
    public int LoginServerIdx
    {
        get { return _serverIdx; }
    }

    public bool isActive
    {
        get
        {
            return _active;
        }
    }

    public bool shouldCloseCameras
    {
        get
        {
            return _closeCameras && _active;
        }
    }

    public bool Initialize()
    {
        if (!_controllerInited)
        {
            AddDefaultActions();

            // This is true only when Initialize is called after Active has set _active and camera
            // closing was already requested.
            if (shouldCloseCameras)
            {
                DeleteDefaultUIAtlas();
            }

            // Set after setup, so later calls such as each Active skip adding the actions again.
            _controllerInited = true;
        }

        return true;
    }

    private void DeleteDefaultUIAtlas()
    {
        FindAndDelateAtlas("UILoadingAtlas");
        FindAndDelateAtlas("UILoadingActionAtlas");
        // Requests a collection after the textures are unloaded and the atlas objects are
        // destroyed.
        GC.Collect();
    }

    private void FindAndDelateAtlas(string name)
    {
        GameObject node = GameObject.Find(name);
        if (node != null)
        {
            // Any font or atlas textures found under the node are unloaded before the node is
            // destroyed; a name that is not found does nothing.
            UIFont font = node.GetComponentInChildren<UIFont>();
            if (font != null && font.material != null)
            {
                Resources.UnloadAsset(font.material.mainTexture);
            }

            UIAtlas atlas = node.GetComponentInChildren<UIAtlas>();
            if (atlas != null && atlas.spriteMaterial != null)
            {
                Resources.UnloadAsset(atlas.spriteMaterial.mainTexture);
            }

            UnityEngine.Object.Destroy(node);
        }
    }

    public void Active()
    {
        _active = true;
        // Camera closing takes effect here only if SetCamerasActive(false) was called earlier;
        // that earlier call just records the request, because the bot was not active yet.
        if (IsPureRobot && _closeCameras)
        {
            SetCamerasActive(false);
            Application.targetFrameRate = 10;
        }

        // Initialize runs after _active is set, so shouldCloseCameras can be true and the atlases
        // can be deleted.
        Initialize();
        Reset();
        // From here on, each robot state change runs Reset through ResetState.
        ClientRobotStateManager.clientRobotState.onStateChangeDelegate += ResetState;
    }



    public void DeActive()
    {
        if (!_active)
            return;

        _active = false;
        _tickNode.Detach();
        if (_currentAction != null)
        {
            // Ends the current action, which detaches its tick nodes before the controller stops
            // listening for state changes.
            _currentAction.OnEnd();
            _currentAction = null;
        }

        if (onActiveStateChange != null)
        {
            onActiveStateChange.Invoke(false);
        }
        ClientRobotStateManager.clientRobotState.onStateChangeDelegate -= ResetState;
    }

    public void SetCamerasActive(bool active)
    {
        // The request is stored even while the controller is inactive, so Active can apply it
        // later.
        _closeCameras = !active;
        if (!isActive)
            return;
        if (active)
        {
            for (int i = 0, size = _closedCameras.Count; i < size; i++)
            {
                Camera camera = _closedCameras[i];
                // The null check skips cameras destroyed since they were closed.
                if (camera != null)
                    camera.enabled = true;
            }
            _closedCameras.Clear();
        }
        else
        {
            _closedCameras.Clear();
            Screen.SetResolution(0, 0, false);
            foreach (var camera in UnityEngine.Object.FindObjectsOfType(typeof(Camera)) as Camera[])
            {
                // Each enabled camera except one named "SceneCamera" is disabled and recorded, so
                // the true branch re-enables exactly those cameras.
                if (camera.enabled && camera.name != "SceneCamera")
                {
                    camera.enabled = false;
                    _closedCameras.Add(camera);
                }
            }
        }

        // The current UI camera follows the requested state in both branches.
        if (UICamera.currentCamera)
            UICamera.currentCamera.enabled = active;
    }

    public T GetAction<T>() where T : BotActionBase
    {
        var size = _actionList.Count;
        for (int i = 0; i < size; i++)
        {
            BotActionBase action = _actionList[i];
            T item = action as T;
            if (item != null)
            {
                return item;
            }
        }
        return null;
    }

    public T AddAction<T>() where T : BotActionBase, new()
    {
        // Adding the same action type twice returns the existing instance.
        T item = GetAction<T>();
        if (item != null)
        {
            return item;
        }

        item = new T();
        // Initialize runs before placement because OnInitialize sets the weight used to find the
        // slot.
        item.Initialize(this);

        OnActionWeightChange(item);
        return item;
    }

    public bool RemoveAction<T>() where T : BotActionBase
    {
        BotActionBase action = GetAction<T>();
        if (action == null)
        {
            return false;
        }

        _actionList.Remove(action);
        SortActionList();
        return true;
    }

    private void SortActionList()
    {
        // Sorts by weight in descending order; the shown weights, 0 to 999999999, keep the
        // subtraction within int range.
        _actionList.Sort((small, big) => { return big.weight - small.weight; });
    }

    private void OnActionWeightChange(BotActionBase action)
    {
        // Removing first lets this method re-place an action already in the list without adding a
        // duplicate.
        _actionList.Remove(action);

        bool findOne = false; //找到插入点

        for (int i = 0; i < _actionList.Count; i++)
        {
            BotActionBase temp = _actionList[i];
            // Inserts before the first entry with an equal or lower weight, which keeps descending
            // order and puts the newer action first on a tie. Example: with weights 9000 and 4000
            // in the list, a new 5000 lands at index 1.
            if (action.weight >= temp.weight)
            {
                findOne = true;
                _actionList.Insert(i, action);
                break;
            }
        }

        if (!findOne)
        {
            _actionList.Add(action);
        }
    }

    private void OnActionEnableChange(BotActionBase action)
    {
    }
}
