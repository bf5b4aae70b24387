/*
 * Hosts the resource updater used before the game starts. Start adds an AndroidResourceUpdate
 * component to the global game object and hands it UpdateCompletedCallback, and End destroys that
 * component.
 */
using System;
using UnityEngine;

public class GameUpdator
{
    private static GameUpdator _instance = new GameUpdator();
    public static GameUpdator Instance
    {
        get { return _instance; }
    }

    public ResourceUpdate Updator;
    public Action UpdateCompletedCallback;

    public void Start()
    {
        Updator = GlobalGameObject.Instance.gameObject.AddComponent<AndroidResourceUpdate>();

        // The callback is read here, so handlers added after Start are not passed on.
        Updator.StartUpdate(UpdateCompletedCallback);
    }

    public void End()
    {
        UnityEngine.Object.Destroy(Updator); 
    }

    public void Update(float deltaTime)
    {
    }

    public void LateUpdate(float deltaTime)
    {
    }
}
