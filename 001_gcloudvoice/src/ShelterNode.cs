/// <summary>
/// Shelter node.
/// </summary>
public class ShelterNode : ViDoubleLinkNode1<ShelterNode>{
	public GameUnit Entity;
	public int GroupIndex;

    public ShelterNode()
    {
       
    }

    public int Faction
    {
        get{ return Entity.Faction; }
    }
	public void Init(GameUnit entity)
    {
        Entity = entity;
    }

	/// <summary>
	/// Indices 0 and 1, and anything lower, count as ground, and AddBlock and DecBlock skip ground
	/// for team counts and events.
	/// </summary>
	public bool IsGround()
	{
		return IsGround (GroupIndex);
	}

	public static bool IsGround(int index)
	{
		return index <= 1;
	}

	public delegate void EnterShelterCallback(int index);
	public void OnEnter()
	{
        Entity.OnEnterShelter (GroupIndex);
	}
	public delegate void LeaveShelterCallback(int index);
	public void OnLeave()
	{
        Entity.OnLeaveShelter (GroupIndex);
	}

    public void Clear()
    {
        Detach();

        // DecBlock runs while GroupIndex still holds the old group, so the team count and OnLeave
        // use that group before the index resets to 0.
        SpaceControllor.CurrentSpace.Shelter.DecBlock(this);
        Entity = null;
        GroupIndex = 0;
    }
}
