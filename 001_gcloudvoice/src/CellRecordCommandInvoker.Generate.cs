/*
 * Registers the CellRecord Exec entry point for text commands but adds no named command functions
 * of its own.
 */
using System.Collections.Generic;
using UnityEngine;
using Vi.Serialize;
using Vi.Utility;
using Vi.Core;

public class CellRecordCommandInvoker : ViEntityCommandInvoker<CellRecord>
{
    public CellRecordCommandInvoker()
    {
    }
    public static void Start()
    {
        ViEntityCommandInvoker.Register(Exec);

    }

    public static bool Exec(CellRecord entity, string name, List<string> paramList)
    {
        return ViEntityCommandInvoker<CellRecord>.Exec(entity, name, paramList);
    }

    /// <summary>
    /// Returns false for a non-CellRecord entity; otherwise it forwards to the typed overload.
    /// </summary>
    public static bool Exec(ViEntity entity, string name, List<string> paramList)
    {
        CellRecord _entity = entity as CellRecord;
        if (null == _entity)
        {
            return false;
        }
        return Exec(_entity, name, paramList);
    }

}
