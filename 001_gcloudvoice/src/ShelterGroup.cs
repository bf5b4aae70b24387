/*
 * Holds one group's map cells and the nodes now inside it; Destroy clears only the node list.
 */
using System.Collections.Generic;

public class ShelterGroup 
{
    public int index;
    public List<ViInt3> VectorList=new List<ViInt3>();
    public ViDoubleLink1<ShelterNode> nodeList= new ViDoubleLink1<ShelterNode>();
    public void Destroy()
    {
        nodeList.Clear();
    }
}
