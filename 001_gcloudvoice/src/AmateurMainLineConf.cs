/// <summary>
/// Holds one guide main-line row: old-player and independent-net flags, priority, save point, level
/// range, and three-slot arrays of trigger-time, trigger-condition, skip-condition and
/// completion-ID items. AmateurDataManager sorts rows by dwPriority then ID, and matches
/// astTriggerTime and astSkipCondition by wType.
/// </summary>
public class AmateurMainLineConf : ViSealedData
{
    public ViEnum32<BoolValue> bOldPlayerGuide;					//老玩家是否进行引导

    public ViEnum32<BoolValue> bIndependentNet;			//由于引导接口不能拦截网络包,这个值需要配置为1，表示是独立的引导线，所有联网的服务都要拦，否则会有引导与游戏逻辑冲突的问题，这个也用作触发引导时机


    public int dwPriority;							//触发优先级
    public int iSavePoint;							//断点保存，下次进入游戏会从这里开始

    public int wTriggerLevelLowerLimit;				//触发等级下限
    public int wTriggerLevelUpperLimit;				//触发等级上限

	public string szRemark;                         //备注
	public ViStaticArray<AmateurTriggerTimeItem>		astTriggerTime   = new ViStaticArray<AmateurTriggerTimeItem>(3);				//触发时机类型
	public ViStaticArray<AmateurTriggerConditionItem>	astTriggerCondition   = new ViStaticArray<AmateurTriggerConditionItem>(3);	//触发条件类型

	public ViStaticArray<AmateurSkipConditionItem>		astSkipCondition   = new ViStaticArray<AmateurSkipConditionItem>(3);			//跳过条件类型

	public ViStaticArray<AmateurCompleteIdItem>		astSetCompleteId   = new ViStaticArray<AmateurCompleteIdItem>(3);				//在主线最后赋值完成ID
}
