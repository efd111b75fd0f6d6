/*
 * Drives DB.GET against a hand-run loopback TCP listener. It checks that the answer, or a refused
 * connection's error, is logged only once frames see the request done.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class GameData : Game
{
	static WWW Get(TcpListener listener) =>
		GameObject.Find("DB").GetComponent<DB>().GET($"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/getdata/data.php?ID=LHDS");

	static void FramesUntilDone(WWW www)
	{
		for (int i = 0; i < 300 && !www.isDone; i++)
			Do("frame");
		// One more frame runs after isDone, because the coroutine steps past its WWW, and logs,
		// only on a frame that finds it done.
		Do("frame");
	}

	[Fact]
	public void AnswerIsLoggedOnceTheRequestIsDone()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		var www = Get(listener);
		using (var client = listener.AcceptTcpClient())
		{
			var stream = client.GetStream();
			var request = new StreamReader(stream);
			while (request.ReadLine() != "") { }
			// The request's headers are read but no reply has been sent, so this frame must log
			// nothing.
			Do("frame");
			Assert.Equal(0, Logged("WWW Ok!: ID=LHDS"));
			stream.Write("HTTP/1.1 200 OK\r\nContent-Length: 7\r\nConnection: close\r\n\r\nID=LHDS"u8);
		}
		FramesUntilDone(www);
		Assert.Equal(1, Logged("WWW Ok!: ID=LHDS"));
	}

	[Fact]
	public void RefusedRequestLogsTheError()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		// Stopping the listener leaves its port closed, so the connection is refused.
		listener.Stop();
		var www = Get(listener);
		FramesUntilDone(www);
		Assert.Equal(1, Logged($"WWW Error: Connection refused ({listener.LocalEndpoint})"));
	}
}
