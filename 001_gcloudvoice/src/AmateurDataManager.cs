/*
 * Caches the guide config tables once, in its constructor. The main-line rows are sorted by
 * priority and then ID, the script rows are grouped by main-line ID, and the special-tip rows are
 * kept as they are. Every query scans the sorted main-line list, so its results follow that order.
 * The trigger-time query fills and returns one shared list, which it rebuilds on each call.
 */
using System.Collections.Generic;
public class AmateurDataManager : Singleton<AmateurDataManager> {

    List<AmateurMainLineConf> mMainLineCacheArr;//DT_AmateurMainLineConf cache array
    Dictionary<int, List<AmateurScriptConf>> mScriptCacheDic;//DT_AmateurScriptConf cache dictionary
    List<AmateurSpecialTipConf> mSpecialTipCacheArr;
    /// <summary>
    /// Result buffer for GetAmateurMainLineConfListByTriggerTimeType, reused on each call.
    /// </summary>
    List<AmateurMainLineConf> mCacheMainLineTargetList;

    public AmateurDataManager() {
        mMainLineCacheArr = ViSealedDB<AmateurMainLineConf>.Array;
        // Sorts the list in place before any query reads it.
        SortMainLineList(mMainLineCacheArr);

        //cache script
        mScriptCacheDic = new Dictionary<int, List<AmateurScriptConf>>();
        // Groups scripts by wMainLineID and keeps table order within each group.
        for(int i = 0, imax = ViSealedDB<AmateurScriptConf>.Array.Count; i < imax; i++){
            AmateurScriptConf scriptConf = ViSealedDB<AmateurScriptConf>.Array[i];
            List<AmateurScriptConf> list;
            if(!mScriptCacheDic.TryGetValue(scriptConf.wMainLineID, out list)){
                list = new List<AmateurScriptConf>();
                mScriptCacheDic.Add(scriptConf.wMainLineID, list);
            }
            list.Add(scriptConf);
        }

        mSpecialTipCacheArr = ViSealedDB<AmateurSpecialTipConf>.Array;

        mCacheMainLineTargetList = new List<AmateurMainLineConf>();
    }

    /// <summary>
    /// 插入排序算法，优先级高的放前面，优先级相等的，ID小的放前面
    /// </summary>
    void SortMainLineList(List<AmateurMainLineConf> list)
    {
        // Shifts each row left past every row that SortMainLineConf says should follow it.
        for (int i = 1; i < list.Count; i++)
        {
            AmateurMainLineConf obj = list[i];
            int j = i;
            while (j > 0 && SortMainLineConf(list[j - 1], obj))
            {
                list[j] = list[j - 1];
                j--;
            }
            list[j] = obj;
        }
    }

    /// <summary>
    /// Returns true when confA must move behind confB. Example: A (priority 5, ID 3), B (priority
    /// 5, ID 7) and C (priority 9, ID 1) sort to C, A, B.
    /// </summary>
    bool SortMainLineConf(AmateurMainLineConf confA, AmateurMainLineConf confB)
    {
        return confA.dwPriority <= confB.dwPriority && (confA.dwPriority < confB.dwPriority || !(confA.ID < confB.ID));
    }

    /// <summary>
    /// 根据主线ID取出AmateurMainLineConf
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public AmateurMainLineConf GetAmateurMainLineConf(int id)
    {
        // Returns the first row with a matching ID, or null when none matches.
        for (int i = 0, imax = mMainLineCacheArr.Count; i < imax; i++)
        {
            AmateurMainLineConf conf = mMainLineCacheArr[i];
            if (conf.ID == id)
            {
                return conf;
            }
        }
        return null;
    }

    public List<int> GetMainLineIDList()
    {
        List<int> resultList = new List<int>();
        for (int i = 0, imax = mMainLineCacheArr.Count; i < imax; i++)
        {
            AmateurMainLineConf conf = mMainLineCacheArr[i];
            resultList.Add(conf.ID);
        }
        return resultList;
    }

