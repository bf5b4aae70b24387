/*
 * Parses an id and a room id as unsigned integers and creates a local game with them.
 */
using System;

public class CreateLocalGameCommandHandle : CommandHandle
{
    public CreateLocalGameCommandHandle() { }
    public void Exec(string[] paramList)
    {
        uint id = Convert.ToUInt32(paramList[0]);
        uint roomId = Convert.ToUInt32(paramList[1]);

        GameClient.Instance.CreateLocalGame(id, roomId);
    }
}
