/// <summary>
/// Ordered list of eleven node names used as avatar attach points.
/// </summary>
public static class AvatarAttachNodeName
{
	public static string[] AttachNodeNameList = new[] { "HP_root", "HP_wing", "HP_top", "HP_cp", "HP_rh", "HP_lh", "HP_rf", "HP_lf", "HP_wp", "HP_wp_r", "HP_wp_l" };
}
