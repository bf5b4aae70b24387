// 成就升级
public class GoalUpgradeStruct : ViSealedData
{
	// 成就升级项 最大等级
	public static readonly uint LEVEL_MAX = 30;

	// 等级配置
	public ViStaticArray<LevelStruct> Levels = new ViStaticArray<LevelStruct>(LEVEL_MAX);

	// 等级
	public class LevelStruct
	{
        /// <summary>
        /// Thirty fixed slots; Point is the requirement to reach that slot's level.
        /// </summary>
        public string Icon;
		public int Point;			// 升级需求
	}
}
