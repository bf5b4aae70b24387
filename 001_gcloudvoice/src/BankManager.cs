/*
 * Keeps one BankHandle per bank name in a static dictionary and routes loads, unloads and clip
 * lookups through it. UnloadBank drops a reference, or forces the count down, and removes the
 * entry once nothing holds it. GetClip finds a clip by bank name and index and reports why a
 * lookup failed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 音效银行管理
/// </summary>
public static class BankManager
{
    private static Dictionary<string, BankHandle> m_CommonBankHandles = new Dictionary<string, BankHandle>();

    /// <summary>
    /// Each call adds a reference to the name's handle; onLoad runs at once if its bank is loaded,
    /// else when the load ends.
    /// </summary>
    public static BankHandle LoadBank(string name, Action onLoad = null)
    {
        BankHandle bankHandle;
        if (!m_CommonBankHandles.TryGetValue(name, out bankHandle))
        {
            bankHandle = new BankHandle(name);
            m_CommonBankHandles.Add(name, bankHandle);
        }
        // A handle still loading queues onLoad on its event, so the load callback runs it later; a
        // null onLoad adds nothing.
        if (!bankHandle.IsLoaded)
        {
            bankHandle.OnLoadBank += onLoad;
        }
        else if (onLoad != null)
        {
            onLoad();
        }
        // The handle starts its asset request only for its first reference; every other call only
        // adds a count.
        bankHandle.LoadBank();
        return bankHandle;

    }
    public static void UnloadBank(string name, bool forceUnload = false)
    {
        BankHandle bankHandle = null;
        if (m_CommonBankHandles.TryGetValue(name, out bankHandle))
        {
            if (bankHandle == null)
            {
                Debug.LogError(bankHandle.BankName + "为NULL");
                return;
            }

            if (forceUnload)
            {
                bankHandle.ForceUnload();
                m_CommonBankHandles.Remove(name);
            }
            else
            {
                bankHandle.DecRef();
                // The entry is removed at zero, so the next LoadBank for this name creates a fresh
                // handle and a new request.
                if (bankHandle.RefCount == 0)
                {
                    m_CommonBankHandles.Remove(name);
                }
            }
        }
        // Runs a full garbage collection on every call, even for names not in the dictionary.
        GC.Collect();
    }
    public static BankHandle GetBank(string bankName)
    {
        BankHandle handle;
        if (m_CommonBankHandles.TryGetValue(bankName, out handle))
        {
            return handle;
        }
        return null;
    }

    /// <summary>
    /// Returns the mixer type even on failure; it stays UI unless the bank entry exists and is
    /// non-null.
    /// </summary>
    public static MixerType GetClip(string bankName, int Index, out AudioClip retClip, bool showError = false)
    {
        MixerType mixer;
        GetClipResult result = GetClip(bankName, Index, out retClip, out mixer);

        if (result == GetClipResult.Success)
        {
            return mixer;
        }
        if (showError)
        {
            Debug.LogError("获取" + bankName + "失败啊:" + result);
        }

        return mixer;
    }

    public static GetClipResult GetClip(string bankName, int ClipID, out AudioClip retClip, out MixerType m)
    {
        // These defaults are what callers receive on every failure path.
        m = MixerType.UI;
        retClip = null;
        BankHandle handle;
        if (m_CommonBankHandles.TryGetValue(bankName, out handle))
        {
            if (handle == null)
            {
                return GetClipResult.BankIsNull;
            }

            // The mixer type is set before the clip checks, so a bank with no clips yet still
            // reports its own mixer.
            m = handle.MixerType;
            if (handle.AudioClips == null)
            {
                return GetClipResult.ClipListIsNull;
            }

            // With 3 clips, ids 0 to 2 pass; 3 or -1 return ClipNotExist.
            if (ClipID < 0 || ClipID >= handle.AudioClips.Length)
            {
                return GetClipResult.ClipNotExist;
            }

            retClip = handle.AudioClips[ClipID];
            if (retClip == null)
            {
                return GetClipResult.ClipIsNull;
            }

            return GetClipResult.Success;
        }
        // Also returned for names that were never loaded or were already unloaded.
        return GetClipResult.BankNotLoad;

    }
}
