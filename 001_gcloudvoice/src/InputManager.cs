/*
 * Routes keyboard and mouse input to handlers each frame while active. Key slots are indexed by
 * EKeyCode values. Registering a handler creates the slot's listener on first use through a
 * switch, then appends the handler, so several handlers can share one key. Update refreshes a
 * bitmask of input states, polls every active game and UI listener, checks the scroll wheel and
 * then runs WSAD movement. On desktop, Start registers and enables the game keys; mobile platforms
 * skip this.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
// input manager
public class InputManager
{
    private static InputManager _instance = new InputManager();
    public static InputManager Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// Size of the game listener table; an EKeyCode cast to int must be below 20 to register,
    /// otherwise RegisterKeyEvent drops the handler.
    /// </summary>
    const int GAME_KEY_COUNT = 20;
    /// <summary>
    /// The UI table has two slots, so a UI key code must be 0 or 1.
    /// </summary>
    const int UI_KEY_COUNT = 2;

    public static ViConstValue<float> VALUE_MouseScrollScale = new ViConstValue<float>("MouseScrollScale", -10f);

    /// <summary>
    /// When false, Update returns at once: no states, listeners, scroll or movement are processed.
    /// </summary>
    bool _active = true;
    public bool Active { get { return _active; } set { _active = value; } }

    /// <summary>
    /// Bitmask of EInputMask bits, set and cleared through ViMask32 by the state methods and
    /// UpdateInputState.
    /// </summary>
    int _inputState;

    int _spellID = 0;
    public int SpellID { get { return _spellID; } set { _spellID = value; } }

    KeyListenInterface[] _uiKeyListenerList   = new KeyListenInterface[UI_KEY_COUNT];
    KeyListenInterface[] _gameKeyListenerList = new KeyListenInterface[GAME_KEY_COUNT];

    ViSimpleProvider<ViInt3> _freePosProvider = new ViSimpleProvider<ViInt3>();
    public  ViProvider<ViInt3> FreePosProvider { get { return _freePosProvider; } }

    ///////////////////////////////////////////////////////////////////////

    public void Start()
    {
        // Listeners are only registered off mobile; End applies the same check before deactivating
        // them.
        if (!GameApplication.MobilePlatform)
        {
            RegisterGameKeyEvent();
            ActiveGameKeyEvent(true);
        }
    }

    public void End()
    {
        if (!GameApplication.MobilePlatform)
        {
            ActiveGameKeyEvent(false);
        }
    }

    /// <summary>
    /// Null slots are skipped; an inactive listener is not polled by UpdateInputListeners but keeps
    /// its handlers.
    /// </summary>
    public void ActiveGameKeyEvent(bool active)
    {
        for (int index = 0; index < _gameKeyListenerList.Length; ++index)
        {
            KeyListenInterface cs = _gameKeyListenerList[index];
            if (cs == null)
            {
                continue;
            }

            cs.Active = active;
        }
    }

    public void ActiveUIKeyEvent(bool active)
    {
        for (int index = 0; index < _uiKeyListenerList.Length; ++index)
        {
            KeyListenInterface cs = _uiKeyListenerList[index];
            if (cs == null)
            {
                continue;
            }

            cs.Active = active;
        }
    }

    public bool HasSpellState()
    {
        return ViMask32.HasAny(_inputState, ViMask32.Mask((int)EInputMask.ESpellState));
    }

    public void EnterSpellState()
    {
        ViMask32.Add(ref _inputState, ViMask32.Mask((int)EInputMask.ESpellState));
    }

    public void LeaveSpellState()
    {
        ViMask32.Del(ref _inputState, ViMask32.Mask((int)EInputMask.ESpellState));
    }

    public bool HasAttackState()
    {
        return ViMask32.HasAny(_inputState, ViMask32.Mask((int)EInputMask.EAttackState));
    }

    public void EnterBackHomeState()
    {
        ViMask32.Add(ref _inputState, ViMask32.Mask((int)EInputMask.EBackHomeState));
    }

    public void LeaveAttackState()
    {
        ViMask32.Del(ref _inputState, ViMask32.Mask((int)EInputMask.EAttackState));
    }

    /// <summary>
    /// Each handler is paired with its EKeyCode slot, and RegisterKeyEvent creates that slot's
    /// listener on demand. Calling this twice appends each handler twice, so one key press would
    /// run it twice.
    /// </summary>
    public void RegisterGameKeyEvent()
    {
        HandleInterface MouseRightKeyDown = new MouseRightKeyDownHandle();
        RegisterKeyEvent((int)EKeyCode.EMouseRight, MouseRightKeyDown);

        HandleInterface MouseLeftKeyDown = new MouseLeftKeyDownHandle();
        RegisterKeyEvent((int)EKeyCode.EMouseLeft, MouseLeftKeyDown);

        HandleInterface StopKeyDown = new StopKeyDownHandle();
        RegisterKeyEvent((int)EKeyCode.EStopKeyCode, StopKeyDown);

        HandleInterface HoldKeyDown = new HoldKeyDownHandle();
        RegisterKeyEvent((int)EKeyCode.EHoldKeyCode, HoldKeyDown);

        HandleInterface SpellKeyDown = new SpellKeyHandle();
        RegisterKeyEvent((int)EKeyCode.ESpellKeyCode, SpellKeyDown);

        HandleInterface CodeBKeyDown = new CodeBKeyHandle();
        RegisterKeyEvent((int)EKeyCode.ECodeBKeyCode, CodeBKeyDown);

        HandleInterface Alpha1KeyDown = new Alpha1KeyHandle();
        RegisterKeyEvent((int)EKeyCode.EAlpha1KeyCode, Alpha1KeyDown);

        HandleInterface Alpha2KeyDown = new Alpha2KeyHandle();
        RegisterKeyEvent((int)EKeyCode.EAlpha2KeyCode, Alpha2KeyDown);

        HandleInterface Alpha3KeyDown = new Alpha3KeyHandle();
        RegisterKeyEvent((int)EKeyCode.EAlpha3KeyCode, Alpha3KeyDown);

        HandleInterface CodeQKeyDown = new CobeQKeyHandle();
        RegisterKeyEvent((int)EKeyCode.ECodeQKeyCode, CodeQKeyDown);
    }

    /// <summary>
    /// The debug key goes into the separate UI table, which UpdateInputListeners polls after the
    /// game table.
    /// </summary>
    public void RegisterUIEvent()
    {
        HandleInterface DebugkeyDown = new DebugKeyHandle();
        RegisterUIKeyEvent((int)EKeyCode.EDebugKeyCode, DebugkeyDown);
    }

    public void RegisterKeyEvent(int key, HandleInterface handler)
    {
        // Out-of-range keys such as -1 or 20 return silently and the handler is not kept.
        if (key < 0 || key >= GAME_KEY_COUNT)
        {
            return;
        }

        // A listener is created once per slot and then reused for later handlers on the same key.
        if (_gameKeyListenerList[key] == null)
        {
            _gameKeyListenerList[key] = CreateKeyListener(key);
        }

        // Codes with no listener type in CreateKeyListener, such as EMouseMiddle or
        // EAttackKeyCode, leave the slot null, and the handler is dropped.
        if (_gameKeyListenerList[key] == null)
        {
            return;
        }

        _gameKeyListenerList[key].Register(handler);
    }

    public KeyListenInterface CreateKeyListener(int key)
    {
        KeyListenInterface listener = null;

        switch ((EKeyCode)key)
        {
            case EKeyCode.EMouseLeft:
                listener = new MouseLeftKeyListener();
                break;

            case EKeyCode.EMouseRight:
                listener = new MouseRightKeyListener();
                break;

            case EKeyCode.EMouseMiddle:
                break;

            case EKeyCode.EMouseMiddleScrollUp:
                break;

            case EKeyCode.ESpellKeyCode:
                listener = new SpellKeyListener();
                break;

            case EKeyCode.EAttackKeyCode:
                break;

            case EKeyCode.ESkillKeyCode:
                break;

            case EKeyCode.EStopKeyCode:
                listener = new StopKeyListener();
                break;

            case EKeyCode.EHoldKeyCode:
                listener = new HoldKeyListener();
                break;

            case EKeyCode.ECodeBKeyCode:
                listener = new CodeBKeyListener();
                break;

            case EKeyCode.EAlpha1KeyCode:
                listener = new Alpha1KeyListener();
                break;

            case EKeyCode.EAlpha2KeyCode:
                listener = new Alpha2KeyListener();
                break;

            case EKeyCode.EAlpha3KeyCode:
                listener = new Alpha3KeyListener();
                break;

            case EKeyCode.ECodeQKeyCode:
                listener = new CobeQKeyListener();
                break;


            default:
                break;
        }

        return listener;
    }

    public void RegisterUIKeyEvent(int key, HandleInterface handler)
    {
        if (key < 0 || key >= _uiKeyListenerList.Length)
        {
            return;
        }

        if (_uiKeyListenerList[key] == null)
        {
            _uiKeyListenerList[key] = CreateUIKeyListener(key);
        }

        if (_uiKeyListenerList[key] == null)
        {
            return;
        }

        _uiKeyListenerList[key].Register(handler);
    }

    /// <summary>
    /// Only EDebugKeyCode gets a listener; every other code returns null.
    /// </summary>
    public KeyListenInterface CreateUIKeyListener(int key)
    {
        KeyListenInterface listener = null;

        switch ((EKeyCode)key)
        {
            case EKeyCode.EDebugKeyCode:
                listener = new DebugKeyListener();
                break;

            default:
                break;
        }

        return listener;
    }

    /// <summary>
    /// 监听输入
    /// </summary>
    public void UpdateInputState()
    {
        // B sets the back-home bit on its press frame; no method in this class clears it.
        if (Input.GetKeyDown(KeyCode.B))
        {
            EnterBackHomeState();
        }

        // The shift bit is set on either shift key's press and cleared on either one's release, so
        // releasing one while still holding the other clears it.
        if (Input.GetKeyDown(KeyCode.LeftShift) || Input.GetKeyDown(KeyCode.RightShift))
        {
            ViMask32.Add(ref _inputState, ViMask32.Mask((int)EInputMask.EShiftState));
        }

        if (Input.GetKeyUp(KeyCode.LeftShift) || Input.GetKeyUp(KeyCode.RightShift))
        {
            ViMask32.Del(ref _inputState, ViMask32.Mask((int)EInputMask.EShiftState));
        }
    }

    /// <summary>
    /// 监听监听器
    /// </summary>
    /// <param name="deltaTime"></param>
    public void UpdateInputListeners(float deltaTime)
    {
        // Game listeners run before UI listeners, each table in EKeyCode index order. That order
        // decides which handler runs first when two listeners watch one key, as SpellKeyListener
        // and CobeQKeyListener both do for Q.
        int size = GAME_KEY_COUNT;

        for (int index = 0; index < size; ++index)
        {
            KeyListenInterface cs = _gameKeyListenerList[index];

            // Null slots and deactivated listeners are skipped; each listener's own Update then
            // decides whether its input fired.
            if (cs == null || !cs.Active)
            {
                continue;
            }

            cs.Update(deltaTime);
        }

        int uiSize = UI_KEY_COUNT;

        for (int index = 0; index < uiSize; ++index)
        {
            KeyListenInterface cs = _uiKeyListenerList[index];

            if (cs == null || !cs.Active)
            {
                continue;
            }

            cs.Update(deltaTime);
        }
    }

    public void UpdateMouseMiddleScroll()
    {
        // Reads the Unity input axis named "Mouse ScrollWheel"; exactly 0 means no scroll this
        // frame and nothing is called.
        float deltaDis = Input.GetAxis("Mouse ScrollWheel");

        if (deltaDis != 0.0f)
        {
            OnMouseScrolled(deltaDis);
        }
    }

    public void OnMouseScrolled(float deltaDis)
    {
        CameraPosDirInterface cpd = CameraController.Instance.CameraPosDir;

        if (cpd == null)
        {
            return;
        }
    }

    ///////////////////////////////////////////////////////////////////////
    public void Update(float deltaTime)
    {
        if (!_active)
        {
            return;
        }

        // States are refreshed before listeners run, so a handler fired this frame already sees
        // this frame's shift and back-home bits.
        UpdateInputState();

        UpdateInputListeners(deltaTime);

        UpdateMouseMiddleScroll();

        // Movement runs after the key listeners each frame, whether or not any listener is active.
        WSADMove.Instance.Update(deltaTime);
    }
}
