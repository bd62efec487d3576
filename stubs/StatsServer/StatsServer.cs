// Stand-in for the statistics server (stats.example/android/scalar_field_generator/addline.php).
// Takes a port and a file. The program reaches it through http_proxy, so requests come in
// absolute form. GET .../addline.php?s1=<device>&s2=<text> appends "time, s1, s2" as one
// line to the file and prints it; anything else gets 404.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;

public class StatsServer
{
	public static void Main(string[] args)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
		listener.Start();
		while (true)
		{
			using TcpClient client = listener.AcceptTcpClient();
			NetworkStream stream = client.GetStream();
			StreamReader reader = new StreamReader(stream);
			string[] request = reader.ReadLine().Split(' ');
			while (!string.IsNullOrEmpty(reader.ReadLine()))
			{
			}
			Uri url = new Uri(new Uri("http://localhost/"), request[1]);
			string status = "404 Not Found";
			if (request[0] == "GET" && url.AbsolutePath.EndsWith("/addline.php"))
			{
				NameValueCollection query = HttpUtility.ParseQueryString(url.Query);
				string line = DateTime.Now + ", " + query["s1"] + ", " + query["s2"];
				File.AppendAllText(args[1], line + "\n");
				Console.WriteLine(line);
				status = "200 OK";
			}
			stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"));
		}
	}
}
