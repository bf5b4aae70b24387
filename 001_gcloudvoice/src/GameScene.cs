/*
 * Loads a level's scene prefab, navigation map and shelter objects together and builds the scene
 * once all three requests in the list have completed. The scene prefab is instantiated under a
 * root object made in the constructor, marked static, given layers and static-batched before the
 * caller's callback runs. The nav map and shelter objects are never instantiated here; callers
 * read the loaded assets through NavMapObject and ShelterObject. Destroy ends any pending requests
 * and tears down both the instance and the root.
 */
using UnityEngine;

public class GameScene : ViDeletableInterface
{
	private GameScene.LoadedCallback _loadedCallback;

	protected GameObject _resObj;

	protected GameObject _root;
	protected ResourceRequestList _loaderList = new ResourceRequestList();
	protected ResourceRequest<GameObject> _sceneLoader = new ResourceRequest<GameObject>();
	protected ResourceRequest<GameObject> _navMapLoader = new ResourceRequest<GameObject>();
	protected ResourceRequest<GameObject> _shelterLoader = new ResourceRequest<GameObject>();

	public GameObject ResObj
	{
		get
		{
			return this._resObj;
		}
	}

	public GameObject NavMapObject
	{
		get
		{
			return this._navMapLoader.TObject;
		}
	}

	public GameObject ShelterObject
	{
		get
		{
			return this._shelterLoader.TObject;
		}
	}

	public GameObject Root
	{
		get
		{
			return this._root;
		}
	}

	public GameScene()
	{
		this._root = new GameObject("Scene");
	}

	/// <summary>
	/// Only stops the requests and empties the list; instantiated objects stay alive, which is why
	/// Destroy calls this and then destroys them itself.
	/// </summary>
	public void Clear()
	{
		this._sceneLoader.End();
		this._navMapLoader.End();
		this._shelterLoader.End();
		this._loaderList.Clear();
	}

	public virtual void Destroy()
	{
		this.Clear();

		UnityAssisstant.Destroy(ref this._resObj);
		UnityAssisstant.Destroy(ref this._root);
		// LightmapSettings is global Unity state rather than per-scene, so destroying a GameScene
		// also drops the light probes and lightmaps for everything else rendered afterwards.
		LightmapSettings.lightProbes = null;
		LightmapSettings.lightmaps = null;
	}

	public void Load(string scenePath, string sceneFile, string navmapPath, string navmapFile, string shelterPath, string shelterFile, GameScene.LoadedCallback callback)
	{
		// Ending the three requests and the list first means a second Load abandons whatever an
		// earlier Load was still fetching, and only the new set reports completion.
		this._sceneLoader.End();
		this._navMapLoader.End();
		this._shelterLoader.End();
		this._loaderList.End(ResourceRequestList.ClearType.IMMEDIATE);
		this._loaderList.Clear();
		this._loaderList.CompleteCallback = new ResourceRequestList.DeleComplete(this.OnLoaded);
		// The scene prefab is the only resource cloned in OnLoaded; the other two are used as
		// loaded.
		this._sceneLoader.Start(scenePath, sceneFile, true, null, UnityAssisstant.GROUP_RES);
		this._navMapLoader.Start(navmapPath, navmapFile, true, null, UnityAssisstant.GROUP_PRO);
		this._shelterLoader.Start(shelterPath, shelterFile, true, null, UnityAssisstant.GROUP_PRO);
		this._loaderList.Attach(this._sceneLoader);
		this._loaderList.Attach(this._navMapLoader);
		this._loaderList.Attach(this._shelterLoader);
		this._loadedCallback = callback;
	}

	private void OnLoaded()
	{
		// Replacing the old instance keeps exactly one scene copy under the root when Load is
		// called again.
		if (this._resObj != null)
		{
			UnityAssisstant.Destroy(ref this._resObj);
		}

		this._resObj = UnityAssisstant.InstantiateAsChild(this._sceneLoader.TObject, this._root.transform);

		// Static flags and layers are set before StaticBatchingUtility.Combine, after which the
		// combined meshes must not move.
		UnityAssisstant.SetStaticRecursively(this._resObj, true);

		this.InitLayer();

		StaticBatchingUtility.Combine(_resObj);
    
		if (this._loadedCallback != null)
		{
			this._loadedCallback();
		}
	}

	private void InitLayer()
	{
		// Objects under Static/Scene and Dynamic/lod get the Scene layer and those under
		// Static/Ground get the Ground layer; a missing path is skipped.
		int layer = LayerMask.NameToLayer("Scene");
		int layer2 = LayerMask.NameToLayer("Ground");
		Transform transform = this._resObj.transform.Find("Static/Scene");
		if (transform != null)
		{
			UnityAssisstant.SetLayerRecursively(transform.gameObject, layer);
		}
		Transform transform2 = this._resObj.transform.Find("Static/Ground");
		if (transform2 != null)
		{
			UnityAssisstant.SetLayerRecursively(transform2.gameObject, layer2);
		}
		Transform transform3 = this._resObj.transform.Find("Dynamic/lod");
		if (transform3 != null)
		{
			UnityAssisstant.SetLayerRecursively(transform3.gameObject, layer);
		}
	}

	public void Update(float deltaTime)
	{
	}

	/// <summary>
	/// Takes no arguments; it is invoked from OnLoaded after the scene is built.
	/// </summary>
	public delegate void LoadedCallback();
}
