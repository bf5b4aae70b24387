/*
 * Unity component that stores itself as a static instance in Awake and holds public scene
 * references: the cameras, the UI root, the avatar and the main background. Awake also gets the
 * blur effect from UICamera and shows the background.
 */
using UnityEngine;

public class GlobalGameObject : MonoBehaviour
{
	private static GlobalGameObject _instance;
	public static GlobalGameObject Instance
	{
		get
		{
			return _instance;
		}
	}

	public Camera SceneCamera;
	public Camera UICamera;
    public GameObject NGUIRoot;
    public Transform UIEnityNameRoot;
    public GameObject Avatar;
    public UITexture MainBG;
    public UICameraEffect_Blur CameraBlurController;

	void Awake()
	{
		_instance = this;
		CameraBlurController = UICamera.GetComponent<UICameraEffect_Blur>();

        SetMainBGActive(true);
	}

	void End()
	{
		_instance = null;
	}

    public void SetMainBGActive(bool active)
    {
        MainBG.gameObject.SetActive(active);
    }
}
