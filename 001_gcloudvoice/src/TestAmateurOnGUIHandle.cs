/*
 * Turns the NewbieOnGUITest component on the global game object on or off. A first parameter of 1
 * adds the component if it is missing or re-enables it. Any other number disables the component if
 * it exists.
 */
using System.Collections.Generic;
using UnityEngine;

public class TestAmateurOnGUIHandle : CommandHandle
{
    public static List<ViAreaInterface> AddedNavBlock = new List<ViAreaInterface>();
    public void Exec(string[] paramList)
    {
        // int.Parse throws on text that isn't a number, so the command needs a numeric first
        // parameter.
        float type = int.Parse(paramList[0]);

        NewbieOnGUITest command = GlobalGameObject.Instance.GetComponent<NewbieOnGUITest>();
        if ( type == 1)
        {
            if (command == null)
            {
                command = GlobalGameObject.Instance.gameObject.AddComponent<NewbieOnGUITest>();
            }
            else
            {
                command.enabled = true;
            }
        }
        else
        {
            if (command != null)
            {
                command.enabled = false;
            }
        }
    }
}
