// 成就宝箱
public class GoalRewardStruct : ViSealedData
{
	// 成就等级最高10级
	public static readonly uint REWARD_MAX = 10;

	// 成就升级详情描述
	public string Description1;
	// 文件名称
	public string Description2;

	// 成就等级数据
	public ViStaticArray<LevelStruct> Levels = new ViStaticArray<LevelStruct>(REWARD_MAX);

	// 奖励
	public class RewardStruct
	{
        /// <summary>
        /// Reward fields are plain ints, and zero is simply nothing granted of that kind.
        /// </summary>
        public int JinBi;				// 奖励金币
        public int ZanShi;				// 宝石
		public int GoalPoint;		// 奖励成就升级
	}

	// 等级
	public class LevelStruct
	{
        public string Icon;
		/// <summary>
		/// Level is stored explicitly, so a slot's index need not match the level it describes.
		/// </summary>
		public int Level;			// 等级
        public RewardStruct Reward = new RewardStruct();			// 奖励
	}
}
