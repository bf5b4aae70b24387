/*
 * Plain data records for UI task rows, for sign or chat markers tied to an entity and for kill
 * entries with icons and friend flags on both sides.
 */
using System;
using UnityEngine;

public enum UITaskState
{
    UnFinished,
    Finished,
    GetReward
}

public struct UITaskStruct
{
    public int TaskID;
    public UITaskState State;
    public string Title;
    public string Des;
    /// <summary>
    /// Progress counts against AllProgress, which holds the total.
    /// </summary>
    public int Progress;
    public int AllProgress;
}

public struct UISignDataStruct
{
    public int EntityID;
    public int SignIdx;
    public SignChatEnum SignType;
    public string SpriteName;
    public string DesValue;
}

public struct UIKillDataStruct
{
    public bool IsLeftFriend;
    public string LeftIcon;
    public bool IsRightFriend;
    public string RightIcon;
}

public enum SignChatEnum
{
    Sign,
    Chat
}
