using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;

namespace VelneRa.Common.Library.Tests;

/// <summary>
/// A small HTTP server on 127.0.0.1 and a free port: it answers every request with what it
/// received as JSON, a reply header X-Reply, and 404 for paths under /missing.
/// </summary>
public sealed class EchoServer : IDisposable
{
	private readonly HttpListener _Listener = new();

	public string Url { get; }

	public EchoServer()
	{
		Url = $"http://127.0.0.1:{FreePort()}/";
		_Listener.Prefixes.Add(Url);
		_Listener.Start();
		_ = Task.Run(Serve);
	}

	/// <summary>
	/// A port on 127.0.0.1 that nothing listens on now.
	/// </summary>
	public static int FreePort()
	{
		TcpListener lProbe = new(IPAddress.Loopback, 0);
		lProbe.Start();
		int lPort = ((IPEndPoint)lProbe.LocalEndpoint).Port;
		lProbe.Stop();
		return lPort;
	}

	private async Task Serve()
	{
		while (_Listener.IsListening)
		{
			HttpListenerContext lContext;
			try { lContext = await _Listener.GetContextAsync(); }
			catch (Exception) { return; }

			HttpListenerRequest lRequest = lContext.Request;
			string lBody = await new StreamReader(lRequest.InputStream).ReadToEndAsync();
			string lReply = JsonConvert.SerializeObject(new
			{
				Method = lRequest.HttpMethod,
				lRequest.ContentType,
				Body = lBody,
				Token = lRequest.Headers["X-Token"],
			});

			lContext.Response.StatusCode = lRequest.Url!.AbsolutePath.StartsWith("/missing") ? 404 : 200;
			lContext.Response.Headers["X-Reply"] = "yes";
			byte[] lBytes = Encoding.UTF8.GetBytes(lReply);
			await lContext.Response.OutputStream.WriteAsync(lBytes);
			lContext.Response.Close();
		}
	}

	public void Dispose() => _Listener.Close();
}
