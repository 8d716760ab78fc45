/*
 * Serves the ad frequency from a local HTTP listener and uses WWW_HOSTS to point the game's host
 * at it. The main menu fetches it, then two replies the game should reject are served and the
 * frequency must stay 6. The listener loop runs on a pool thread and reads reply on each request,
 * so changing reply between fetches changes what the next fetch receives.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

public class AdServerTests : Play
{
	[Fact]
	public void MainMenuTakesTheServedInterstitialFrequencyAndKeepsItOnABadReply()
	{
		// Port 0 lets the system pick a free port, and the probe is stopped at once so the
		// HttpListener can bind that same port.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		HttpListener server = new HttpListener();
		server.Prefixes.Add("http://127.0.0.1:" + port + "/");
		server.Start();
		string reply = "{\"result\": {\"interstitial_freq\": 6}}";
		string asked = null;
		Task.Run(() =>
		{
			while (server.IsListening)
			{
				HttpListenerContext context = server.GetContext();
				asked = context.Request.Url.PathAndQuery;
				byte[] body = Encoding.UTF8.GetBytes(reply);
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		});
		Environment.SetEnvironmentVariable("WWW_HOSTS", "s01.gamehost.example=127.0.0.1:" + port);
		try
		{
			Run("wait 6", "wait 1");
			Assert.Equal("/games/init?game_id=mtp3d_android", asked);
			Assert.Equal(6, yoyosamp.InterstitFreq);
			Assert.Contains("New Freq is 6", Log);
			foreach (string bad in new[] { "{\"ads\": {\"interstitial_freq\": 2}}", "{\"result\": {\"interstitial_freq\": \"two\"}}" })
			{
				reply = bad;
				Find<yoyosamp>().StartCoroutine("FetchInterstitFreq");
				Run("wait 1");
				Assert.Equal(6, yoyosamp.InterstitFreq);
			}
			// The menu's fetch and the two restarted ones each logged No error, so the rejected
			// bodies still arrived as completed requests.
			Assert.Equal(3, Log.Split("No error").Length - 1);
		}
		finally
		{
			// Play resets static fields but not environment variables, so the routing is removed
			// here even when an assertion fails.
			Environment.SetEnvironmentVariable("WWW_HOSTS", null);
			server.Stop();
		}
	}
}
