/*
 * Handler registered under "navdel" whose Exec takes no action.
 */
using UnityEngine;

public class NavigatorDelBlockHandle : CommandHandle
{
    public void Exec( string[] paramList)
    {
    }
}
