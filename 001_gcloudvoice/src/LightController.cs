/*
 * Keeps a process-wide list of named lights, drives them each frame and tears them all down
 * together. AddLight wraps a light in a LightNode and appends it. Update forwards the frame time
 * to every light in insertion order. GetLight looks lights up by name, and Clear destroys and
 * empties the whole list.
 */
using UnityEngine;

public class LightNode
{
    public string name;
    public ILiight light;

    /// <summary>
    /// Forwards to the light's own Destory, so the node must hold a light.
    /// </summary>
    public void Destroy()
    {
        light.Destory();
    }
}

class LightController
{
    public LightController() { }
    static public LightController Instance { get { return _instance; } }
    /// <summary>
    /// Created once, when the class is first used. Instance always returns this object.
    /// </summary>
    static LightController _instance = new LightController();
    System.Collections.Generic.List<LightNode> _lights = new System.Collections.Generic.List<LightNode>();

    public void Update(float deltaTime)
    {
        for (int i = 0; i < _lights.Count; i++ )
        {
            _lights[i].light.Update(deltaTime);
        }
    }
    
    /// <summary>
    /// Names are not checked for uniqueness, so a repeated name adds a second node.
    /// </summary>
    public void AddLight(string name,ILiight light)
    {
        LightNode node = new LightNode();
        node.name = name;
        node.light = light;
        _lights.Add(node);
    }

    /// <summary>
    /// A linear search that returns the earliest-added light with this name, or null when none
    /// matches.
    /// </summary>
    public ILiight GetLight(string name)
    {
        for (int i = 0; i < _lights.Count; i++)
        {
            if (_lights[i].name == name)
                return _lights[i].light;
        }
        return null;
    }
    /// <summary>
    /// Destroys every light and removes all nodes from the list.
    /// </summary>
    public void Clear()
    {
        for(int i=0;i<_lights.Count;i++)
        {
            _lights[i].Destroy();
        }
        _lights.Clear();
    }
}
