// Stands in for the Facebook Unity SDK (a sign-in service): it initialises, and no user is signed in unless a test sets one.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod
    {
        GET,
        POST,
    }

    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
        bool Cancelled { get; }
    }

    public interface IGraphResult : IResult
    {
        IList<object> ResultList { get; }
        Texture2D Texture { get; }
    }

    class Result : IGraphResult
    {
        public string Error { get; set; }
        public string RawResult { get; set; } = string.Empty;
        public bool Cancelled { get; set; }
        public IList<object> ResultList { get; } = new List<object>();
        public Texture2D Texture { get; set; }
    }

    /// <summary>The signed-in user's session: CurrentAccessToken is null while nobody is signed in.</summary>
    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; internal set; }
        public string UserId { get; internal set; }
        public string TokenString { get; internal set; }
    }

    /// <summary>
    /// Callbacks are answered at once. Logging in succeeds only for the user a test set, and is
    /// cancelled otherwise. The Graph API serves the signed-in user's "me/name" and "me/picture"
    /// (a blank placeholder); sharing and invites post nothing and answer cancelled.
    /// </summary>
    public static class FB
    {
        static string s_testUser;

        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get; private set; }

        /// <summary>For tests only: the named user (null: nobody) is signed in, and signs in again after LogOut.</summary>
        public static void SetTestUser(string name)
        {
            s_testUser = name;
            SetLoggedIn(name != null);
        }

        static void SetLoggedIn(bool value)
        {
            IsLoggedIn = value;
            AccessToken.CurrentAccessToken = value ? new AccessToken { UserId = s_testUser, TokenString = Guid.NewGuid().ToString("N") } : null;
        }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            IsInitialized = true;
            if (onInitComplete != null) onInitComplete();
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<IResult> callback)
        {
            SetLoggedIn(s_testUser != null);
            var result = IsLoggedIn
                ? new Result { RawResult = "{\"permissions\":\"" + string.Join(",", permissions) + "\"}" }
                : new Result { Cancelled = true, RawResult = "{\"cancelled\":true}" };
            if (callback != null) callback(result);
        }

        public static void LogOut()
        {
            SetLoggedIn(false);
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, WWWForm formData = null)
        {
            var result = new Result();
            string path = query.Trim('/');
            if (!IsLoggedIn) result.Error = "No user is logged in";
            else if (method == HttpMethod.GET && path == "me/name") result.RawResult = s_testUser;
            else if (method == HttpMethod.GET && path == "me/picture") result.Texture = new Texture2D(50, 50);
            else result.Error = "Unsupported request: " + method + " " + query;
            if (callback != null) callback(result);
        }

        public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IResult> callback)
        {
            if (callback != null) callback(new Result { Cancelled = true });
        }

        public static class Mobile
        {
            public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl, FacebookDelegate<IResult> callback)
            {
                if (callback != null) callback(new Result { Cancelled = true });
            }
        }
    }
}
