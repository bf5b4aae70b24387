/// <summary>
/// Singleton factory and registry for express controllers. Each Create overload takes a controller
/// from ControllorManager and maps the given id through Player.Instance.GetVisualID with the spell
/// entity's Info.ID; the mapped id stays 0 if the lookup leaves it unchanged. It then calls the
/// matching controller Create and pushes the controller's AttachNode onto _expressList. The
/// overloads differ in how the path is given: a target unit, two fixed points wrapped in simple
/// providers with radius used as both front and halfWidth, the caster's own position toward a
/// provider, or an angle and distance. Destroy reads each next node before calling pc.Destroy, then
/// clears the list.
/// </summary>
public class ExpressManager
{
    private static ExpressManager _instance = new ExpressManager();
    public static ExpressManager Instance
    {
        get
        {
            return _instance;
        }
    }

    ViDoubleLink2<ExpressControllor> _expressList = new ViDoubleLink2<ExpressControllor>();

    public ExpressControllor Create(int expressID, int visualHitID, int speed, GameUnit spellEntity, GameUnit target)
    {
        ExpressControllor pc = ControllorManager.Instance.CreateExpressControllor();
        int visualID = 0;
        Player.Instance.GetVisualID((uint)spellEntity.Info.ID, expressID, ref visualID);

        pc.Create(visualID, visualHitID, speed, spellEntity, target);
        _expressList.PushBack(pc.AttachNode);
        return pc;
    }

    public ExpressControllor Create(int visualID, GameUnit spellEntity, ViInt3 from, ViInt3 to, int speed, long mask, int radius)
    {
        ViProvider<ViInt3> fromProvider = new ViSimpleProvider<ViInt3>(from);
        ViProvider<ViInt3> toProvider = new ViSimpleProvider<ViInt3>(to);
        return Create(visualID, spellEntity, fromProvider, toProvider, speed, mask, radius, radius);
    }

    public ExpressControllor Create(int visualID, GameUnit spellEntity, ViProvider<ViInt3> providerPos, int speed, long mask, int front, int halfWidth)
    {
        return Create(visualID, spellEntity, spellEntity.PosProvider, providerPos, speed, mask, front, halfWidth);
    }

    public ExpressControllor Create(int visualID, GameUnit spellEntity, int angle, int dist, int speed, long mask, int front, int halfWidth)
    {
        ExpressControllor pc = ControllorManager.Instance.CreateExpressControllor();

        int rVisualID = 0;
        Player.Instance.GetVisualID((uint)spellEntity.Info.ID, visualID, ref rVisualID);

        pc.Create(rVisualID, spellEntity, spellEntity.PosProvider, angle, dist, speed, mask, front, halfWidth);
        _expressList.PushBack(pc.AttachNode);
        return pc;
    }
    
	public ExpressControllor Create(int visualID, GameUnit spellEntity, ViProvider<ViInt3> from, ViProvider<ViInt3> providerPos, int speed, long mask, int front, int halfWidth)
	{
        ExpressControllor pc = ControllorManager.Instance.CreateExpressControllor();

        int rVisualID = 0;
        Player.Instance.GetVisualID((uint)spellEntity.Info.ID, visualID, ref rVisualID);

        pc.Create(rVisualID, spellEntity, from, providerPos, speed, mask, front, halfWidth);
		_expressList.PushBack(pc.AttachNode);
		return pc;
	}

    public void Destroy()
    {
        ViDoubleLinkNode2<ExpressControllor> node = _expressList.GetHead();
        while (!_expressList.IsEnd(node))
        {
            ExpressControllor pc = node.Data;
            ViDoubleLink2<ExpressControllor>.Next(ref node);
            pc.Destroy();
        }
        _expressList.ClearAndClearContent();
    }
}
