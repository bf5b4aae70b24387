/*
 * Queues resource loads. Each VisualResNode records a path, file, callback and loader and appends
 * itself to a static linked list. VisualResLink.UpdateAll starts up to five queued loads per call,
 * in queue order, and removes each one it starts.
 */
using UnityEngine;

public class VisualResNode
{
    public string Path = string.Empty;
    public string File = string.Empty;
    public ResourceRequestInterface.DeleComplete CompleteCallback;
    public ResourceRequest<GameObject> Loader;

    public VisualResNode()
    {

    }

    public void Init(string path, string file, ResourceRequestInterface.DeleComplete completeCallback, ResourceRequest<GameObject> loader)
    {
        ViDoubleLinkNode2<VisualResNode> linkNode0 = new ViDoubleLinkNode2<VisualResNode>();
        linkNode0.Data = this;
        VisualResLink.Link.PushBack(linkNode0);
        Path = path;
        File = file;
        CompleteCallback = completeCallback;
        Loader = loader;
    }
}

public class VisualResLink
{
    public static ViDoubleLink2<VisualResNode> Link = new ViDoubleLink2<VisualResNode>();

    static public void UpdateAll(float deltaTime)
    {
        // The cap spreads load starts across calls, so 12 queued nodes need three calls.
        for(int i = 0; i < 5; ++i)
        {
            if (Link.IsNotEmpty())
            {
                ViDoubleLinkNode2<VisualResNode> linkNode = Link.GetHead();
                VisualResNode node = linkNode.Data;
                node.Loader.Start(node.Path, node.File, node.CompleteCallback);
                linkNode.Detach();
            }
        }
    }
}
