/*
 * Runs one asynchronous connect on a ViNet as a ViAsynExecer. Connect stores the net and calls
 * BeginConnect. The OnConnect callback records completion, sets the inherited _exception when
 * EndConnect throws, and drops the net. Progress reads 0 until then and 1 after.
 */
using System;
using System.Net.Sockets;
using UnityEngine;

public class AsynConnector : ViAsynExecer
{
	private bool _completed;
	private ViNet _net;
	public AsynConnector ()
	{
	}

	public override bool IsLoaded
	{
		get	{ return _completed; }
	}

	public override float Progress
	{
		get { return IsLoaded ? 1 : 0; }
	}

	public void OnConnect(IAsyncResult ar)
	{
		_completed = ar.IsCompleted;

		try
		{
			_net.EndConnect(ar);
		}
		catch(Exception)
		{
			_exception = true;
		}
		finally
		{
			_net = null;
		}
	}

	public void Connect(ViNet net, string ip, int port)
	{
		ViDebuger.Notice("Connect " + ip + ":" + port);

		_completed = false;
		_net = net;
		_net.BeginConnect(ip, port, new AsyncCallback(OnConnect), null);
	}

}
