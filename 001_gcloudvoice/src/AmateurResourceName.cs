/// <summary>
/// Compile-time string constants naming an atlas, several assets and a scene prefab folder path, so
/// callers share one spelling of each.
/// </summary>
public class AmateurResourceName {
    public const string CommonAtlasName = "UIAmateurAtlas";
    public const string JoystickHand = "MoveJoystickHand";
    public const string DaJiPortrait = "DaJi";
    public const string ScenePrefabRoot = "uiresource/prefabs/sceneprefabs";
    public const string CylinderTrigger = "newbieguidecylindertrigger";
    public const string MapArrow1 = "maparrow1";
    public const string MapArrow2 = "maparrow2";

}
