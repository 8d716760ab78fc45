// Stand-in for the Unity engine (not Unity): WWW, a real HTTP GET that does not hold up the frame.
// WWW_HOSTS (host=address:port, several separated by commas) sends a named host's requests to an address of this machine.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient client = new HttpClient();
		readonly Task<string> request;

		public WWW(string url)
		{
			request = client.GetStringAsync(Route(url));
		}

		public bool isDone { get { return request.IsCompleted; } }

		public string text { get { return request.IsCompletedSuccessfully ? request.Result : ""; } }

		/// <summary>
		/// Null on success, else the reason.
		/// </summary>
		public string error { get { return request.IsFaulted ? request.Exception.InnerException.Message : null; } }

		static string Route(string url)
		{
			UriBuilder uri = new UriBuilder(url);
			foreach (string pair in (Environment.GetEnvironmentVariable("WWW_HOSTS") ?? "").Split(','))
			{
				string[] parts = pair.Split('=');
				if (parts.Length == 2 && parts[0].Trim() == uri.Host)
				{
					Uri to = new Uri("http://" + parts[1].Trim());
					uri.Host = to.Host;
					uri.Port = to.Port;
				}
			}
			return uri.Uri.ToString();
		}
	}
}
