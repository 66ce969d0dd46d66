/*
 * Exposes the last RemoteController to run Awake through the static Instance, which stays null
 * until one has woken.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Random = UnityEngine.Random;

public class RemoteController : MonoBehaviour
{
	/// <summary>
	/// Message terminator; PullClientLog is the word PullClientLog followed by this terminator.
	/// </summary>
	public const string EndFlg = "--0\n";
	public const string PullClientLog = "PullClientLog--0\n";

	private static RemoteController msInstance;
	private TcpListener m_listener;
	private Thread m_thread;
	private bool m_initialized;

	static RemoteController()
	{
	}

	public static RemoteController Instance
	{
		get
		{
			return msInstance;
		}
	}

	private void Awake()
	{
		msInstance = this;
	}
}
