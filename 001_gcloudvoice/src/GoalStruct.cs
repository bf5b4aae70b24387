/*
 * Goal record with a title, a type and up to three levels. Each level carries an icon, a
 * description, content made of a count and three misc values, and a point reward.
 */
using System;

public class GoalStruct : ViSealedData
{
	// 成就项 等级最大数量
	public static readonly uint LEVEL_MAX = 3;

	// 通用的任务文字描述
    public string Title;
	// 任务类型
    public ViEnum32<GoalType> Type;

	// 有多少等级该成就
	public ViStaticArray<LevelStruct> Levels = new ViStaticArray<LevelStruct>(LEVEL_MAX);

	// 内容
	public class ContentStruct
	{
		// 多少数量有效
		public int Count;

		// 杂项值的最大数量
		public static readonly uint MISC_VALUE_MAX = 3;

		// 杂项值，任务提供，按顺序解析使用
		public ViStaticArray<ViMiscInt32> MiscValues = new ViStaticArray<ViMiscInt32>(MISC_VALUE_MAX);
	}

	// 奖励
	public class RewardStruct
	{
		public int Point;				// 奖励点数
	}

	// 等级
	public class LevelStruct
	{
        public string Icon;
		public string Description;		// 描述
        /// <summary>
        /// Content and reward are created with each level object, so neither is null once a level
        /// exists.
        /// </summary>
        public ContentStruct Content = new ContentStruct();			// 内容
        public RewardStruct Reward = new RewardStruct();			// 奖励
	}
}
