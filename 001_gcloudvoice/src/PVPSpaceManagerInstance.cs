/*
 * Static holder for the live PVPSpaceManager, with create and exit event lists. Start stores the
 * entity and fires the create event only for a non-null entity. End clears the reference first and
 * then fires the exit event, so exit listeners see Instance as null.
 */
using UnityEngine;

public class PVPSpaceManagerInstance
{
    private static PVPSpaceManager _instance;

    private static ViEventList _CreateEvent = new ViEventList();
    private static ViEventList _ExitEvent = new ViEventList();


    public static ViEventList EventCreate { get { return _CreateEvent; } }
    public static ViEventList EventExit { get { return _ExitEvent; } }

    public static PVPSpaceManager Instance { get { return _instance; } }

    //----------------------------------------------
    public static void Start(PVPSpaceManager entity)
    {
        _instance = entity;

        if (_instance != null)
        {
            _CreateEvent.Invoke();
        }
    }

    public static void End()
    {
        _instance = null;

        if (_instance == null)
        {
            _ExitEvent.Invoke();
        }
    }

    //------------------------------------------------
    private static void _ExecWhenCreate()
    {

    }
}
