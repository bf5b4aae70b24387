/*
 * Owns one shared Lua state and its script loader, and gives C# a small set of calls to run Lua
 * code and call global Lua functions. Start builds everything in a fixed order: loader and
 * bundles, state, native libraries, C# bindings, state start, then the Main function from
 * Main.lua. The methods that touch luaState need Start to have run. End disposes and clears both
 * the state and the loader, after which Start can build them again.
 */
using UnityEngine;
using System;
using System.IO;
using LuaInterface;

public class LuaManager
{
    private static LuaManager _instance = new LuaManager();

    public static LuaManager Instance
    {
        get { return _instance; }
    }

    public LuaResLoader loader;
    public LuaInterface.LuaState luaState { get; private set; }

    public void Start()
    {
        loader = new LuaResLoader();
        InitLuaBundle();

        luaState = new LuaInterface.LuaState();

        OpenLibs();
        // Empties the Lua stack after the libraries are opened, so binding starts on an empty
        // stack.
        luaState.LuaSetTop( 0 );

        LuaBinder.Bind( luaState );        
        luaState.Start();

        CallMain();
    }

    public void End()
    {
        // The null check lets End run twice, or before Start, without error; loader is expected to
        // be set whenever luaState is.
        if( luaState != null ) {
            luaState.Dispose();
            luaState = null;
            loader.Dispose();
            loader = null;
        }
    }

    void InitLuaBundle()
    {
       loader.AddBundle("lua");
       loader.AddBundle("lua_cjson");
       loader.AddBundle("lua_lpeg");
       loader.AddBundle("lua_misc");
       loader.AddBundle("lua_net");
       loader.AddBundle("lua_socket");
       loader.AddBundle("lua_system");
       loader.AddBundle("lua_system_reflection");
       loader.AddBundle("lua_test");
    }

    protected virtual void OpenLibs()
    {
        luaState.OpenLibs(LuaDLL.luaopen_struct);
        luaState.OpenLibs(LuaDLL.luaopen_lpeg);

        // openLuaSocket is static, and OpenLuaSocket also sets it, so once LuaSocket has been
        // opened, later states open it too.
        if( LuaConst.openLuaSocket )
        { 
            OpenLuaSocket();
        }

        if (LuaConst.openZbsDebugger)
        {
            OpenZbsDebugger("localhost");
        }
    }

    public void OpenZbsDebugger(string ip = "localhost")
    {
        if (!Directory.Exists(LuaConst.zbsDir))
        {
            ViDebuger.Warning("ZeroBraneStudio not install or LuaConst.zbsDir not right");
            return;
        }

        // When the flag was set, OpenLibs has already preloaded LuaSocket, so this step adds it
        // only otherwise.
        if (!LuaConst.openLuaSocket)
        {
            OpenLuaSocket();
        }

        if (!string.IsNullOrEmpty(LuaConst.zbsDir))
        {
            luaState.AddSearchPath(LuaConst.zbsDir);
        }
        
        // Sets the global DebugServerIp. ip is placed inside single quotes without escaping, so it
        // must not contain a quote.
        luaState.LuaDoString(string.Format("DebugServerIp = '{0}'", ip));
    }
    
    /// <summary>
    /// 启动LuaSocket功能
    /// </summary>
    [MonoPInvokeCallback( typeof( LuaCSFunction ) )]
    static int LuaOpen_Socket_Core(IntPtr L)
    {
        return LuaDLL.luaopen_socket_core(L);
    }

    [MonoPInvokeCallback( typeof( LuaCSFunction ) )]
    static int LuaOpen_Mime_Core(IntPtr L)
    {
        return LuaDLL.luaopen_mime_core(L);
    }

    protected void OpenLuaSocket()
    {
        LuaConst.openLuaSocket = true;

        // The two native loaders are registered for preloading, so Lua's require can load them as
        // "socket.core" and "mime.core".
        luaState.BeginPreLoad();
        luaState.RegFunction("socket.core", LuaOpen_Socket_Core);
        luaState.RegFunction("mime.core", LuaOpen_Mime_Core);       
        luaState.EndPreLoad();
    }

    protected virtual void CallMain()
    {
        // Main.lua runs first so that its global Main exists; if there is no Main, nothing else
        // happens.
        luaState.DoFile( "Main.lua" );
        LuaFunction main = luaState.GetFunction( "Main" );
        if( main != null ) {
            main.Call();
            main.Dispose();
            main = null;
        }
    }

    public object[] DoString( string strLuaScript )
    {
        return luaState.DoString( strLuaScript );
    }

    public object[] DoFile( string filename )
    {
        return luaState.DoFile( filename );
    }

    public LuaInterface.LuaTable GetTable( string tableName  )
    {
        return luaState.GetTable( tableName );
    }
    
    public object[] CallFunction( string funcName, params object[] args )
    {
        LuaFunction func = luaState.GetFunction( funcName );
        if( func != null ) {
            object[] ret = func.Call( args );
            func.Dispose();
            func = null;
            return ret;
        }

        return null;
    }

    public int CallFunctionNoGcAlloc( string funcName, int intParam )
    {
        LuaFunction func = luaState.GetFunction( funcName );
        if( func != null ) {
            // Pushes the int directly between BeginPCall and EndPCall instead of building an
            // object[] as CallFunction does. The first result is read as a number and truncated to
            // int. A missing function returns 0, the same as a Lua result of 0.
            func.BeginPCall();
            func.Push( intParam );
            func.PCall();

            int ret = ( int )func.CheckNumber();
            func.EndPCall();
            func.Dispose();
            func = null;

            return ret;
        }

        return 0;
    }
    
    public void LuaGC()
    {
        luaState.LuaGC( LuaInterface.LuaGCOptions.LUA_GCCOLLECT );
    }
}
