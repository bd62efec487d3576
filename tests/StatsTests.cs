using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

public class StatsTests
{
	static bool Answers(HttpClient http, string port)
	{
		try
		{
			http.GetAsync("http://127.0.0.1:" + port + "/").Wait();
			return true;
		}
		catch (AggregateException)
		{
			return false;
		}
	}

	[Fact]
	public void AStartSendsItsLineWithTheDeviceIdToTheStatisticsServer()
	{
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		string port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
		free.Stop();
		string file = Path.Combine(Run.Home(), "stats.txt");
		new Thread(() => StatsServer.Main(new[] { port, file })) { IsBackground = true }.Start();
		using HttpClient http = new HttpClient();
		for (int n = 0; n < 50 && !Answers(http, port); n++)
		{
			Thread.Sleep(100);
		}

		Run.Player(Run.Home(), "http://127.0.0.1:" + port);
		string line = Assert.Single(File.ReadAllLines(file));
		Assert.Matches("^.+, " + SystemInfo.deviceUniqueIdentifier + ", Started-.+$", line);
	}
}
