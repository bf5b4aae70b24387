/*
 * Dispatches robot commands by an integer code in the first parameter, defaulting to 1 when no
 * parameter is given. Codes 1, 2 and 3 start the bot controller, add and activate the current
 * player as a robot, or activate every robot. Codes -1, -2 and -3 undo these in the same order.
 * Other codes do nothing.
 */
using UnityEngine;

public class RobotHandle : CommandHandle
{
	public void Exec(string[] paramList)
	{
		int command = 1;
		if( paramList.Length >= 1 )
		{
			command = int.Parse(paramList[0]);
		}
		switch( command)
		{
			case 1:
				ViewControllerManager.StartBotController();
				break;
			case 2:
				if( PlayerController.Instance.Player != null)
				{
					SpaceControllor.CurrentSpace.RobotManager.AddRobot( PlayerController.Instance.Player);
					SpaceControllor.CurrentSpace.RobotManager.ActiveRobot( PlayerController.Instance.Player);
				}
				break;
			case 3:
				SpaceControllor.CurrentSpace.RobotManager.ActiveRobotAll();
				break;
			case -1:
				ViewControllerManager.EndBotController();
				break;
			case -2:
				if( PlayerController.Instance.Player != null)
				{	
					SpaceControllor.CurrentSpace.RobotManager.DelRobot( PlayerController.Instance.Player);
				}
				break;
			case -3:
				SpaceControllor.CurrentSpace.RobotManager.DeActiveRobotAll();
				break;
			default:
				break;
		}
	}
}