    /// <summary>
    /// 取出AmateurMainLineConf列表，根据跳过方法类型
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public List<AmateurMainLineConf> GetAmateurMainLineConfListBySkipType(AmateurSkipConditionType type)
    {
        List<AmateurMainLineConf> resultList = new List<AmateurMainLineConf>();
        for (int i = 0, imax = mMainLineCacheArr.Count; i < imax; i++)
        {
            AmateurMainLineConf conf = mMainLineCacheArr[i];
            // The break adds a row only once, even when several of its skip conditions match.
            for(int j = 0; j < conf.astSkipCondition.Length; j++){
                if(conf.astSkipCondition[j].wType.Value == (int)type){
                    resultList.Add(conf);
                    break;
                }
            }
        }
        return resultList;
    }

    /// <summary>
    /// 取出本次要执行的AmateurMainLineConf列表，根据出发时机类型、参数列表
    /// </summary>
    /// <param name="type"></param>
    /// <param name="param"></param>
    public List<AmateurMainLineConf> GetAmateurMainLineConfListByTriggerTimeType(AmateurTriggerTimeType type, int[] param)
    {
        // The same list object is returned each time, so a caller that keeps an earlier result
        // sees it overwritten.
        mCacheMainLineTargetList.Clear();

        for (int i = 0, imax = mMainLineCacheArr.Count; i < imax; i++)
        {
            AmateurMainLineConf conf = mMainLineCacheArr[i];
            //Check trigger times
            if (IsContainsTriggerTimeType(conf, type, param))
            {
                mCacheMainLineTargetList.Add(conf);
            }
        }

        return mCacheMainLineTargetList;
    }

	public bool IsContainsTriggerTimeType(AmateurMainLineConf data, AmateurTriggerTimeType type, int[] param)
	{
		for (int i = 0, imax = data.astTriggerTime.Length; i < imax; i++)
		{
			AmateurTriggerTimeItem triggerTimeItem = data.astTriggerTime[i];
			// A single trigger entry is enough, but its wType must match and CheckTriggerTime must
			// pass for the same entry.
			if ((int)type == triggerTimeItem.wType.Value && AmateurTriggerTimeCheckUtil.CheckTriggerTime(triggerTimeItem, param))
			{
                return true;
			}
		}
		return false;
	}


    /// <summary>
    /// 根据主线ID取出AmateurScriptConf列表
    /// </summary>
    /// <param name="mainLineID"></param>
    /// <returns></returns>
    public List<AmateurScriptConf> GetScriptList(int mainLineID)
    {
        List<AmateurScriptConf> list;
        // Returns the cached list itself, or null when the main line has no scripts.
        if (mScriptCacheDic.TryGetValue(mainLineID, out list))
        {
            return list;
        }
        return null;
    }

    /// <summary>
    /// 取出SpecialTipConfig，如果不存在返回数组里的第一个
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public AmateurSpecialTipConf GetSpecialTipConfig(int id)
    {
        for (int i = 0, imax = mSpecialTipCacheArr.Count; i < imax; i++)
        {
            AmateurSpecialTipConf conf = mSpecialTipCacheArr[i];
            if (conf.ID == id)
            {
                return conf;
            }
        }
        // Fallback for an unknown id. It needs the tip table to hold at least one row.
        return mSpecialTipCacheArr[0];
    }

    /// <summary>
    /// 测试用的插入脚本的方法，index小于0表示末尾插入
    /// </summary>
    /// <param name="conf"></param>
    /// <param name="index"></param>
    public void TestInsertScript(AmateurScriptConf conf, int index)
    {
        // Edits the cached list in place, so later GetScriptList calls see the new script. The
        // main line must already have scripts, or list is null.
        List<AmateurScriptConf> list = GetScriptList(conf.wMainLineID);

        if (index < 0)
        {
            list.Add(conf);
        }
        else
        {
            list.Insert(index, conf);
        }
    }
}
