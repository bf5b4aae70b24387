/*
 * Drives the Facebook Unity SDK: it initializes, logs in with read permissions, and fetches the
 * user's picture, the user's name and friends' pictures through Graph API calls. Results are
 * cached in private fields and handed out through the public callback delegates, so callers assign
 * those delegates before requesting. Once a session exists, OnLoginExec requests picture and name
 * and reports the user id and token. Init and LogOut both empty the caches so that later requests
 * fetch again.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Facebook.Unity;

public class FaceBookManager {
    public UIDelegate.Dele<string> OnGetNameCallback;
    public UIDelegate.Dele<Texture> OnGetMeIconCallback;
    public UIDelegate.Dele<string,string> OnLoginCallback;
    public UIDelegate.Dele<ulong,Texture> OnGetFriendIconCallback;
    private  Texture2D _currentTexture;
    private Dictionary<ulong, Texture> _dicFriendIcon = new Dictionary<ulong, Texture>();
    private   string _currentName = string.Empty;
    /// <summary>
    /// Created on the first read of Instace; every later read returns the same object.
    /// </summary>
    private static FaceBookManager _instace = null;
    public static FaceBookManager Instace
    {
        get {
            if (_instace == null)
            {
                _instace = new FaceBookManager();
            }
            return FaceBookManager._instace;
        }
    }
    public bool IsLoginIn
    {
        get {
            return FB.IsLoggedIn;
        }
    }
    /// <summary>
    /// Caches are cleared first so a re-init never hands out an earlier user's picture or name;
    /// FB.Init runs only if the SDK is not yet initialized, so a repeated call only clears the
    /// caches.
    /// </summary>
    public void Init()
    {
        ClearTexture();
        if (FB.IsInitialized==false) {
			FB.Init(OnInitEnd, OnHideUnity, null);
		}
    }
    /// <summary>
    /// When the SDK reports an existing session, the post-login steps run without prompting;
    /// otherwise nothing more happens until Login is called.
    /// </summary>
    private void OnInitEnd()
    {
        string logMessage = string.Format(
           "OnInitCompleteCalled IsLoggedIn='{0}' IsInitialized='{1}'",
           FB.IsLoggedIn,
           FB.IsInitialized);
        Debug.Log(logMessage);
        if (FB.IsLoggedIn)
        {
            OnLoginExec();
        }
    }

    /// <summary>
    /// Reached only after FB reports a logged-in session or a successful login reply, which is when
    /// AccessToken.CurrentAccessToken is read for the user id and token string. Picture and name
    /// are each answered from cache or fetched asynchronously.
    /// </summary>
    private void OnLoginExec()
    {
        RequestMeIcon();
        RequestMeName();
        if (OnLoginCallback != null)
        {
            OnLoginCallback(AccessToken.CurrentAccessToken.UserId ,AccessToken.CurrentAccessToken.TokenString);
        }
    }
    /// <summary>
    /// If the SDK is not yet initialized, it initializes with OnInitComplete, which goes on to the
    /// login prompt, so a single Login call covers both steps.
    /// </summary>
    public void Login()
    {
        if (FB.IsInitialized)
        {
            List<string> permissions = new List<string>();
            permissions.Add("public_profile");
            permissions.Add("email");
            permissions.Add("user_friends");
            FB.LogInWithReadPermissions(permissions, OnReadResultLogin);
        }
        else {
            FB.Init(OnInitComplete, OnHideUnity, null);
        }
    }

    /// <summary>
    /// Clearing the caches means the next signed-in user's picture and name are fetched fresh
    /// instead of being served from memory.
    /// </summary>
    public void LogOut()
    {
        ClearTexture();
        FB.LogOut();

    }
    private void ClearTexture()
    {
        _currentTexture = null;
        _dicFriendIcon.Clear();
        _currentName = string.Empty;
    }

    /// <summary>
    /// Unlike OnInitEnd, this falls through to the permission prompt when no session exists yet.
    /// </summary>
    private void OnInitComplete()
    {
        string logMessage = string.Format(
            "OnInitCompleteCalled IsLoggedIn='{0}' IsInitialized='{1}'",
            FB.IsLoggedIn,
            FB.IsInitialized);
        Debug.Log(logMessage);
        if (FB.IsLoggedIn)
        {
            OnLoginExec();
        }
        else {
            List<string> permissions = new List<string>();
            permissions.Add("public_profile");
            permissions.Add("email");
            permissions.Add("user_friends");
            FB.LogInWithReadPermissions(permissions, this.OnReadResultLogin);
        }

    }
    /// <summary>
    /// The checks run in order: null, error, cancelled, then non-empty raw text. A reply carrying
    /// an error is logged as an error even if it is also cancelled, and only the last case starts
    /// OnLoginExec.
    /// </summary>
    void OnReadResultLogin(IResult result)
    {
        string result_info = "";
        if (result == null)
        {
            result_info = "Null Response" + "\n";
            Debug.Log(result_info);
            return;
        }
        if (!String.IsNullOrEmpty(result.Error))
        {
            result_info = "Error Response:\n" + result.Error;
        }
        else if (result.Cancelled)
        {
            result_info = "Cancelled Response:\n" + result.RawResult;
        }
        else if (!String.IsNullOrEmpty(result.RawResult))
        {
            result_info = "Success Response:\n" + result.RawResult;
            OnLoginExec();
        }
        else
        {
            result_info = "Empty Response\n";
        }
        Debug.Log(result_info);
    }
	private void OnHideUnity(bool isGameShown)
	{
		Debug.Log(string.Format("Success Response: OnHideUnity Called {0}",isGameShown));

		Debug.Log("Is game shown: " +  isGameShown);
	}

	/// <summary>
	/// Uses the same order of checks as OnReadResultLogin but only logs and triggers nothing.
	/// </summary>
	void HandleResult(IResult result)
	{
		string result_info = "";
		if (result == null)
		{
			result_info = "Null Response" + "\n";
			Debug.Log(result_info);
			return;
		}
		if (!String.IsNullOrEmpty(result.Error))
		{
            result_info = "Error Response:\n" + result.Error;
		}
        else if (result.Cancelled)
        {
            result_info = "Cancelled Response:\n" + result.RawResult;
        }
		else if (!String.IsNullOrEmpty(result.RawResult))
		{
			result_info = "Success Response:\n" + result.RawResult;
		}
		else
		{
			result_info = "Empty Response\n";
		}
		Debug.Log(result_info);
	}
	/// <summary>
	/// A cached texture is returned synchronously through the callback; otherwise the callback
	/// fires later from OnPhotoCallback. Two calls made before the reply arrives each send a
	/// request.
	/// </summary>
	public void RequestMeIcon()
    {
        if (_currentTexture == null)
        {
            FB.API("/me/picture", HttpMethod.GET, OnPhotoCallback);
        }else
        {
            if (OnGetMeIconCallback != null)
            {
                OnGetMeIconCallback(_currentTexture);
            }
        }
	}
    /// <summary>
    /// The texture is cached and passed on only when there is no error and a texture is present;
    /// every other non-null reply is just logged by HandleResult.
    /// </summary>
    void OnPhotoCallback(IGraphResult result)
	{
        if (result == null)
        {
            Debug.LogError("获取头像照片失败");
            return;
        }
        else if ((String.IsNullOrEmpty(result.Error)) && (result.Texture != null))
        {
            Debug.LogError("头像");
            _currentTexture = result.Texture;
            if (OnGetMeIconCallback != null)
            {
                OnGetMeIconCallback(_currentTexture);
            }

        }
        HandleResult(result);
    }

    /// <summary>
    /// An empty name counts as not cached, so an empty reply leads to a new request on the next
    /// call.
    /// </summary>
    public void RequestMeName()
    {
        if (string.IsNullOrEmpty(_currentName))
        {
            FB.API("/me/name", HttpMethod.GET, this.OnRequestCallback);
        }
        else if (OnGetNameCallback != null)
        {
            OnGetNameCallback(_currentName);
        }
    }
    void OnRequestCallback(IGraphResult result)
    {
        Debug.LogError("名字");
        if (result == null)
        {
            Debug.LogError("获取名字失败");
            return;
        }
        else if ((String.IsNullOrEmpty(result.Error)) )
        {
            // The whole raw response text is stored as the name, without being parsed.
            _currentName = result.RawResult;
            for (int i = 0; i < result.ResultList.Count; i++)
            {
                Debug.LogError(result.ResultList[i].ToString());
            }
            if (OnGetNameCallback != null)
            {
                OnGetNameCallback(_currentName);
            }

        }
        HandleResult(result);
    }

    /// <summary>
    /// On a cache miss the path, for example "/1234/picture", is captured by the lambda so that
    /// OnGetFriendIcon can recover the id from it.
    /// </summary>
    public void RequestFriendIcon(ulong  friendId)
    {
        Texture texture=null;
        if (_dicFriendIcon.TryGetValue(friendId, out texture))
        {
            if(OnGetFriendIconCallback!=null)
                OnGetFriendIconCallback(friendId, texture);
            return;
        }

        string query = string.Format("/{0}/picture",friendId);
        FB.API(query, HttpMethod.GET, delegate(IGraphResult result) { OnGetFriendIcon(query, result); });
    }
    void OnGetFriendIcon(string query, IGraphResult result)
    {
        if (result == null)
        {
            Debug.Log("获取好友头像照片失败");
            return;
        }
        else if ((String.IsNullOrEmpty(result.Error)) && (result.Texture != null))
        {
            ulong friendId = 0;
            // The friend's id is read back from the request path, as the picture reply does not carry it.
            if (GetFriendId(query, out friendId))
            {
                // The indexer overwrites any earlier entry, so two replies for the same friend do
                // not throw.
                _dicFriendIcon[friendId] = result.Texture;
                if (OnGetFriendIconCallback != null)
                {
                    OnGetFriendIconCallback(friendId, result.Texture);
                }
            }
        }
        HandleResult(result);
    }

    /// <summary>
    /// Splitting "/1234/picture" on '/' gives "", "1234" and "picture", so the id is element 1. A
    /// path without a numeric second segment returns false with id 0.
    /// </summary>
    private bool GetFriendId(string rawResult,out ulong id)
    {
        string[] array=rawResult.Split('/');
        id =0;
        if (array.Length >= 2 && ulong.TryParse(array[1],out id)==true)
        {
            return true;
        }
        return false;
    }




}
