using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the player's scenes from empty PlayerPrefs and a fixed seed, with scene 1 loaded.</summary>
public abstract class Play
{
	protected Play()
	{
		PlayerPrefs.DeleteAll();
		UnityEngine.Random.seed = 7;
		// No more-games server unless a test starts one: the proxy points at a closed port.
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + FreePort());
		Program.Start();
		Do("wait 0.1");
	}

	protected static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands) Program.Run(command);
	}

	/// <summary>What the console got while the commands ran.</summary>
	protected static string Printed(params string[] commands) { return Printed(() => Do(commands)); }

	protected static string Printed(Action run)
	{
		var console = Console.Out;
		var printed = new StringWriter();
		Console.SetOut(printed);
		try { run(); }
		finally { Console.SetOut(console); }
		return printed.ToString();
	}

	protected static string Screen { get { return Program.Show(); } }

	protected static T Get<T>(string name) { return Engine.Find(name).GetComponent<T>(); }

	protected static int Score { get { return GameStats.instance.GetSetScore; } }

	protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 1e-3f)
	{
		Assert.True(Vector3.Distance(expected, actual) < tolerance, "expected " + expected + ", was " + actual);
	}

	/// <summary>Level 1 started, both crates moved into the truck's bed and the loaded window closed.</summary>
	protected static void LoadLevel1()
	{
		Do("click 1", "wait 1.1", "move Crate1 20 2.5 -5", "move Crate2 20 2.5 -9", "wait 2.1", "click OK");
	}
}
