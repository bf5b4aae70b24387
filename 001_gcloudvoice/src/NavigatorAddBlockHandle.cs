/*
 * Adds a round navigation block at integer x, z with the given radius to the current space's
 * navigator. It also records the block in a static list and spawns a cylinder primitive to show
 * it.
 */
using System.Collections.Generic;
using UnityEngine;

public class NavigatorAddBlockHandle : CommandHandle
{
	public static List<ViAreaInterface> AddedNavBlock = new List<ViAreaInterface>();
	public void Exec(string[] paramList)
	{
		int x = System.Convert.ToInt32(paramList[0]);
		int z = System.Convert.ToInt32(paramList[1]);
		int radius = System.Convert.ToInt32(paramList[2]);
		ViRoundArea area = new ViRoundArea(x,z,radius,0);
		AddedNavBlock.Add(area);
        SpaceControllor.CurrentSpace.Navigator.AddBlock(area);

        GameObject obj = GameObject.CreatePrimitive( PrimitiveType.Cylinder);
        obj.transform.position = new Vector3(x, 0, z);
        // A cylinder primitive is one unit across, so scaling by twice the radius makes a block of
        // radius 3 appear six units wide.
        float diameter = radius*2;
        obj.transform.localScale = new Vector3(diameter,1,diameter);
	}
}
