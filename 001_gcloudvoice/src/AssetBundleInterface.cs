/*
 * Queues asset bundle loads and limits how many run at once. Each of the three static factories
 * builds a subclass for one load strategy, points its link node back at itself and appends it to a
 * static waiting list. Nothing starts until UpdateAll: each call first retires finished entries
 * from the working list, then starts waiting entries in order until 200 are in flight. A load
 * counts as done once its node is detached.
 */
using UnityEngine;

public class AssetBundleInterface
{
    /// <summary>
    /// Cap on entries still loading in the working list; UpdateAll stops starting new loads when
    /// its count of unfinished entries reaches this value.
    /// </summary>
    public static int LoadCountSup = 200;
    public string _waittingURL = string.Empty;
    public ViDoubleLinkNode2<AssetBundleInterface> _attachNode = new ViDoubleLinkNode2<AssetBundleInterface>();

    private static ViDoubleLink2<AssetBundleInterface> _workingList = new ViDoubleLink2<AssetBundleInterface>();
    private static ViDoubleLink2<AssetBundleInterface> _waittingList = new ViDoubleLink2<AssetBundleInterface>();

    public virtual string error
    {
        get
        {
            return string.Empty;
        }
    }

    public virtual float progress
    {
        get
        {
            return 1f;
        }
    }

    public virtual bool isLoaded
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Lags isLoaded: the node stays attached until an UpdateAll call finds the load finished and
    /// detaches it, or until Clear detaches it.
    /// </summary>
    public bool isDone
    {
        get
        {
            return !_attachNode.IsAttach();
        }
    }

    public virtual AssetBundle assetBundle
    {
        get
        {
            return null;
        }
    }

    public static AssetBundleInterface LoadFromFileAsync(string url)
    {
        AsyncAssetBundleFile res = new AsyncAssetBundleFile();
        res._waittingURL = url;
        res._attachNode.Data = res;
        _waittingList.PushBack(res._attachNode);
        return res;
    }

    public static AssetBundleInterface LoadFromFile(string url)
    {
        AssetBundleFile res = new AssetBundleFile();
        res._waittingURL = url;
        res._attachNode.Data = res;
        _waittingList.PushBack(res._attachNode);
        return res;
    }

    public static AssetBundleInterface LoadFromCacheOrDownload(string url, Hash128 hash, bool isLoadFromCache = true)
    {
        AssetBundleWWW res = new AssetBundleWWW();
        res._waittingURL = url;
        res._waittingHash = hash;
        res._isLoadFromCache = isLoadFromCache;
        res._attachNode.Data = res;
        _waittingList.PushBack(res._attachNode);
        return res;
    }

    public virtual void Clear()
    {

    }

    public static void UpdateAll()
    {
        // Ends the sweep as the number of unfinished entries, which the start loop then fills up
        // to the cap. Example: with 198 still loading and 5 waiting, two are started and three
        // stay queued for a later call.
        int LoadCount = 0;

        // 整理正在下载中的文件下载文件。
        ViDoubleLinkNode2<AssetBundleInterface> loadNode = _workingList.GetHead();
        while (false == _workingList.IsEnd(loadNode))
        {
            AssetBundleInterface res = loadNode.Data;
            ViDoubleLinkNode2<AssetBundleInterface> currLoadNode = loadNode;
            // The walk advances before detaching, so removing the current node does not lose its
            // position in the list.
            ViDoubleLink2<AssetBundleInterface>.Next(ref loadNode);

            if (res.isLoaded)
            {
                // 下载完成移除。
                currLoadNode.Detach();
                currLoadNode.Data = null;
            }
            else
            {
                ++LoadCount;
            }
        }

        // 开始下载队列头部文件。
        for (; LoadCount < LoadCountSup && _waittingList.IsNotEmpty(); ++LoadCount)
        {
            ViDoubleLinkNode2<AssetBundleInterface> headNode = _waittingList.GetHead();
            AssetBundleInterface res = headNode.Data;
            res.Load();
            _workingList.PushBack(headNode);
        }
    }

    public virtual void Load()
    {

    }
}
