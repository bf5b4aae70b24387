/*
 * Static holder for the current Guild, plus create and exit event lists that other code subscribes
 * to through EventCreate and EventExit. Start stores the entity and, only when it is non-null,
 * fires the create event. End clears the reference and fires the exit event.
 */
using UnityEngine;

public class GuildInstance
{
    private static Guild _instance;

    private static ViEventList _CreateEvent = new ViEventList();
    private static ViEventList _ExitEvent = new ViEventList();


    public static ViEventList EventCreate { get { return _CreateEvent; } }
    public static ViEventList EventExit { get { return _ExitEvent; } }

    public static Guild Instance { get { return _instance; } }

    //----------------------------------------------
    public static void Start(Guild entity)
    {
        _instance = entity;

        if(_instance != null)
        {
            _CreateEvent.Invoke();
            _ExecWhenCreate();
        }
    }

    public static void End()
    {
        // The reference is cleared before the exit event fires, so exit listeners already see
        // Instance as null.
        _instance = null;

        if (_instance == null)
        {
            _ExitEvent.Invoke();
            _ExecWhenDestroy();
        }
    }

    //------------------------------------------------
    private static void _ExecWhenCreate()
    {
       
    }

    private static void _ExecWhenDestroy()
    {
       
    }
}
