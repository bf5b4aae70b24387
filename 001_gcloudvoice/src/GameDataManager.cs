/*
 * Singleton that loads client data from the VIBStream bundle, attaching every loader to one
 * ResourceRequestList. LoadUpdatorData queues the platform config and LoadClientData queues the
 * sealed data tables. Both first end the previous list and point its completion at OnLoaded. When
 * the list completes, OnLoaded ends it and fires DataCompletedCallback once.
 */
using YXClient.FileData;
public class GameDataManager
{
    public delegate void DeleDataCompleted();
    /// <summary>
    /// One-shot: OnLoaded clears it before calling it, so it must be set again before each load.
    /// </summary>
    public DeleDataCompleted DataCompletedCallback;
    private ResourceRequestList _loaderList = new ResourceRequestList();
    public GameDataManager()
    {
    }

    private static GameDataManager _instance = new GameDataManager();
    public static GameDataManager Instance { get { return _instance; } }


    /// <summary>
    /// SpaceStruct becomes Assets/VIBPrefab/SpaceStruct.Prefab.
    /// </summary>
    public string AssetBundleSectionName(string name)
    {
        return "Assets/VIBPrefab/" + name + ".Prefab";
    }

    /// <summary>
    /// Picks the config section for the running platform. Any platform not listed here, such as
    /// Linux, gets an empty string.
    /// </summary>
    public string GetPlatformConfigFile()
    {
        string section = string.Empty;

        if(UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsEditor)
        {
            section = "ConstValueClientEditor";
        }
        else if(UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsPlayer)
        {
            section = "ConstValueClientWinPC";
        }
        else if(UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
        {
            section = "ConstValueClientAndroid";
        }
        else if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXEditor)
        {
            section = "ConstValueClientOSXEditor";
        }
        else if(UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            section = "ConstValueClientIOS";
        }
        return section;
    }

    /// <summary>
    /// Only section decides the asset; the bundle name is fixed to VIBStream.
    /// </summary>
    private void LoadXMLData(string file, string section)
    {
        XMLDataLoader loader = new XMLDataLoader();
        loader.Load("VIBStream", AssetBundleSectionName(section));
        loader.AttachTo(_loaderList);
    }

    /// <summary>
    /// The asset is named after the type, so LoadSealedData&lt;HeroStruct&gt; loads
    /// Assets/VIBPrefab/HeroStruct.Prefab, and renaming a table class means renaming its asset.
    /// </summary>
    private void LoadSealedData<T>() where T : ViSealedData, new()
    {
        SealedDataLoader<T> loader = new SealedDataLoader<T>();
        loader.Load("VIBStream", AssetBundleSectionName(typeof(T).Name));
        loader.AttachTo(_loaderList);
    }

    public void LoadUpdatorData()
    {
        // Ends the previous request list asynchronously and sets the completion callback before
        // any loader is attached.
        _loaderList.End(ResourceRequestList.ClearType.ASYN);
        _loaderList.CompleteCallback = OnLoaded;
        LoadXMLData("VIBStream", GetPlatformConfigFile());
    }

    public void LoadClientData()
    {
        _loaderList.End(ResourceRequestList.ClearType.ASYN);
        _loaderList.CompleteCallback = OnLoaded;
        LoadSealedData<ServerConfigViewStruct>();

        LoadSealedData<SpaceConfigStruct>();
        // CellGame reads SpaceStruct records through ViSealedDB<SpaceStruct> for faction and
        // member counts.
        LoadSealedData<SpaceStruct>();

        LoadSealedData<AvatarStruct>();
        LoadSealedData<NPCRouteStruct>();
        LoadSealedData<NPCBirthPositionStruct>();
        LoadSealedData<NPCBirthControllorStruct>();

        LoadSealedData<EntityStruct>();
        LoadSealedData<HeroStruct>();
        LoadSealedData<FreeHeroStruct>();
        LoadSealedData<EntitySkinStruct>();
        LoadSealedData<EntityInfoStruct>();
        LoadSealedData<GrowthStruct>();

        LoadSealedData<SpellStruct>();
        LoadSealedData<AttackStruct>();
        LoadSealedData<HitEffectStruct>();

        LoadSealedData<AuraStruct>();
        LoadSealedData<AuraTypeStruct>();
        LoadSealedData<AuraChannelStruct>();
        LoadSealedData<StateConditionStruct>();
        LoadSealedData<ViSealedDataTypeStruct>();

        LoadSealedData<VisualHitEffectStruct>();
        LoadSealedData<VisualSpellStruct>();
        LoadSealedData<VisualSkillStruct>();
        LoadSealedData<VisualAuraStruct>();

        LoadSealedData<SpaceItemStruct>();
        LoadSealedData<SpaceItemCompositionStruct>();

        LoadSealedData<HeroEquipStruct>();

        LoadSealedData<SpellUpgradeStruct>();
        LoadSealedData<SpaceRewardStruct>();

        LoadSealedData<AtlasStruct>();
        LoadSealedData<GameMessageStruct>();
        LoadSealedData<ColorStruct>();
        LoadSealedData<SkillDmgDesStruct>();
        LoadSealedData<SkillAdditionDesStruct>();
        LoadSealedData<NormalPreLoadingStruct>();

        LoadSealedData<HerolPreLoadingStruct>();
        LoadSealedData<VisualProgressStruct>();
        LoadSealedData<AvatarDurationVisualStruct>();
        LoadSealedData<AnimCrossFadeStruct>();
        LoadSealedData<ForbidedStringStruct>();
        //以下是任务和目标相关数据
        LoadSealedData<GoalStruct>();
        LoadSealedData<GoalUpgradeStruct>();
        LoadSealedData<GoalRewardStruct>();

        LoadSealedData<SpaceLootStruct>();
        //相机震动
        LoadSealedData<CameraShakeStruct>();

        LoadSealedData<AmateurScriptConf>();
        LoadSealedData<AmateurMainLineConf>();
        LoadSealedData<AmateurSpecialTipConf>();

        LoadSealedData<AIStruct>();
        LoadSealedData<AIRouteStruct>();
        //道具相关
        LoadSealedData<ItemStruct>();
        LoadSealedData<ItemMarketStruct>();
        LoadSealedData<HeroExchangeStruct>();
        LoadSealedData<SkinExchangeStruct>();

        LoadSealedData<EntityMessageStruct>();

        LoadSealedData<AccumulativeLoginActivityStruct>();
    }

    private void OnLoaded()
    {
        // Ends the finished list before the callback runs.
        _loaderList.End(ResourceRequestList.ClearType.ASYN);

        if (DataCompletedCallback != null)
        {
            // Copied and cleared first, so a callback that starts a new load and sets a new
            // callback keeps that new one.
            DeleDataCompleted callback = DataCompletedCallback;
            DataCompletedCallback = null;
            callback();
        }
    }

    private void LoadGameData()
    {

    }

}
