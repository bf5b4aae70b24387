// Stands in for the A* library and SimpleJson: namespaces the game's files name only in using lines.
namespace ms.gameTools.AStar
{
    static class NamespaceMarker { }
}

namespace SimpleJson.Reflection
{
    static class NamespaceMarker { }
}
