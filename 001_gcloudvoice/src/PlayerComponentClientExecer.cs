/*
 * Base client-side RPC executor for player components. It holds the component in gg, reports its
 * ID and entity, and passes every incoming message to the ViRPCExecer handler.
 */
using System;

public class PlayerComponentClientExecer : ViRPCExecer
{

    protected PlayerComponent gg;
    public PlayerComponentClientExecer()
    {

    }

    public override UInt64 ID()
    {
        // Requires SetEntity to have run first, because gg starts out null.
        return gg.ID;
    }

    public override ViRPCEntity Entity
    {
        get
        {
            return gg;
        }
    }

    protected void SetEntity(PlayerComponent entity)
    {
        gg = entity;
    }

    public override void OnMessage(UInt16 funcIdx, ViIStream IS)
    {
        PlayerComponentClientMethod func = (PlayerComponentClientMethod)funcIdx;

		// The switch has only a default case, so every function index reaches the base handler.
		switch (func)
		{
            default:
                {
                    break;
                }
		}
        base.OnMessage(funcIdx, IS);
    }
}
