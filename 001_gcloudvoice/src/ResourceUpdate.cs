/*
 * Runs a Unity game's startup update. It reads the version text bundled in Resources, fetches the
 * server's config.txt, and then does one of three things: downloads a new app, copies
 * StreamingAssets into persistent storage again, or hands off to a resource check. Start either
 * calls TryConnectServer or, in debug mode, shows a server picker. TryConnectServer loads version
 * info, registers download error handlers, and requests the config, whose text reaches
 * OnFinishGetLastestVersionInfo. Three string dictionaries (bundled, persistent and server) hold
 * the version keys, and the URL properties and comparisons read them. Subclasses supply the server
 * URLs and the CheckUpdateRes, DownloadApplication and DownloadPackage flows. Progress and results
 * go out through the public Action fields, and a new res-version is written only after an
 * incremental Package.zip or a full Assets.zip has been unpacked.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;
using U3D.Threading;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

public abstract class ResourceUpdate : MonoBehaviour 
{
	/// <summary>
	/// These keys are looked up in the bundled version text after DictionaryUtil has parsed it;
	/// app-version and build must be present or InitVersionInfo throws KeyNotFoundException.
	/// </summary>
	public const string KEY_INNER_APP_VERSION = "app-version";//packgae 内部App版本参数

	public const string KEY_INNER_RES_VERSION = "res-version";//packgae 内部资源版本参数
	public const string KEY_INNER_BUILD = "build";//Package内部包的标号参数
    public const string KEY_APP_TYPE = "app-type";//packgae 包类型
	/// <summary>
	/// The persistent keys use the same strings as the bundled ones, so the bundled version text
	/// that SeperateCopy writes out unchanged is read back under these keys.
	/// </summary>
	protected const string KEY_PERSISTENT_APP_VERSION = "app-version";//存储在设备里的App版本参数
	protected const string KEY_PERSISTENT_RES_VERSION = "res-version";//存储在设备智能的资源版本参数

	/// <summary>
	/// Keys expected in the server config.txt; OnFinishGetLastestVersionInfo and
	/// MeetMinimalAppVersion index the lastest-res-version and minimal-app-version keys directly,
	/// so a config without them throws.
	/// </summary>
	protected const string KEY_SERVER_LASTEST_RES_VERSION = "lastest-res-version";//服务器所存配置表最新资源版本号
	protected const string KEY_SERVER_MINIMAL_APP_VERSION = "minimal-app-version";//服务器所存配置表最低命中的App版本
	protected const string KEY_SERVER_MINIMAL_RES_VERSION = "minimal-res-version";//服务器所存配置表最低命中的资源版本
	protected const string KEY_SERVER_LASTEST_RES_DATE = "lastest-res-date";//服务器所存配置表最新的版本时间
	/// <summary>
	/// Seconds between network speed samples; it is passed to NetworkSpeedCapture.InitTimer when
	/// the package download starts.
	/// </summary>
	public const float NETWORK_SPEED_REFRESH_FREQUENCY = 1f; //计算网络速度的时间频率


	
	/// <summary>
	/// Serves both as the Resources name of the bundled version asset and as the file name of the
	/// version file under LOCAL_RES_URL.
	/// </summary>
	public const string LOCAL_VERSION_FILE = "version";
	
	/// <summary>
	/// On the server this is a JSON StreamFileListJsonType at SERVER_RES_URL; the bundled copy is
	/// loaded as "files" through FILELIST_RESOURCE_NAME.
	/// </summary>
	public const string RESOURCE_FILELIST_FILE = "files.txt";
    
    //更新资源目录名
	public const string ASSETS_ZIP = "Assets.zip";
	/// <summary>
	/// info.json and Package.zip sit under SERVER_RES_URL/Package/&lt;stored res-version&gt;/, so
	/// the server publishes one incremental package for each starting version.
	/// </summary>
	public const string PACKAGE_INFO = "info.json";
    public const string PACKAGE_ZIP = "Package.zip";
	/// <summary>
	/// Fetched first, at the root of SERVER_RES_URL, by TryConnectServer and
	/// RetryGetLastestVersionInfo.
	/// </summary>
	public const string SERVER_CONFIG_FILE = "config.txt";
    /// <summary>
    /// The debug server picker sets this before calling TryConnectServer; nothing else in this
    /// class reads it.
    /// </summary>
    public string customServerRes_URL = null;
    /// <summary>
    /// Filled from the bundled version text by InitVersionInfo and never written to disk.
    /// </summary>
    protected Dictionary<string, string> _innerAppVersionDic = new Dictionary<string, string>(); //初始化内部的Apk版本信息字典
	/// <summary>
	/// Filled from the local version file by ReadLocalVersionFile and edited in memory by
	/// StartDownloadResource and WriteLastestVersionData; it stays empty when no version file
	/// exists.
	/// </summary>
	protected Dictionary<string, string> _persistentVersionDic= new Dictionary<string, string>();//初始化本地持久化缓存的版本信息字典
	/// <summary>
	/// Filled from the server config text in OnFinishGetLastestVersionInfo.
	/// </summary>
	protected Dictionary<string, string> _serverVersionDic= new Dictionary<string, string>();//初始化服务器版本信息字典
	
	/// <summary>
	/// Set by OnFinishGetVersionJsonInfo and read later by OnFinishGetVersionPackage and
	/// DeleteDeprecatedResFile, so the package info step must succeed before either of them runs.
	/// </summary>
	private PackageJsonType _packageInfo;
    /// <summary>
    /// Kept so that SeperateCopy can write the bundled version text unchanged as the local version
    /// file once the copy is done.
    /// </summary>
    protected string _innerVersionText = null;
    /// <summary>
    /// Set from files.txt in OnFinishGetNewAssetsInfo; StartDownloadResource and UnZipAssets
    /// dereference it, so that step must come first.
    /// </summary>
    protected StreamFileListJsonType ServerAssetsList;
    /// <summary>
    /// Maps a button label to a server root URL for OnGUI; it is filled only in debug mode, and
    /// clearing it hides the picker.
    /// </summary>
    private Dictionary<string, string> serverResRootUrls = new Dictionary<string, string>();
    
    /// <summary>
    /// When true, Start shows the server picker instead of connecting straight away.
    /// </summary>
    public static bool DEVELOPMENT_DEBUG = false;
    
    /// <summary>
    /// Most of these are raised through _SafeInvoke and may stay unassigned, but
    /// SwitchIndicaterVisibile is called directly by InitVersionInfo and GrabServerConfig, so it
    /// has to be assigned before TryConnectServer runs.
    /// </summary>
    public System.Action<string> GetResVersionCallBack;
    public System.Action<string> GetAppVersionCallBack;
    public System.Action  BeginReleaseFileCallBack;
    public System.Action<float> FinishSingleFileCopyCallBack;
    public System.Action<float> NetworkSpeedChangeCallBack;
    public System.Action  EndReleaseFileCallBack;
    public System.Action  BeginDownloadPackageCallBack;
    public System.Action  EndDownloadPackageCallBack; 
    public System.Action  BeginUnpackZipCallBack;
    public System.Action BeginDownloadAppCallBack;
    public System.Action<float> DownloadingProgressCallBack; 
    public System.Action EndDownloadAppCallBack; 
    public System.Action GetResourceInfoCallBack;
    public System.Action BeginDownloadResourceCallBack;
    public System.Action<string> FailGetLastestVersionInfoCallBack;
    public System.Action<string> FailGetPackageInfoCallBack;
    public System.Action<string> FailGetPackageZipCallBack;
    public System.Action<string> FailGetNewResourceInfoCallBack;
    public System.Action<string> FailDownloadApplicationCallBack;
    public System.Action<string> FailDownloadResourceCallBack;
    public System.Action<bool> SwitchIndicaterVisibile;
	public System.Action EndUpdateCallBack; 

	/// <summary>
	/// Receives the finished WWW whether it succeeded or failed, so handlers check WWWNoError
	/// themselves.
	/// </summary>
	protected delegate void DeleWWWDownload(WWW www);

	/// <summary>
    /// 版本号类型
    /// 存储客户端App的版本号类型 : v1.0.0
    /// 存储下载装入硬盘的资源版本号： v1.0.0
    /// </summary>
    
    public class AppVersion
	{
        /// <summary>
		/// 当前的软件版本，第一位表示主版本（API接口，补丁不兼容） ， 第二位表示大版本 （补丁不兼容） 第三位表示小版本（玩法兼容）
		/// </summary>
		protected int _masterVersion;		
		/// <summary>
		/// The second and third dot-separated parts; the comparison operators only consult them
		/// when the parts before them are equal.
		/// </summary>
		protected int _branchVersion;
		protected int _bugFixVersion;
		
		public AppVersion(int master,int branch,int bugFix)
		{
			_masterVersion = master;
			_branchVersion = branch;
			_bugFixVersion = bugFix;
		}
		/// <summary>
		/// Parses through SetVersion, so "3.1.2" gives master 3, branch 1, bugFix 2.
		/// </summary>
		public AppVersion(string version)
		{
			SetVersion(version);
		}

		/// <summary>
		/// Reads the outer class's static fields: APP_VERSION is null until InitVersionInfo runs,
		/// and RES_VERSION until the server config has been parsed.
		/// </summary>
		public static AppVersion APP_VERSION
		{
			get{ return _currentAppVersion;}
		}
		
		public static AppVersion RES_VERSION
		{
			get{return _currentResVersion;}
		}

		/// <summary>
		/// Compares string forms. A string argument is matched against ToString, so new
		/// AppVersion(3,1,2).Equals("3.1.2") is true; an AppVersion argument is called back with
		/// this version's string, which lands in the string branch.
		/// </summary>
		public override bool Equals (object version)
		{
			if(version.GetType() == typeof(string) || version.GetType() == typeof(AppVersion))
			{
				return version.Equals(ToString());				
			}
			
			return base.Equals (version);
		}
		
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}
		
		public void SetVersion(string version)
		{
			string[] splitSymbol = {"."};
			string[] dataArray = version.Split(splitSymbol,StringSplitOptions.None);
			_masterVersion = System.Convert.ToInt32(dataArray[0]);
			_branchVersion = System.Convert.ToInt32(dataArray[1]);
			_bugFixVersion = System.Convert.ToInt32(dataArray[2]);
		}
		
		/// <summary>
		/// Produces the bare dotted form, such as "3.1.2", with no prefix; that is the form Equals
		/// and the callbacks receive.
		/// </summary>
		public override string ToString ()
		{
			return _masterVersion+"."+_branchVersion+"."+_bugFixVersion;
		}
		
		/// <summary>
		/// Compares master, then branch, then bugFix, so 3.2.0 &gt; 3.1.9 because the branch part
		/// decides; equal versions return false here and from the &lt; operator.
		/// </summary>
		public static bool operator > (AppVersion version1 , AppVersion version2)
		{
			if(version1._masterVersion > version2._masterVersion)
			{
				return true;
			}
			else if(version1._masterVersion == version2._masterVersion)
			{
				if(version1._branchVersion > version2._branchVersion)
				{
					return true;
				}
				else if(version1._branchVersion == version2._branchVersion)
				{
					if(version1._bugFixVersion > version2._bugFixVersion)
					{
						return true;
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Mirrors the &gt; operator part by part; for example 3.1.1 &lt; 3.1.2 is decided by the
		/// bugFix part.
		/// </summary>
		public static bool operator < (AppVersion version1 , AppVersion version2)
		{
			if(version1._masterVersion < version2._masterVersion)
			{
				return true;
			}
			else if(version1._masterVersion == version2._masterVersion)
			{
				if(version1._branchVersion < version2._branchVersion)
				{
					return true;
				}
				else if(version1._branchVersion == version2._branchVersion)
				{
					if(version1._bugFixVersion < version2._bugFixVersion)
					{
						return true;
					}
				}
			}
			
			return false;
		}
	}
	
	/// <summary>
	/// Static, so every ResourceUpdate instance shares these values through AppVersion.APP_VERSION
	/// and RES_VERSION.
	/// </summary>
	private static AppVersion _currentAppVersion;
	private static AppVersion _currentResVersion;
	
	/// <summary>
	/// Cached by InitVersionInfo; GetBuild returns it before falling back to the dictionary.
	/// </summary>
	private static string _buildNumber = null;
	    
    //初始化内部的app版本信息
	protected void InitVersionInfo()
	{
        //外部参数打开或关闭转轮动画显隐
        SwitchIndicaterVisibile(false);
        
		// Resources.Load returns null when the asset is missing, and reading .text from it then
		// throws.
		TextAsset versionAsset = (TextAsset)Resources.Load(VERSION_RESOURCE_NAME);
		//存储当前内部的版本txt文件
        _innerVersionText = versionAsset.text;
		DictionaryUtil.ReadVersionToDictionary(_innerVersionText,_innerAppVersionDic);

		// Sets the shared app version that NeedReReleaseAssetBundle and MeetMinimalAppVersion
		// compare against.
		_currentAppVersion = new AppVersion(_innerAppVersionDic[KEY_INNER_APP_VERSION]);
		_buildNumber = _innerAppVersionDic[KEY_INNER_BUILD];
		
		_SafeInvoke(GetAppVersionCallBack,_currentAppVersion.ToString());
		
		Dispatcher.Initialize();
	}

    //刷新游戏资源时间
	public string UpdateDataTime
	{
		// Falls back to a fixed placeholder text until the server config has been parsed or when
		// it lacks lastest-res-date.
		get{return DictionaryUtil.GetValueFromDictionary(_serverVersionDic,KEY_SERVER_LASTEST_RES_DATE,"未知时间");}
	}
	//打开下载好的游戏包
	public void OpenDownloadedApplication()
	{
        string temp_url = "file://" + TEMP_EXECUTE_FULLNAME;    
        AndroidJavaClass _class = AndroidPluginAssistent.StaticPluginClass;
        if (_class == null)
        {
            ViDebuger.Error("找不到该JavaClass");
            return;
        }
        _class.CallStatic("InstallAPK", temp_url);
	}
    
    //初始化回调函数需要继承类实现
    protected abstract void InitInnerCallBack();
	
    //点击下载App及后续操作需子类实现
	public abstract void DownloadApplication();
	
    //检查资源更新需子类实现
	protected abstract void CheckUpdateRes();

    //外部入口函数，子类需要实现
    public abstract void DownloadPackage();
    
    //资源服务器URL，需要根据不同子游戏或不同接口实现
    public abstract string SERVER_RES_URL{ get;}
    
    //应用程序服务器URL，需要根据不同子游戏或不同接口实现
    public abstract string SERVER_NEW_APPLICATION_URL{ get;}
    
    //获取到version.txt JSON数据格式：{lastest-res-version:3.1.2,minimal-app-version:3.1.1,minimal-res-version:3.1.2,lastest-res-data:2013-07-03 12:00}
	//首先检查当前本地最新的资源版本型号，如果与当前最新的一致的话直接跳过更新
	protected void OnFinishGetVersionJsonInfo(string serverJsonInfo)
	{
        // An empty response counts as a package info failure and no download starts.
        if (string.IsNullOrEmpty(serverJsonInfo))
        {
            FailGetPackageInfo(serverJsonInfo);
            return;
        }
        _packageInfo = JsonUtility.FromJson<PackageJsonType>(serverJsonInfo);
        if (null == _packageInfo)
        {
            ViDebuger.Error("更新包Package的信息为非法Json格式");
            FailGetPackageInfo(serverJsonInfo);
            return;
        }
        //开始下载更新包Package，更新完成后触发事件OnFinishGetVersionPackage
		StartCoroutine(WWWDownloadCache(SERVER_PACKAGE_FILE_URL,OnFinishGetVersionPackage,_packageInfo.packageSize,NETWORK_SPEED_REFRESH_FREQUENCY,DownloadingProgressCallBack));
        serverJsonInfo = null;
	}
    
    protected void OnFinishGetVersionPackage(WWW serverPackage)
    {
        //下载Package的触发事件
        _SafeInvoke(EndDownloadPackageCallBack);
        // The end-of-download callback fires first, so listeners hear about the end on failure
        // too.
        if (!WWWNoError(serverPackage))
        {
            _SafeInvoke(FailGetPackageZip, serverPackage.error);
            serverPackage.Dispose();
            return;
        }
        // The package is accepted only when its byte count equals packageSize and its lowercase
        // hex MD5 matches MD5Value exactly; the string comparison is case-sensitive, so an
        // uppercase MD5Value is rejected.
        int packageSize = serverPackage.bytes.Length;
        ViDebuger.Warning("下载得到的更新包的字节数:"+ packageSize);

        string packageMD5 = MD5FromBytes(serverPackage.bytes);
        bool sizeRight = packageSize == _packageInfo.packageSize;
        bool md5Right = packageMD5.Equals(_packageInfo.MD5Value);
        //字节数与MD5值同时相符，才允许更新
        if (sizeRight && md5Right)
        {
            // Deletion runs before the unpack, so a file that is both listed for deletion and
            // contained in the zip ends up as the zip's version.
            DeleteDeprecatedResFile();//删除无用的资源

            Debug.Log("删除无用资源，释放更新包里的文件到目录下");
            //更新包Package下载完成，开始解压释放后更新版本号
            _SafeInvoke(BeginUnpackZipCallBack);
            SwitchIndicaterVisibile(true);			
            
            // The res-version is written only in the completion action; if the unpack is
            // interrupted, the stored version stays old and SERVER_PACKAGE_FILE_URL still points
            // at the same package.
            ZipAssisstant.AsynUnpackBytes(serverPackage.bytes, LOCAL_RES_URL, ()=>
            {
                // Stores the server config's latest version rather than anything taken from
                // info.json.
                WriteLastestVersionData(_serverVersionDic[KEY_SERVER_LASTEST_RES_VERSION]);
                _SafeInvoke(EndUpdateCallBack);
            });
            
        } else
        {
            FailGetPackageZip("the package's MD5 or size is not match");
        }
        serverPackage.Dispose();
    }

    /// <summary>
    /// Parses the bundled "files" asset as StreamFileListJsonType; a missing asset throws when
    /// .text is read.
    /// </summary>
    protected StreamFileListJsonType GetStreamingAssetsFileList()
    {
        TextAsset fileListStr = (TextAsset)Resources.Load(FILELIST_RESOURCE_NAME);
        string sAssetsList = fileListStr.text;
        StreamFileListJsonType dicFileList = JsonUtility.FromJson<StreamFileListJsonType>(sAssetsList);
        return dicFileList;
    }
    
    /// <summary>
    /// Returns true when the server minimum is not above the current app version: a minimum of
    /// 3.1.1 with app 3.1.1 passes, while app 3.0.9 fails and leads to DownloadApplication.
    /// </summary>
    protected bool MeetMinimalAppVersion()
    {
        AppVersion minVersion = new AppVersion(_serverVersionDic[KEY_SERVER_MINIMAL_APP_VERSION]);
        if (minVersion > _currentAppVersion)
        {
            return false;   
        }
        return true;
    }

    //是否需要【重新】释放OBB资源（弱语言判断方式）
    //重新释放资源的前提条件是持久化角色里有了app-version键值，因为无论什么情况创建文件都会要求创建app-version的值
    protected virtual bool NeedReReleaseAssetBundle()
	{
		// The key is missing when no local version file was read, as on first install or after an
		// interrupted copy, and that case asks for a full release.
		if(_persistentVersionDic.ContainsKey(KEY_PERSISTENT_APP_VERSION))
		{
			AppVersion diskAppVersion = new AppVersion(_persistentVersionDic[KEY_PERSISTENT_APP_VERSION]);//根据版本信息获取到设备上的数据
			// Only a strictly newer bundled app version triggers a re-release: stored 3.1.0
			// against bundled 3.1.1 gives true, while equal or older bundled versions give false.
			return AppVersion.APP_VERSION > diskAppVersion;
		}

		return true;
	}
    

	//出现现存本地版本与服务器上最新的版本不登录无法匹配时触发需要更新资源的情况
	//服务器指代的是StreamingAssets/public.txt中的lastest-res 键值
	protected virtual bool NeedUpdateResource()
	{
		// Loads the version file on demand; if the file does not exist either, File.ReadAllText
		// throws FileNotFoundException.
		if(_persistentVersionDic.ContainsKey(KEY_PERSISTENT_RES_VERSION) == false)
        {
            ReadLocalVersionFile();
		}

		// Plain string equality, so "3.1.2" and "3.1.02" count as different and trigger an update.
		return !(_persistentVersionDic[KEY_PERSISTENT_RES_VERSION].Equals(_serverVersionDic[KEY_SERVER_LASTEST_RES_VERSION]));
	}
	
	//读取存在本地的版本文件信息
	protected void ReadLocalVersionFile()
	{
		string localVersionContent = File.ReadAllText(LOCAL_VERSION_FILE_URL);
        DictionaryUtil.ReadVersionToDictionary(localVersionContent,_persistentVersionDic);
        // Indexes res-version directly, so the file must contain that key; listeners receive the
        // stored version, not the server's.
        _SafeInvoke(GetResVersionCallBack, _persistentVersionDic[KEY_PERSISTENT_RES_VERSION]);
	}
	
    //销毁当前存储的所有相关文件，重新释放
	protected void RemoveAllLocalFiles()
	{
        // Only top-level folders named res, pro or vib are deleted, recursively; other folders
        // under the root are left in place.
        string[] directories = Directory.GetDirectories(LOCAL_RES_URL);
		if(directories.Length > 0)
		{
			foreach(string dir in directories)
			{
				string dirName = Path.GetFileName(dir);
				if(dirName == "res" || dirName == "pro" || dirName == "vib")
				{
					Directory.Delete(dir,true);
				}
			}
		}
        
		// Every file directly under the root goes, including the version file and any leftover
		// Assets.zip, so the next check treats the device as having no release.
		string[] files = Directory.GetFiles(LOCAL_RES_URL);
        if (files.Length > 0)
        {
            foreach(string file in files)
            {
                File.Delete(file);
            }
        }
	}

    //释放所有本地文件的虚函数，可选择不同的释放方式
    protected virtual void ReleaseLocalFiles()
    {
        // The default copies with direct file IO from STREAMING_ASSETS_URL;
        // WWWDownloadPersistentDataPath is the WWW-based alternative an override can use.
        StartCoroutine(SeperateCopy(STREAMING_ASSETS_URL, LOCAL_RES_URL,FinishSingleFileCopyCallBack));
    }

	//调试输出用来分析文件拷贝的进度
	protected void DebugCurrentReleaseProgress(float progress)
	{

	}
	
	/// <summary>
	/// Writes the whole persistent dictionary to disk and then reads it back, which also raises
	/// GetResVersionCallBack with the new value.
	/// </summary>
	protected void WriteLastestVersionData(string resVersion)
	{
		_persistentVersionDic[KEY_PERSISTENT_RES_VERSION] = resVersion;
		DictionaryUtil.WriteVersionDictionary(LOCAL_VERSION_FILE_URL,_persistentVersionDic);
		ReadLocalVersionFile();
	}

    protected void DeleteDeprecatedResFile()
    {
        //删除资源包中标记要删除的文件
        for(int i =0 ; i< _packageInfo.deleteAssets.Count ; i++)
        {
            // Plain concatenation, so each listed entry needs its own leading separator unless
            // LOCAL_RES_URL ends with one.
            string deleteFile = LOCAL_RES_URL + _packageInfo.deleteAssets[i];
            // Entries that resolve outside the local root, such as "/../x", are logged and
            // skipped; files that are missing are ignored.
            if (!IsInsideFolder(LOCAL_RES_URL, deleteFile))
            {
                ViDebuger.Warning("忽略资源目录之外的文件:" + _packageInfo.deleteAssets[i]);
                continue;
            }
            if (File.Exists(deleteFile))
            {
                File.Delete(deleteFile);
            }
        }
    }
    
    //分割拷贝所需要的资源
    //AssetBundle的版本号不同时进行重新释放，依据为dircetory/app-version
    protected IEnumerator SeperateCopy(string srcPath, string aimPath,System.Action<float> SingleFileCopyFinish) 
    {

        // The trailing separator lets the relative paths below be appended directly.
        if (aimPath[aimPath.Length - 1] != Path.DirectorySeparatorChar)
            aimPath += Path.DirectorySeparatorChar;
        if (!Directory.Exists(aimPath)) 
            Directory.CreateDirectory(aimPath);
        List<string> fileList = new List<string>();
        List<string> dirList = new List<string>();
        // Enumerates STREAMING_ASSETS_URL while copying from srcPath, so the relative paths are
        // joined onto both roots.
        GetChildDicAndFilePath(STREAMING_ASSETS_URL, STREAMING_ASSETS_URL.Length, fileList, dirList);
		// Progress is 0.1 after the scan, 0.1 again after folder creation, then 0.1 + 0.9*(i+1)/n;
		// with four files that gives 0.325, 0.55, 0.775 and 1.0.
		_SafeInvoke(SingleFileCopyFinish,0.1f);
		yield return null;
		// The list holds each directory before its children, and CreateDirectory creates any
		// missing parents anyway.
		for (int iter = 0; iter < dirList.Count; ++iter)
        {
            Directory.CreateDirectory(aimPath+dirList[iter]);
        }
		_SafeInvoke(SingleFileCopyFinish,0.1f);
		yield return null;
        for (int iter = 0; iter < fileList.Count; ++iter)
        {
            File.Copy(srcPath + fileList[iter], aimPath + fileList[iter],true);
            _SafeInvoke(SingleFileCopyFinish, (float)(iter + 1 )/(float)(fileList.Count)*0.9f + 0.1f);
            // Copies one file per frame, which keeps the frame responsive and lets the progress
            // callback redraw.
            yield return null;
        }
		
        yield return null;
        // The version file is written only after every file has been copied, so an interrupted
        // copy leaves no version file and the next start releases everything again.
        File.WriteAllText(LOCAL_VERSION_FILE_URL,_innerVersionText);
        // TryConnectServer chains CheckUpdateRes onto this callback, so a finished release
        // continues into the resource check.
        _SafeInvoke(EndReleaseFileCallBack);
    }
    
    /// <summary>
    /// 获取某文件子目录与文件完整路径
    /// </summary>
    /// <param name="srcPath"></param>
    /// <param name="srcPathLen"></param>
    /// <param name="fileList"></param>
    /// <param name="dicList"></param>
    public static void GetChildDicAndFilePath(string srcPath, int srcPathLen, List<string> fileList, List<string> dicList)
    {
        DirectoryInfo directory = new DirectoryInfo(srcPath);
        if (null == directory) return;
        FileSystemInfo[] fileSystem = directory.GetFileSystemInfos();
        for (int iter = 0; iter < fileSystem.Length; ++iter)
        {
            if (fileSystem[iter] is FileInfo)
                fileList.Add(fileSystem[iter].FullName.Remove(0, srcPathLen));
            else
            {
                dicList.Add(fileSystem[iter].FullName.Remove(0, srcPathLen));
                GetChildDicAndFilePath(fileSystem[iter].FullName, srcPathLen, fileList, dicList);
            }
        }
    }
    
    
    //跨平台使用www类下载资源配置到本地临时目录    
    protected IEnumerator WWWDownloadPersistentDataPath(bool checkMD5,string srcFolder, StreamFileListJsonType streamFileList,string writeNewResVersionInfo,System.Action onFinishCallback)
    {
        // fileList and fileMD5List are read in parallel by index, so both must have the same
        // length and order.
        int fileCount = streamFileList.fileList.Count;
        for(int i=0; i<fileCount; ++i)
        {
            string fileName = LOCAL_RES_URL + streamFileList.fileList[i];
            string md5 = streamFileList.fileMD5List[i];
            if (!IsInsideFolder(LOCAL_RES_URL, fileName))
            {
                ViDebuger.Warning("忽略资源目录之外的文件:" + streamFileList.fileList[i]);
                continue;
            }
            //存在本地的文件路径
            if(File.Exists(fileName) && (checkMD5 == false || MD5FromBytes(File.ReadAllBytes(fileName)).Equals(md5)))
            {
                continue;
            }
            else
            {
                ViDebuger.Warning("开始下载文件："+streamFileList.fileList[i]);
                //StreamingAssets仅仅为URL 所以需要通过WWW触发
                string loadUrl = srcFolder + streamFileList.fileList[i];
                
                using (WWW www = new WWW(loadUrl))
                {
                    while (!www.isDone)
                    {
                        yield return null;
                    }

                    // A failed download is only logged by WWWNoError; the loop moves on, and the
                    // version text and finish callback still follow.
                    if(WWWNoError(www ))
                    {
                        // An existing file is deleted before being recreated; otherwise its parent
                        // folder is created when missing.
                        if(File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                        else
                        {
                            string directoryToFile = Path.GetDirectoryName(fileName);
                            if(Directory.Exists(directoryToFile) == false)
                            {
                                Directory.CreateDirectory(directoryToFile);
                            }
                        }
                        //释放文件
                        FileStream stream = File.Create(fileName);
                        stream.Write(www.bytes,0,www.bytes.Length);
                        stream.Close();
                    }
                }
            }
            
        }
        
        // When null is passed, the local version file is left untouched.
        if(null != writeNewResVersionInfo)
        {
            File.WriteAllText(LOCAL_VERSION_FILE_URL,writeNewResVersionInfo);
        }
        
        if (null != onFinishCallback)
        {
            onFinishCallback();
        }
    }

    private static bool IsInsideFolder(string folder, string path)
    {
        // Both paths are normalised, and the root gets exactly one trailing separator so that
        // "/data/app2" does not match the root "/data/app"; an empty folder means the current
        // directory.
        string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder)
            .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        string full = Path.GetFullPath(path);
        // An ordinal, case-sensitive prefix test; with root "/p/", "/p/../etc/x" normalises to
        // "/etc/x" and is rejected.
        return full.StartsWith(root, StringComparison.Ordinal);
    }

    protected void GrabServerConfig(string url, Action<string> finishCallback, Action<string> errorCallback )
    {       
        //外部参数打开或关闭转轮动画显隐
        SwitchIndicaterVisibile(true);

        Action<string> closeIndicaterAction = (s) =>
                                                        {
            SwitchIndicaterVisibile(false);
        };
        // The hide action is appended to both callbacks, so the spinner hides after whichever one
        // fires, and runs after the caller's own handler.
        finishCallback += closeIndicaterAction;
        errorCallback += closeIndicaterAction;
        HttpTextReader reader = new HttpTextReader(url, finishCallback, errorCallback);
        reader.BeginAsycRead();
    }

    protected IEnumerator WWWDownloadCache(string url, DeleWWWDownload finishCallback, Action<float> progressCallback = null)
    {
        // Caching.CleanCache clears Unity's cached AssetBundle data for the app before each
        // download; the next frame then starts the request.
        Caching.CleanCache();
        yield return null;
        WWW www = new WWW(url);
        while (!www.isDone)
        {
            // On an error this overload stops polling early instead of waiting for isDone.
            if (!WWWNoError(www))
            {
				break;
			}
            else if (progressCallback != null)
            {
                _SafeInvoke(progressCallback,www.progress);
            }
            yield return null;
        }
        _SafeInvoke(progressCallback , www.progress);
        // Yielding the WWW makes Unity wait until it completes; finishCallback then runs even when
        // the download failed.
        yield return www;
        if(finishCallback != null)
        {
            finishCallback(www);
        }
    }

    /// <summary>
    /// Wraps HttpDownloader; onSuccess and onFail are handed to it unchanged.
    /// </summary>
    protected void HttpDownload(string savePath, string serverUrl, System.Action onSuccess, System.Action<string> onFail)
    {
        HttpDownloader downloader = new HttpDownloader(this, savePath, serverUrl, onSuccess, onFail);
        downloader.BeginDownload();
    }

    //通过WWW方式下载远程文件，
    protected IEnumerator WWWDownloadCache(string url, DeleWWWDownload finishCallback, int dataSize, float captureSpeedFrequency, Action<float> progressCallback = null)
    {
        Caching.CleanCache();
        yield return null;
        WWW www = new WWW(url);
        // Gives the speed sampler the expected total size and its sampling interval before the
        // first progress update.
        NetworkSpeedCapture.InitTimer(dataSize, captureSpeedFrequency);
        while (!www.isDone)
        {
            // The speed sampler is fed and NetworkSpeedChangeCallBack raised only when a progress
            // callback was passed; unlike the shorter overload, errors do not end the loop early.
            if (progressCallback != null)
            {
                _SafeInvoke(progressCallback, www.progress);
                NetworkSpeedCapture.Update((float)www.progress);
                _SafeInvoke(NetworkSpeedChangeCallBack, NetworkSpeedCapture.GetCurrentSpeed(NetworkSpeedType.B));
            }
            yield return null;
        }
        _SafeInvoke(progressCallback, www.progress);
        yield return www;
        if (finishCallback != null)
        {
            finishCallback(www);
        }
    }

    /// <summary>
    /// Null-checked invoke, so unassigned callback fields are simply skipped.
    /// </summary>
    protected void _SafeInvoke(Action action)
    {
        if (null != action)
        {
            action();
        }
    }

    protected static void _SafeInvoke<T>(Action<T> action, T value)
    {
        if (null != action)
        {
            action(value);
        }
    }
    /// <summary>
    /// A null or empty error string means success; anything else is logged with its URL and returns
    /// false.
    /// </summary>
    public static bool WWWNoError(WWW wwwFile)
    {
        if(string.IsNullOrEmpty(wwwFile.error))
        {
            return true;
        }
        {
            Debug.LogError("载入失败,URL:" + wwwFile.url + "\n 错误信息:" + wwwFile.error);
            return false;
        }
    }
    
    /// <summary>
    /// Returns 32 lowercase hex characters, two per hash byte (0x0A becomes "0a"), which is the
    /// form compared against server MD5 values.
    /// </summary>
    public static string MD5FromBytes(byte[] bytes)
    {
        MD5 authoriser = new MD5CryptoServiceProvider();
        byte[] encrypted = authoriser.ComputeHash(bytes);
        
        StringBuilder encoded = new StringBuilder();
        
        for (int  iEnumerator = 0;iEnumerator < encrypted.Length ;iEnumerator++)
        {
            encoded.Append(encrypted[iEnumerator].ToString("x2"));
        }
        return encoded.ToString();
    }
    
    /// <summary>
    /// Hashes the file through a stream into the same lowercase hex form as MD5FromBytes.
    /// </summary>
    public static string MD5FromFile(string path)
    {
        Stream stream = new FileStream(path,FileMode.Open);
        if(stream != null)
        {
            MD5 authoriser = new MD5CryptoServiceProvider();
            byte[] encrypted = authoriser.ComputeHash(stream);
            
            StringBuilder encoded = new StringBuilder();
            
            for (int  iEnumerator = 0;iEnumerator < encrypted.Length ;iEnumerator++)
            {
                encoded.Append(encrypted[iEnumerator].ToString("x2"));
            }
            return encoded.ToString();
        }
        return null;
    }
    
	public string GetAppVersion()
	{
		return DictionaryUtil.GetValueFromDictionary(_innerAppVersionDic,KEY_INNER_APP_VERSION,"未获取到AppVersion");
	}
	/// <summary>
	/// Prefers the cached value set by InitVersionInfo, and otherwise falls back to the dictionary
	/// with a placeholder text.
	/// </summary>
	public string GetBuild()
	{
		if(_buildNumber != null)
		{
			return _buildNumber;
		}
		return DictionaryUtil.GetValueFromDictionary(_innerAppVersionDic,KEY_INNER_BUILD,"未获取到Build号");
	}
    public string GetAppType()
    {
        return DictionaryUtil.GetValueFromDictionary(_innerAppVersionDic, KEY_APP_TYPE, "未获取到AppType");
    }

    //版本资源路径不包括VERSION_RESOURCE_NAME的后缀名
	public  string VERSION_RESOURCE_NAME
	{
		// Used as a Resources name, which carries no extension.
		get { return LOCAL_VERSION_FILE;}
	}
	
    //资源列表文件不包括FILELIST_RESOURCE_NAME的后缀名
	public string FILELIST_RESOURCE_NAME
	{
		// Turns "files.txt" into "files" for Resources.Load.
		get { return Path.GetFileNameWithoutExtension(RESOURCE_FILELIST_FILE);}
	}

    //本地资源压缩包url
    public string LOCAL_TEMP_ASSETS_URL
    {
        // A temporary download target; UnZipAssets deletes it after unpacking.
        get { return LOCAL_RES_URL + "/"+ASSETS_ZIP; }
    }

    //服务器用于更新的 资源包 zip 的URL
    public string SERVER_ASSETS_ZIP_URL
    {
        get { return SERVER_RES_URL +"/"+ ASSETS_ZIP; }
    }
    //服务器用于更新的 资源文件列表 files.txt 的URL
    public string SERVER_RESOURCE_FILELIST_URL
    {
        get { return SERVER_RES_URL + "/" + RESOURCE_FILELIST_FILE; }
    }
    //服务器用于更新的 资源包 文件夹 的URL
    public string SERVER_RESOURCE_FOLDER_URL
    {
		get { return SERVER_RES_URL+ "/StreamingAssets"; }
    }
    //服务器用于更新的 package-info 的URL
    public string SERVER_PACKAGE_INFO_URL
    {
        // Depends on the stored res-version, e.g. 3.1.2 gives
        // SERVER_RES_URL/Package/3.1.2/info.json; it throws while that key is not loaded.
        get { return SERVER_RES_URL + "/Package/"+_persistentVersionDic[KEY_PERSISTENT_RES_VERSION]+"/" + PACKAGE_INFO; }
    }
    //服务器用于更新的 package 的URL
    public string SERVER_PACKAGE_FILE_URL
    {
        get { return SERVER_RES_URL + "/Package/"+ _persistentVersionDic[KEY_PERSISTENT_RES_VERSION] +"/" + PACKAGE_ZIP; }
    }
    //本地版本文件 的URL
    public string LOCAL_VERSION_FILE_URL
    {
		// Uses Path.Combine, while the other local paths are joined with "/".
		get{return Path.Combine(LOCAL_RES_URL,LOCAL_VERSION_FILE);}
	}

    //自定义响应更新更新成功回调事件
    public void StartUpdate(System.Action finishCallback)
    {
        // Adds to the multicast delegate, so each call registers one more handler.
        EndUpdateCallBack += finishCallback;
    }
    /// <summary>
    /// Unity calls this once before the first frame update.
    /// </summary>
    void Start()
    {
        if (DEVELOPMENT_DEBUG)
        {
            InitServerList();
        }
        else
        {
            TryConnectServer();
        }
    }
    /// <summary>
    /// 尝试联网开始检查更新状态
    /// </summary>
    public void TryConnectServer()
    {
        //释放完资源后开始检查
        //检查完更新后请求【确认】
        EndReleaseFileCallBack += CheckUpdateRes;
        // Runs before InitInnerCallBack, so callbacks the subclass sets there are not yet in place
        // while version info loads.
        InitVersionInfo();
        InitInnerCallBack();
        InitHttpDownloader();
        //读取服务器配置信息后，触发OnFinishGetLastestVersionInfo

        GrabServerConfig(Path.Combine(SERVER_RES_URL, SERVER_CONFIG_FILE),OnFinishGetLastestVersionInfo,OnFailureGetLastestVersionInfo);
      
    }

    //隐藏转轮动力，释放控制权给外部使用
    protected virtual void OnFinishGetLastestVersionInfo(string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            FailGetLastestVersionInfo("获取的 config.txt 内容为空");
            return;
        }
        ViDebuger.Warning("config.txt:"+s);
        // The persistent dictionary is filled only when a version file exists; otherwise it stays
        // empty and NeedReReleaseAssetBundle returns true.
        if (File.Exists(LOCAL_VERSION_FILE_URL))
        {
            ViDebuger.Warning("本地存在旧资源文件");
            ReadLocalVersionFile();
        }
        else
        {
            ViDebuger.Warning("本地不存在资源文件");
        }

        DictionaryUtil.ReadVersionToDictionary(s,_serverVersionDic);
        
        //设置当前资源信息
        _currentResVersion = new ResourceUpdate.AppVersion(_serverVersionDic[ KEY_SERVER_LASTEST_RES_VERSION]);

        _SafeInvoke(GetResVersionCallBack, _currentResVersion.ToString());
        
        // The app minimum is checked first; only a qualifying app goes on to either a full release
        // or CheckUpdateRes.
        if(MeetMinimalAppVersion()) //检查当前版本是否高于最低版本
        {                
            if(NeedReReleaseAssetBundle())//是否需要重新释放
            {
                ViDebuger.Warning("删除所有当前文件夹下文件并重新释放资源");
                RemoveAllLocalFiles();
                _SafeInvoke(BeginReleaseFileCallBack);
                ReleaseLocalFiles();
            }
            else
            {
                CheckUpdateRes();
            }
        }
        else//不符合最低版本，开始下载新的app
        {
            ViDebuger.Warning("开始下载新的app");
            DownloadApplication();
        }
    }

    private void OnFailureGetLastestVersionInfo(string s)
    {
        //更新包错误回调
        FailGetLastestVersionInfo(s);
    }

    /// <summary>
    /// 重新尝试读取服家器最新的版本信息
    /// </summary>
    public void RetryGetLastestVersionInfo()
    {
        
        GrabServerConfig(Path.Combine(SERVER_RES_URL, SERVER_CONFIG_FILE), OnFinishGetLastestVersionInfo, OnFailureGetLastestVersionInfo);
    }


    /// <summary>
    /// 尝试重新下载更新包
    /// </summary>
    public void RetryDownloadVersionPackage()
    {
        // Uses the shorter overload, so it reports no progress or speed and stops early on error;
        // it reuses _packageInfo from the earlier info step.
        StartCoroutine(WWWDownloadCache(SERVER_PACKAGE_FILE_URL,OnFinishGetVersionPackage));
    }
    
    protected void InitHttpDownloader()
    {
        // Sets a process-wide validation callback, so every ServicePointManager-based request uses
        // RemoteCertificateValidationCallback.
        ServicePointManager.ServerCertificateValidationCallback =RemoteCertificateValidationCallback;
        // Registers a generic failure message plus one per WebExceptionStatus; which one fires is
        // decided by HttpDownloader.
        HttpDownloader.RegisterErrorCallBack(() => { FailDownloadResource("未知错误"); });
        HttpDownloader.RegisterErrorCallBack(WebExceptionStatus.ConnectFailure, () => { FailDownloadResource("传输失败"); });
        HttpDownloader.RegisterErrorCallBack(WebExceptionStatus.ConnectionClosed, () => { FailDownloadResource("传输关闭"); });
        HttpDownloader.RegisterErrorCallBack(WebExceptionStatus.Timeout, () => { FailDownloadResource("传输超时"); });
        HttpDownloader.RegisterErrorCallBack(WebExceptionStatus.ReceiveFailure, () => { FailDownloadResource("传输失败"); });
    }
    
    public bool RemoteCertificateValidationCallback(System.Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
        bool certIsValid = true; 
        if (sslPolicyErrors != SslPolicyErrors.None)
        {
            // Rejects any policy error other than a chain error, such as a name mismatch or a
            // missing certificate.
            if ((sslPolicyErrors & ~SslPolicyErrors.RemoteCertificateChainErrors) != SslPolicyErrors.None)
            {
                return false;
            }
            // For each chain status other than RevocationStatusUnknown, the chain is rebuilt with
            // online revocation checks on the whole chain and a one-minute retrieval timeout; any
            // failed rebuild rejects the certificate.
            for (int i = 0; i < chain.ChainStatus.Length; i++)
            {
                if (chain.ChainStatus[i].Status != X509ChainStatusFlags.RevocationStatusUnknown)
                {
                    chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
                    chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
                    chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 1, 0);
                    chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
                    bool chainIsValid = chain.Build((X509Certificate2)certificate);
                    if (!chainIsValid)
                    {
                        certIsValid = false;
                    }
                }
            } 
        }
        // Accepted when there were no errors or when every chain status was
        // RevocationStatusUnknown.
        return certIsValid;
    }
    
    public virtual void StartDownloadApplication()
    {
        
    }
	
    /// <summary>
    /// 从服务器异步下载最新的文章信息到本地缓存
    /// </summary>
    public void DownloadNewAssets() 
    {
        // The files.txt result is handled by OnFinishGetNewAssetsInfo; a request failure goes to
        // FailGetNewResourceInfo.
        _SafeInvoke(GetResourceInfoCallBack);
        GrabServerConfig(SERVER_RESOURCE_FILELIST_URL, OnFinishGetNewAssetsInfo, FailGetNewResourceInfo);
    }

    //跳转到更新资源页面，目前仅针对网络下载，未对arm下载好资源做跳转到安装狗页面,如果想要保留的话。可以
    //覆盖此虚函数
    protected virtual void OnFinishGetNewAssetsInfo(string config)
    {
        // Empty or unparsable text is reported as a failure; success only signals listeners, and
        // the download itself waits for StartDownloadResource.
        if (!string.IsNullOrEmpty(config))
        {
            ServerAssetsList = JsonUtility.FromJson<StreamFileListJsonType>(config);
            if (null == ServerAssetsList)
            {
                FailGetNewResourceInfo(config);
            }
            else
            {
                _SafeInvoke(BeginDownloadResourceCallBack);
            }
        }
        else
        {
            FailGetNewResourceInfo(config);
        }
        config = null;
    }

    //跳转到资源下载页面，需要子游戏自行覆盖实现，不同的逻辑会产生不符合预期的结果
    public virtual void StartDownloadResource()
    {
        // Both versions change in memory only; they reach disk when WriteLastestVersionData runs
        // after the unzip.
        DictionaryUtil.AddOrModifyValue(_persistentVersionDic, KEY_PERSISTENT_APP_VERSION, _innerAppVersionDic[KEY_INNER_APP_VERSION]);

        DictionaryUtil.AddOrModifyValue(_persistentVersionDic, KEY_PERSISTENT_RES_VERSION, _serverVersionDic[KEY_SERVER_LASTEST_RES_VERSION]);

        // Listeners receive resVersion from files.txt, not the config's lastest-res-version.
        _SafeInvoke(GetResVersionCallBack, ServerAssetsList.resVersion);

        // Success continues to UnZipAssets; failure goes straight to FailDownloadResourceCallBack
        // without the logging that FailDownloadResource adds.
        HttpDownload(LOCAL_TEMP_ASSETS_URL,SERVER_ASSETS_ZIP_URL,UnZipAssets, FailDownloadResourceCallBack);
    }
    //最后确定版本后跳转到下载完成开始解压的界面
    protected void UnZipAssets()
    {
        // The file count from files.txt sizes the progress; on completion the zip is deleted, the
        // version is written, and EndUpdateCallBack fires.
        ZipAssisstant.AsynUnpackFiles(LOCAL_TEMP_ASSETS_URL, LOCAL_RES_URL, ServerAssetsList.fileList.Count,()=>
            { 
                File.Delete(LOCAL_TEMP_ASSETS_URL);
                // 更新资源包成功回调
                WriteLastestVersionData(_serverVersionDic[KEY_SERVER_LASTEST_RES_VERSION]);
                _SafeInvoke(EndUpdateCallBack);
        },this.DownloadingProgressCallBack);
    }
    
    public virtual  string STREAMING_ASSETS_URL
	{
        get { return Application.streamingAssetsPath;}
    }
    
    /// <summary>
    /// Every local path in this class is rooted here; Unity's persistentDataPath has no trailing
    /// separator.
    /// </summary>
    public virtual string LOCAL_RES_URL
	{
		get{return Application.persistentDataPath;}
	}
    
    /// <summary>
    /// Each failure hook logs and then forwards to its public callback; being virtual, a subclass
    /// can extend it.
    /// </summary>
    public virtual void FailGetLastestVersionInfo(string error)
    {
        ViDebuger.Error("无法获取最新版本信息:"+error);
        _SafeInvoke(FailGetLastestVersionInfoCallBack, error);
    }
    
    public virtual void FailGetPackageInfo(string error)
    {
        ViDebuger.Error("无法获取到更新包信息:"+error);
        _SafeInvoke(FailGetPackageInfoCallBack, error);
    }

    public virtual void FailGetPackageZip(string error)
    {
        ViDebuger.Error("无法正确获取到zip更新包" + error);
        _SafeInvoke(FailGetPackageZipCallBack, error);
    }
    
    public virtual void FailGetNewResourceInfo(string error)
    {
        ViDebuger.Error("获取资源信息失败:"+error);
        _SafeInvoke(FailGetNewResourceInfoCallBack, error);
    }
    
    public virtual void FailDownloadResource(string error)
    {
        ViDebuger.Error("无法下载资源到本地文件目录:" + error);
        _SafeInvoke(FailDownloadResourceCallBack, error);
    }

    /// <summary>
    /// The path handed to InstallAPK by OpenDownloadedApplication.
    /// </summary>
    public virtual string TEMP_EXECUTE_FULLNAME
    {
        get { return LOCAL_RES_URL + "/temp.exe"; }
    }
	
    public void DebugCheckResMD5()
    {
        Debug.Log("DEBUG 模式下开始检查所有文件的MD5与服务器是否一致");
        // Downloads the server file list and compares each local file's MD5, logging mismatches
        // with the caller's line and missing files as warnings; it changes no files.
        StartCoroutine(WWWDownloadCache(SERVER_RESOURCE_FILELIST_URL, (www) =>
        {
            StreamFileListJsonType files = JsonUtility.FromJson<StreamFileListJsonType>(www.text);
            if (null == files)
            {
                Debug.LogError("DEBUG 没有获取到有效的 资源文件列表 " + GetLineNumber()); return;
            }
            int fileCount = files.fileList.Count;
            for (int i = 0; i < fileCount; ++i)
            {
                string fileName = files.fileList[i];
                string localFile = LOCAL_RES_URL + fileName;
                if (File.Exists(localFile))
                {
                    string serverFileMD5 = files.fileMD5List[i];
                    string localFileMD5 = MD5FromBytes(File.ReadAllBytes(localFile));
                    if (!serverFileMD5.Equals(localFileMD5))
                    {
                        Debug.LogError("DEBUG 本地的MD5与服务器不匹配" + GetLineNumber());
                    }
                }
                else
                {
                    Debug.LogWarning("DEBUG 文件不存在:" + localFile);
                }
            }
                        
        }));
    }
    private void OnGUI()
    {
        if(serverResRootUrls.Count > 0)
        {
            int lineGap = 0;
            bool closeGUI = false;
            // Buttons stack 100 pixels apart from y = 100; choosing one stores its URL and starts
            // TryConnectServer.
            foreach (var item in serverResRootUrls)
            {
                lineGap +=100;
                if(GUI.Button(new Rect(200,lineGap,200,80),item.Key))
                {
                    closeGUI = true;
                    this.customServerRes_URL = item.Value;
                    this.TryConnectServer();
                }
            }
            if (GUI.Button(new Rect(100, 0, 200, 80), "直接进入游戏"))
            {
                _SafeInvoke(EndUpdateCallBack.Invoke);
                closeGUI = true;
            }
            if (GUI.Button(new Rect(320, 0, 200, 80), "删除本地资源文件"))
            {
                RemoveAllLocalFiles();
                Debug.Log("成功删除所有本地的文件");
            }
            // Clearing is deferred until after the foreach, since changing a Dictionary during
            // enumeration throws InvalidOperationException; once cleared, the picker disappears on
            // the next GUI pass.
            if (closeGUI)
            { 
                serverResRootUrls.Clear();
            }
        }
        
    }
    //添加更多的DictionarySelect子项
    void InitServerList()
    {
        // Cleared first because Add throws on a duplicate label.
        serverResRootUrls.Clear();
        serverResRootUrls.Add("Android 本机-PC访问服务器", "http://203.0.113.33/Res/android");
        serverResRootUrls.Add("Android 远程內网-PC访问服务器", "http://203.0.113.7/Res/android");
        serverResRootUrls.Add("Android 远程内网-Wifi访问服务器", "http://203.0.113.9/Res/android");
        serverResRootUrls.Add("iOS 远程内网-Wifi访问服务器", "http://203.0.113.9/Res/iOS");
    }

    static string GetLineNumber()
    {
        // StackTrace(1, true) skips this method, so frame 0 is the caller; the line number is 0
        // when no debug symbols are available.
        return "ResourceUpdate.cs at Line:" + new System.Diagnostics.StackTrace(1, true).GetFrame(0).GetFileLineNumber();
    }
    

}
