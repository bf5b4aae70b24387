/// <summary>
/// Lane indices the robot heroes' AI works with (HeroAIController.CurrentWay).
/// </summary>
public static class RobotManage
{
    public enum WayPointIndex
    {
        // No lane yet: the hero is at home, and the patrol action picks a lane (1 to 3) for it.
        hero = 0,
    }
}
