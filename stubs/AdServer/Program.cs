// Stand-in for the game's ad server: answers GET /games/init with the interstitial frequency given on its
// command line, on 127.0.0.1 at the port given. Usage: dotnet run --project stubs/AdServer PORT FREQUENCY
using System;
using System.Net;
using System.Text;

public static class AdServer
{
	public static int Main(string[] args)
	{
		int port;
		int frequency;
		if (args.Length != 2 || !int.TryParse(args[0], out port) || !int.TryParse(args[1], out frequency))
		{
			Console.Error.WriteLine("usage: dotnet run --project stubs/AdServer PORT FREQUENCY");
			return 2;
		}
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Console.WriteLine("ad server on 127.0.0.1:" + port + ", interstitial_freq " + frequency);
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			bool init = context.Request.HttpMethod == "GET" && context.Request.Url.AbsolutePath == "/games/init";
			byte[] body = Encoding.UTF8.GetBytes(init ? "{\"result\": {\"interstitial_freq\": " + frequency + "}}" : "not found");
			context.Response.StatusCode = init ? 200 : 404;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}
}
