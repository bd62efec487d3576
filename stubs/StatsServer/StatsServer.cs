// Stand-in for the statistics server (stats.example/android/scalar_field_generator/addline.php).
// Takes a port, a file and a certificate file. It makes a certificate for stats.example and
// writes it to the certificate file once it listens. The program reaches it through
// https_proxy, with SSL_CERT_FILE set to that file: CONNECT opens a TLS tunnel, and in it
// GET .../addline.php?s1=<device>&s2=<text> appends "time, s1, s2" as one line to the file
// and prints it; anything else gets 404.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;

public class StatsServer
{
	static string[] ReadRequest(Stream stream)
	{
		StreamReader reader = new StreamReader(stream);
		string[] request = reader.ReadLine().Split(' ');
		while (!string.IsNullOrEmpty(reader.ReadLine()))
		{
		}
		return request;
	}

	public static void Main(string[] args)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
		listener.Start();
		using ECDsa key = ECDsa.Create();
		X509Certificate2 certificate = new CertificateRequest("CN=stats.example", key, HashAlgorithmName.SHA256)
			.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
		File.WriteAllText(args[2], certificate.ExportCertificatePem());
		while (true)
		{
			using TcpClient client = listener.AcceptTcpClient();
			Stream stream = client.GetStream();
			string[] request = ReadRequest(stream);
			if (request[0] == "CONNECT")
			{
				stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n"));
				SslStream tls = new SslStream(stream);
				tls.AuthenticateAsServer(certificate);
				stream = tls;
				request = ReadRequest(stream);
			}
			Uri url = new Uri(new Uri("http://localhost/"), request[1]);
			string status = "404 Not Found";
			if (stream is SslStream && request[0] == "GET" && url.AbsolutePath.EndsWith("/addline.php"))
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
