/*
 * Lazily created singleton that shows a hero-selection scene with one avatar model in it. Load
 * opens a load tip and loads the scene once; later calls only show the existing root again. OnLoad
 * instantiates the scene, finds its point anchor and camera, runs any avatar load that was waiting
 * for the scene, and closes the tip. LoadAvatarByHeroID starts an avatar load immediately or
 * defers it until the scene is ready, and _OnAvatarLoaded places the model on the anchor, starts
 * its idle animation and points it at the camera.
 */
using UnityEngine;


public class GameScene_SelectHero
{
	/// <summary>
	/// Holds at most one deferred avatar load; a second request made before the scene loads
	/// replaces the first.
	/// </summary>
	UIDelegate.Dele _loadAvatarCallback;

	/// <summary>
	/// Set only in OnLoad and cleared in Destroy; it decides whether Load fetches the scene and
	/// whether avatar loads must wait.
	/// </summary>
	bool _isSceneLoad = false;
	/// <summary>
	/// Lets the tip be closed at most once, whether by OnLoad, Hide or Destroy.
	/// </summary>
	bool _loadTipOpen = false;
	GameObject _resObj = null;
	Transform _resPointRoot = null;
	GameObject _avatarRes = null;
	Camera _sceneCamera = null;
	GameObject _root = new GameObject( "Scene" );

    ResourceRequest< GameObject > _avatarLoader = new ResourceRequest<GameObject>();
    ResourceRequest< GameObject > _sceneLoader = new ResourceRequest<GameObject>();

    static GameScene_SelectHero _instance = null;

	public static GameScene_SelectHero Instance
	{
		get
		{
			if( _instance == null )
			{
				_instance = new GameScene_SelectHero();
			}

			return _instance;
		}
	}

	public void Load()
	{
        // Every Load discards the previous avatar, so the caller must request one again with
        // LoadAvatarByHeroID.
        UnityAssisstant.Destroy( ref _avatarRes );

		if( _isSceneLoad == false )
		{
			if( _root == null )
			{
				_root = new GameObject( "Scene" );
			}
			
			PathFileStruct path = new PathFileStruct( "resources/all_scene/exported", "cj_xuanren" );

            ViewControllerManager.ViewGlobalManager.OpenLoadTip();
			_loadTipOpen = true;
			_sceneLoader.End();
			_sceneLoader.Start( path.Path, path.File, false, OnLoad, UnityAssisstant.GROUP_RES );
		}
		else
		{
            // Scene already built: hide the main background and re-show the root instead of
            // reloading.
            GlobalGameObject.Instance.SetMainBGActive(false);
			UIHelp.UpdateObjectVisible( _root, true );
		}
	}

	public void Hide()
	{
		UIHelp.UpdateObjectVisible( _root, false );
        GlobalGameObject.Instance.SetMainBGActive(true);
		// Ending the scene request here leaves _isSceneLoad false, so an interrupted scene load
		// starts over on the next Load.
		_avatarLoader.End();
        _sceneLoader.End();
		CloseLoadTip();
	}

	// Closes the load tip that Load opened, if the scene's load has not closed it yet.
	void CloseLoadTip()
	{
		if( _loadTipOpen )
		{
			_loadTipOpen = false;
			ViewControllerManager.ViewGlobalManager.CloseLoadTip();
		}
	}

	void OnLoad(ResourceRequestInterface request)
	{
        GlobalGameObject.Instance.SetMainBGActive(false);
        // Ambient light intensity is global and stays at zero after this scene is hidden.
        RenderSettings.ambientIntensity = 0;
		_isSceneLoad = true;

		if( _resObj != null )
		{
			UnityAssisstant.Destroy( ref _resObj );
		}
		
		_resObj = UnityAssisstant.InstantiateAsChild( _sceneLoader.TObject, _root.transform );

		_resPointRoot = _resObj.transform.FindChild( "point" );
		_sceneCamera = _resObj.transform.FindChild("Scene_Camera").GetComponent<Camera>();

		this._sceneLoader.End();

        // The anchor and camera found above are needed by _OnAvatarLoaded, so the deferred load
        // runs only now and is cleared so it runs once.
        if (null != _loadAvatarCallback) {

            _loadAvatarCallback();
            _loadAvatarCallback = null;
        }

        _loadTipOpen = false;

        ViewControllerManager.ViewGlobalManager.CloseLoadTip(); 
	}

