/// <summary>
/// Game space that adds a navigator and a shelter to the base space built from its bounds and chunk
/// size; Destroy tears down the base first, then both, and LoadNavMap passes map data to the
/// navigator.
/// </summary>
public class GameSpace : ViSpace, ViDeletableInterface
{
    Navigator _navigator = new Navigator();

    Shelter _shelter = new Shelter();
    public GameSpace(int minX, int minZ, int width, int height, int chunkSize) : base(minX, minZ, width, height, chunkSize)
    {
    }

    public override void Destroy()
    {
        base.Destroy();
        _navigator.Destroy();
        _shelter.Destroy();
    }

    public Navigator Navigator {  get { return _navigator; } }

    public Shelter Shelter => _shelter;


    public void LoadNavMap(byte[] data, int width, int height, ViRect area)
    {
        _navigator.LoadMap(data, width, height, area);
    }
}
