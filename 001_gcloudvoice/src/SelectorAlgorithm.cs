/// <summary>
/// Returns the unit in entityList nearest to refEntity, via TargetSelector.
/// </summary>
public class SelectorAlgorithm
{
	// 获取目标
	public static GameUnit GetTarget(ViEntityList entityList, GameUnit refEntity)
	{
		GameUnit result =  TargetSelector.GetNearestEntity(entityList, refEntity);
		return result;
	}
}