	public void LoadAvatarByHeroID( uint skinID  )
	{
		AvatarStruct avatarStruct = ViSealedDB<AvatarStruct>.Data(skinID);
		// Unknown IDs are ignored and no avatar is loaded.
		if (null == avatarStruct) {
			return;
		}

		PathFileStruct resFile = avatarStruct.ShowSkeleton;

		if (_isSceneLoad == false)
        {
            // The lambda captures its own copy of resFile, so the deferred load uses the skin
            // chosen at call time.
            _loadAvatarCallback = () =>
            {
                LoadHero(ref resFile);
            };
		}
		else
		{
            LoadHero(ref resFile);
		}
	}

    private void LoadHero(ref PathFileStruct resFile)
    {
        if (_avatarLoader != null)
        {
            // Ending the previous request keeps only the latest selection from being instantiated.
            _avatarLoader.End();
            _avatarLoader.Start(resFile.Path, resFile.File, true, _OnAvatarLoaded, UnityAssisstant.GROUP_RES);
        }
    }
	void _OnAvatarLoaded( ResourceRequestInterface request )
	{
		// Undoes rotation applied by RotateAvater so each new avatar starts at the anchor's
		// default facing.
		_resPointRoot.localRotation = Quaternion.identity;
		UnityAssisstant.Destroy( ref _avatarRes );
		_avatarRes = UnityAssisstant.InstantiateAsChild( _avatarLoader.TObject, _resPointRoot );		
		UnityAssisstant.SetLayerRecursively( _avatarRes, 10 );

		Animation clip = _avatarRes.GetComponentInChildren<Animation>();
		
		if( clip != null )
		{        
			// ShowIdle01 restarts the animation, and ShowIdle is then queued to cross-fade in once
			// it finishes; if only ShowIdle exists it is queued after whatever is already playing.
			if( clip.GetClip( "ShowIdle01" ) != null )
			{
				clip.Stop();
				clip.Play( "ShowIdle01", PlayMode.StopSameLayer );
			}
			
			if( clip.GetClip( "ShowIdle" ) != null )
			{
				clip.CrossFadeQueued( "ShowIdle" );
			}
		}

		LookAtTarget[] lookAt = _avatarRes.GetComponentsInChildren< LookAtTarget >();

		for( int i = 0; i < lookAt.Length; ++i )
		{
			lookAt[ i ].target = _sceneCamera.transform;
		}

		Animation animation = _sceneCamera.GetComponent< Animation >();

		// The camera clip restarts from the beginning on each avatar load.
		if( animation != null && animation.GetClip( "shexiangji_donghua" ) != null )
		{
			animation.Stop();
			animation.Play( "shexiangji_donghua" );
		}
		
		_avatarLoader.End();
	}

	public void RotateAvater( float angle )
	{
		if( _resPointRoot != null )
		{
			// Angles accumulate on the anchor's local Y axis until the next avatar load resets
			// them.
			_resPointRoot.Rotate( new Vector3( 0, angle, 0 ) );
		}
	}

	public void Destroy()
	{
		// Clearing the flag makes the next Load fetch the scene again.
		_isSceneLoad = false;
		_avatarRes = null;
		_sceneCamera = null;
		_avatarLoader.End();
		_sceneLoader.End();
		CloseLoadTip();

		UnityAssisstant.Destroy(ref _resObj);
		UnityAssisstant.Destroy(ref _root);
	}
}
