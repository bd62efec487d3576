/*
 * Starts the stats server in this process and lets a player with no commands reach it through the
 * proxy. Then it checks the one line the server appended.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

public class StatsTests
{
	[Fact]
	public void AStartSendsItsLineWithTheDeviceIdToTheStatisticsServerOverHttps()
	{
		// Binding port 0 and stopping again yields a port that was free a moment ago for the
		// server.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		string port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
		free.Stop();
		string home = Run.Home(), file = Path.Combine(home, "stats.txt"), certificate = Path.Combine(home, "stats.pem");
		new Thread(() => StatsServer.Main(new[] { port, file, certificate })) { IsBackground = true }.Start();
		// The server writes the certificate only after it listens, so polling for up to 50 × 100
		// ms gives it 5 s to start.
		for (int n = 0; n < 50 && !File.Exists(certificate); n++)
		{
			Thread.Sleep(100);
		}

		Run.Player(home, "http://127.0.0.1:" + port);
		// The server creates the file only when it appends, so if nothing arrived, ReadAllLines
		// throws and the test fails.
		string line = Assert.Single(File.ReadAllLines(file));
		Assert.Matches("^.+, " + SystemInfo.deviceUniqueIdentifier + ", Started-.+$", line);
	}
}
