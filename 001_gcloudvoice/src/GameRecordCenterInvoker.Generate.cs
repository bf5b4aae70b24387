/*
 * Declares an invoker type that has only an empty default constructor.
 */
using UnityEngine;
using Vi.Serialize;
using Vi.Utility;
using Vi.Core;

public class GameRecordCenterInvoker
{
    public GameRecordCenterInvoker()
    {
    }
}
