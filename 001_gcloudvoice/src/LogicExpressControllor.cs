/*
 * Express controller used off the client, adding nothing to its base.
 */
using UnityEngine;

public class LogicExpressControllor : ExpressControllor
{
    public LogicExpressControllor():base() { }
};
