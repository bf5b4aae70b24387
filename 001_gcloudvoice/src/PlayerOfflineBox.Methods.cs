using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Assertions;

/// <summary>
/// The method list is empty, so a first added entry would take number 0.
/// </summary>
public enum PlayerOfflineBoxCenterMethod
{
        INF = 0,
        SUP = INF,
        // user space not define method
}

public enum PlayerOfflineBoxClientMethod
{
        INF = 0,
        SUP = INF,
        // user space not define method
};
