/*
 * A Unity component that drives Facebook SDK calls from UI buttons: init, login, logout, profile,
 * picture, friends, screenshot upload, link share and app invite. Most calls report through
 * HandleResult, which files the result as error, cancelled, success or empty and logs it. Every
 * Unity log message is mirrored on screen by cloning text_debug under Container. FBInit is
 * expected to run before the other FB calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

namespace Facebook.Unity
{
    public class LoginTest : MonoBehaviour
    {
        /// <summary>
        /// Parent transform that receives one cloned Text per log message.
        /// </summary>
        public Transform Container;
        /// <summary>
        /// Shows the login state; cleared in FBInit and set from FB.IsLoggedIn once init completes.
        /// </summary>
        public Toggle tog_isLogin;
        /// <summary>
        /// Template that is cloned for each log line; the template itself is never changed.
        /// </summary>
        public Text text_debug;
        
        public RawImage icon;
        /// <summary>
        /// Overwritten on every HandleResult call with that result's classification.
        /// </summary>
        private string LastResponse;
        protected Texture2D LastResponseTexture;

        /// <summary>
        /// Read by ShareLink and InviteApp. Each text goes through new Uri, which throws on empty
        /// or malformed input.
        /// </summary>
        public InputField shareLink;
        public InputField shareTitle;
        public InputField shareDescription;
        public InputField shareImage;
        public InputField appLink;

        public void FBInit()
        {
            // Reset first so the toggle shows logged out until OnInitComplete reports the real
            // state.
            tog_isLogin.isOn = false;
            FB.Init(OnInitComplete, OnHideUnity);
        }

        void Awake()
        {
            // Paired with the removal in OnDestroy, so a destroyed component stops receiving log
            // events.
            Application.logMessageReceived += OnLog;
        }
        void OnDestroy()
        {
            Application.logMessageReceived -= OnLog;
        }
        public void Login()
        {
            List<string> perms = new List<string>() { "public_profile","email", "user_friends", "user_birthday" };
            FB.LogInWithReadPermissions(perms, HandleResult);
        }
        public void Logout()
        {
            FB.LogOut();
        }
        public void OnLog(string condition, string stackTrace, LogType type)
        {
            // Every message adds a new Text object, so the list keeps growing; stackTrace and type
            // are ignored.
            var obj = UnityEngine.Object.Instantiate<Text>(text_debug);
            obj.text = condition;
            // Passing false keeps the clone's local layout instead of its world position.
            obj.transform.SetParent(Container, false);
        }
        private void OnInitComplete()
        {

            var log = string.Format("OnInitCompleteCalled IsLoggedIn='{0}' IsInitialized='{1}'",
                    FB.IsLoggedIn, FB.IsInitialized);

            Debug.Log(log);

            tog_isLogin.isOn = FB.IsLoggedIn;
        }

        private void OnHideUnity(bool isGameShown)
        {

            Debug.Log(string.Format("Success Response: OnHideUnity Called {0}", isGameShown));
            Debug.Log("Is game shown: " + isGameShown);
        }


        public void GetIcon()
        {
            FB.API("/me/picture", HttpMethod.GET, ProfilePhotoCallback);
        }
        private void ProfilePhotoCallback(IGraphResult result)
        {
            // A null result logs and returns without reaching HandleResult; the texture is applied
            // only when there is no error and a texture is present.
            if (result == null)
            {
                Debug.Log("获取头像照片失败");
                return;
            }
            if (string.IsNullOrEmpty(result.Error) && result.Texture != null)
            {
                LastResponseTexture = result.Texture;
                icon.texture = LastResponseTexture;
            }
            HandleResult(result);
        }

        protected void HandleResult(IResult result)
        {
            if (result == null)
            {
                LastResponse = "Null Response\n";
                Debug.Log(LastResponse);
                return;
            }
            // The error check runs first, so a cancelled result that also carries an error is
            // reported as an error.
            if (!string.IsNullOrEmpty(result.Error))
            {
                LastResponse = "Error Response:\n" + result.Error;
            }
            else if (result.Cancelled)
            {
                LastResponse = "Cancelled Response:\n" + result.RawResult;
            }
            else if (!string.IsNullOrEmpty(result.RawResult))
            {
                LastResponse = "Success Response:\n" + result.RawResult;
            }
            else
            {
                LastResponse = "Empty Response\n";
            }
            Debug.Log(LastResponse);
        }
        public void ScreenShotUpload()
        {
            StartCoroutine(TakeScreenshot());
        }

        IEnumerator TakeScreenshot()
        {
            // ReadPixels copies the current render target, so waiting for the end of the frame
            // captures the fully rendered screen.
            yield return new WaitForEndOfFrame();

            var width = Screen.width;
            var height = Screen.height;
            var tex = new Texture2D(width, height, TextureFormat.RGB24, false);
            // Read screen contents into the texture
            tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
            tex.Apply();
            byte[] screenshot = tex.EncodeToPNG();

            var wwwForm = new WWWForm();
            // Sends the PNG bytes under the field name image, with a message field prefixed by the
            // current time.
            wwwForm.AddBinaryData("image", screenshot, "InteractiveConsole.png");
            wwwForm.AddField("message", DateTime.Now+ "Test Upload Picture Function?");

            FB.API("me/photos", HttpMethod.POST, HandleResult, wwwForm);
        }
        public void GetMe()
        {
            FB.API("/me", HttpMethod.GET, HandleResult);
        }
        public void GetFriends()
        {
            FB.API("/me/friends", HttpMethod.GET, OnGetFriends);
        }
        protected void OnGetFriends(IGraphResult result)
        {
            // Logs the result object only; the friend list is not parsed.
            Debug.Log(result);
        }
        public void ShareLink()
        {
            FB.ShareLink(new Uri(shareLink.text), shareTitle.text, shareDescription.text, new Uri(shareImage.text), HandleResult);
        }
        public void InviteApp()
        {
            // Pairs the typed app link with a fixed preview image address.
            FB.Mobile.AppInvite(new Uri(appLink.text), new Uri("http://i.imgur.com/zkYlB.jpg"), HandleResult);
        }
    }
}
