using System;
using UnityEngine;

static class AppTestSupport
{
    // The start scene as the player makes it, and its first frame.
    public static void Start()
    {
        Program.LoadScene();
        PlayerLoop.Frame(0.03f);
    }

    // A Player entity bound to an in-process link, as the execer sets one up when the server creates it.
    public static ViIntranetNet StartPlayer(ulong id)
    {
        ViLocalPipe.Create();
        ViIntranetNet net = new ViIntranetNet(null);
        net.SetClient();
        Player player = new Player();
        player.Enable(id, 0);
        player.Start();
        player.RPC.Start(net, null);
        return net;
    }

    // A hero as the space registers it, holding a fresh logic unit.
    public class Hero : EntityControllor
    {
        readonly GameUnit _unit = new GameUnit();
        public override GameUnit LogicEntity { get { return _unit; } }
    }
}
