// Part of the stand-in for the remote measurement and calibration tool: command line, listener and connections.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace IncaStandIn;

public static class Program
{
	static TextWriter logFile;
	static readonly object logLock = new object(), worldLock = new object();
	static Dispatcher dispatcher;
	static int connections;
	static readonly ManualResetEvent exitRequested = new ManualResetEvent(false);
	static readonly List<TcpClient> clients = new List<TcpClient>();

	/// <summary>Inca.exe [--port N] [--log FILE] [--seed FILE] [--signatures FILE]; other arguments are ignored.</summary>
	public static int Main(string[] args)
	{
		string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
		string seed = dir + "world.seed", table = dir + "signatures.txt";
		int port = -1;
		for (int i = 0; i + 1 < args.Length; i++)
		{
			switch (args[i])
			{
				case "--port": port = int.Parse(args[++i]); break;
				case "--log": logFile = new StreamWriter(args[++i], false) { AutoFlush = true }; break;
				case "--seed": seed = args[++i]; break;
				case "--signatures": table = args[++i]; break;
			}
		}
		if (port < 0) port = PortFromIni(Path.Combine(dir, "Cebra", "cebra.ini"));

		var world = new World();
		world.LoadSeed(seed);
		var sigs = new Signatures();
		sigs.Load(table);
		dispatcher = new Dispatcher(world, sigs, dir);
		Mutex running = null;
		try { running = new Mutex(false, "INCA Mutex"); } catch (Exception) { }   // what the library checks to see the tool running

		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Console.WriteLine("listening on 127.0.0.1:" + port);
		Console.Out.Flush();
		// accept until exit / shutDown; polling, so that no thread is left blocked in accept
		while (!exitRequested.WaitOne(0))
		{
			if (!listener.Pending()) { exitRequested.WaitOne(20); continue; }
			var client = listener.AcceptTcpClient();
			int n = Interlocked.Increment(ref connections);
			lock (clients) clients.Add(client);
			new Thread(() => Serve(client, n)) { IsBackground = true }.Start();
		}
		listener.Stop();
		lock (clients) clients.ForEach(c => c.Close());   // ends blocked reads, so the runtime stops at once
		GC.KeepAlive(running);
		Environment.Exit(0);
		return 0;
	}

	/// <summary>[port] INCA, else [port] DEFAULT, else 30005.</summary>
	static int PortFromIni(string path)
	{
		var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		string section = "";
		foreach (var raw in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
		{
			string line = raw.Trim();
			int eq = line.IndexOf('=');
			if (line.StartsWith("[")) section = line.Trim('[', ']').Trim();
			else if (eq > 0 && !line.StartsWith(";")) values[section + "/" + line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
		}
		foreach (var key in new[] { "port/INCA", "port/DEFAULT" })
			if (values.TryGetValue(key, out string v) && int.TryParse(v, out int port)) return port;
		return 30005;
	}

	/// <summary>One connection: requests are answered in order, each reply with a single Write.</summary>
	static void Serve(TcpClient client, int n)
	{
		client.NoDelay = true;
		Log("#" + n + " connected");
		try
		{
			using (client)
			{
				var stream = client.GetStream();
				for (Frame f; (f = Wire.Read(stream)) != null;)
				{
					Log("#" + n + " in  " + f);
					Reply r;
					lock (worldLock) r = dispatcher.Handle(f);
					if (f.Id != 0)   // id 0 is one-way: never answered
					{
						byte[] bytes = Wire.Encode(f.Id, r.Items);
						lock (stream) stream.Write(bytes, 0, bytes.Length);
						Log("#" + n + " out id=" + f.Id + " " + string.Concat(r.Items));
					}
					if (r.Exit) { Log("#" + n + " the tool exits"); exitRequested.Set(); break; }
					if (r.Close) break;
				}
			}
		}
		catch (Exception e) { Log("#" + n + " " + e.Message); }
		// after exit no lock is taken: a thread waiting for one holds up the runtime's exit under mono
		if (!exitRequested.WaitOne(0)) lock (clients) clients.Remove(client);
		Log("#" + n + " closed");
	}

	public static void Log(string text)
	{
		if (logFile == null) return;
		lock (logLock) logFile.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
	}
}
