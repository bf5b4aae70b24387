using System.IO;
using System.Runtime.CompilerServices;

// The game keeps its state in singletons (as a Unity game does), so test classes run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class TestSetup
{
    // The game's data folder is the repository's Game/Data, wherever the tests are built.
    [ModuleInitializer]
    internal static void Init()
    {
        UnityEngine.Application.dataPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Here()), "../../Game/Data"));
    }

    static string Here([CallerFilePath] string path = "") { return path; }
}
