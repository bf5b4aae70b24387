/// <summary>
/// Build package kinds: iOS, Android with or without data, and Editor.
/// </summary>
public enum AppPackageType
{
    iOS = 0,
    AndroidWithData = 1,
    AndroidNoData = 2,
    Editor = 3,
}
