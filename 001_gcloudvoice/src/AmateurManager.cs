using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The tutorial (newbie guide) sequencer. Game events report trigger times (CheckTriggerTime); the
/// main lines they trigger (AmateurDataManager, by priority) are queued and run one at a time by
/// Amateur, the controller of the tutorial window, whose step scripts live on this object. Guide is
/// the "tap here" window. The main lines completed are kept in PlayerPrefs: a completed line runs
/// again only when it is marked for old players too.
/// </summary>
public class AmateurManager : MonoBehaviour
{
    const string COMPLETE_KEY = "AmateurComplete";
    static readonly int[] NoParam = new int[0];

    private static AmateurManager _instance;
    public static AmateurManager Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject obj = new GameObject("AmateurManager");
                _instance = obj.AddComponent<AmateurManager>();
                _instance.Init();
            }
            return _instance;
        }
    }

    AmateurScriptControl _amateur;
    GuideViewController _guide;
    HashSet<int> _complete = new HashSet<int>();
    List<AmateurMainLineConf> _pendingLines = new List<AmateurMainLineConf>();
    List<int> _pendingStarts = new List<int>();

    public AmateurScriptControl Amateur
    {
        get { return _amateur; }
    }

    public GuideViewController Guide
    {
        get { return _guide; }
    }

    void Init()
    {
        _amateur = new AmateurScriptControl();
        _amateur.Start();
        _guide = new GuideViewController();
        _guide.Start();

        string saved = PlayerPrefs.GetString(COMPLETE_KEY);
        if (!string.IsNullOrEmpty(saved))
        {
            foreach (string id in saved.Split(','))
            {
                _complete.Add(int.Parse(id));
            }
        }
    }

    void Update()
    {
        _amateur.Update(Time.deltaTime);
    }

    public bool IsAmateurComplete(int id)
    {
        return _complete.Contains(id);
    }

    /// <summary>
    /// Before the lobby: every main line whose skip condition already holds counts as done, so its
    /// guide does not come up.
    /// </summary>
    public void CheckSkipIntoLobby()
    {
        AmateurDataManager data = Singleton<AmateurDataManager>.instance;
        foreach (int id in data.GetMainLineIDList())
        {
            AmateurMainLineConf line = data.GetAmateurMainLineConf(id);
            if (!IsAmateurComplete(line.ID) && IsSkip(line))
            {
                SetComplete(line);
            }
        }
    }

    public void CheckTriggerTime(AmateurTriggerTimeType type)
    {
        CheckTriggerTime(type, NoParam);
    }

    /// <summary>
    /// Queues the main lines this trigger time starts, in priority order; a line skipped by its skip
    /// conditions counts as completed at once.
    /// </summary>
    public void CheckTriggerTime(AmateurTriggerTimeType type, int[] param)
    {
        // The data manager hands back one shared list, which a nested trigger would refill.
        List<AmateurMainLineConf> lines = new List<AmateurMainLineConf>(
            Singleton<AmateurDataManager>.instance.GetAmateurMainLineConfListByTriggerTimeType(type, param));
        foreach (AmateurMainLineConf line in lines)
        {
            if (line == _amateur.MainLine || _pendingLines.Contains(line))
            {
                continue;
            }
            if (IsAmateurComplete(line.ID) && line.bOldPlayerGuide.Value == 0)
            {
                continue;
            }
            if (!CanTrigger(line))
            {
                continue;
            }
            if (IsSkip(line))
            {
                OnMainLineComplete(line);
                continue;
            }
            _pendingLines.Add(line);
            _pendingStarts.Add(GetStartIndex(line, type, param));
        }
        RunNext();
    }

    bool CanTrigger(AmateurMainLineConf line)
    {
        for (int i = 0; i < line.astTriggerCondition.Length; ++i)
        {
            AmateurTriggerConditionItem item = line.astTriggerCondition[i];
            // Slots left at 0 are unused.
            if (item.wType.Value != 0 && !AmateurTriggerConditionCheckUtil.CheckTriggerCondition(line.ID, item))
            {
                return false;
            }
        }
        return true;
    }

    bool IsSkip(AmateurMainLineConf line)
    {
        for (int i = 0; i < line.astSkipCondition.Length; ++i)
        {
            AmateurSkipConditionItem item = line.astSkipCondition[i];
            if (item.wType.Value != (int)AmateurSkipConditionType.Invalid && AmateurSkipConditionCheckUtil.CheckSkipCondition(item, NoParam))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The step a line starts from: the start index of the trigger time that matched.
    /// </summary>
    int GetStartIndex(AmateurMainLineConf line, AmateurTriggerTimeType type, int[] param)
    {
        for (int i = 0; i < line.astTriggerTime.Length; ++i)
        {
            AmateurTriggerTimeItem item = line.astTriggerTime[i];
            if (item.wType.Value == (int)type && AmateurTriggerTimeCheckUtil.CheckTriggerTime(item, param))
            {
                return System.Math.Max(item.dwStartIndex, 0);
            }
        }
        return 0;
    }

    void RunNext()
    {
        if (_amateur.MainLine != null || _pendingLines.Count == 0)
        {
            return;
        }
        AmateurMainLineConf line = _pendingLines[0];
        int start = _pendingStarts[0];
        _pendingLines.RemoveAt(0);
        _pendingStarts.RemoveAt(0);
        _amateur.Run(line, start);
    }

    void SetComplete(AmateurMainLineConf line)
    {
        _complete.Add(line.ID);
        for (int i = 0; i < line.astSetCompleteId.Length; ++i)
        {
            int id = line.astSetCompleteId[i].CompleteID;
            if (id != 0)
            {
                _complete.Add(id);
            }
        }
        PlayerPrefs.SetString(COMPLETE_KEY, string.Join(",", _complete));
    }

    /// <summary>
    /// A main line has run its last step: it is recorded, the lines waiting for it trigger, and the
    /// next queued line starts.
    /// </summary>
    public void OnMainLineComplete(AmateurMainLineConf line)
    {
        SetComplete(line);
        CheckTriggerTime(AmateurTriggerTimeType.preAmateurComplete, new int[] { line.ID });
    }

    public void SkipCurrentStep()
    {
        _amateur.SkipStep();
    }

    /// <summary>
    /// The skip button: the running line counts as completed and the queued ones are dropped.
    /// </summary>
    public void ForceCompleteAmateur()
    {
        AmateurMainLineConf line = _amateur.MainLine;
        _pendingLines.Clear();
        _pendingStarts.Clear();
        _amateur.Stop();
        if (line != null)
        {
            SetComplete(line);
        }
    }

    /// <summary>
    /// Loads the tutorial windows ahead, while the tutorial space loads.
    /// </summary>
    public void PreloadUI()
    {
        _amateur.PreLoadWindow();
        _guide.PreLoadWindow();
    }

    /// <summary>
    /// Leaving the tutorial space: the running line stops and the windows are released.
    /// </summary>
    public void UnloadUI()
    {
        _pendingLines.Clear();
        _pendingStarts.Clear();
        _amateur.Destroy();
        _guide.Destroy();
    }
}
