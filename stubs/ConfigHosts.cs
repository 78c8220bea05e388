// Stand-in for the game's config hosts: answers every request with one file, as the HTTP proxy of both.
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

public static class ConfigHosts {
	public static void Serve (string file, int port) {
		var listener = new HttpListener ();
		listener.Prefixes.Add ("http://*:" + port + "/");
		listener.Start ();
		var bytes = File.ReadAllBytes (file);
		Task.Run (() => {
			while (true)
				listener.GetContext ().Response.Close (bytes, true);
		});
		WebRequest.DefaultWebProxy = HttpClient.DefaultProxy = new WebProxy ("localhost", port);
	}
}
