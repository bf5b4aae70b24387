/// <summary>
/// Game mode the hall is set up for: matchmaking, custom room or tutorial guide.
/// </summary>
public enum ModelType
{
    MatchModel = 0,
    RoomModel,
    GuideModel,
}
