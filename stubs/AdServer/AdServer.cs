// Stand-in for the company's ad server (IN_APP_AD_URL and the icons URL), serving a folder on loopback;
// the game reaches it through the http_proxy setting. The folder holds apps.txt (name|description|icon|url, again for each app) and the icons.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public class AdServer {
	public static void Main(string[] args) {
		WebApplication app = Start(args[0], args.Length > 1 ? args[1] : "http://127.0.0.1:8080");
		app.WaitForShutdown();
	}

	public static WebApplication Start(string folder, string url) {
		WebApplicationBuilder builder = WebApplication.CreateBuilder();
		builder.Logging.ClearProviders();
		WebApplication app = builder.Build();
		app.MapPost("/in_app_ad.php", (HttpRequest request) => {
			Console.WriteLine("ad server: list for platform " + request.Form["platform"] + ", language " + request.Form["language"]);
			return File.ReadAllText(Path.Combine(folder, "apps.txt"));
		});
		app.MapGet("/icons/{name}", (string name) => {
			string path = Path.Combine(folder, name);
			return File.Exists(path) ? Results.Bytes(File.ReadAllBytes(path)) : Results.NotFound();
		});
		app.Urls.Add(url);
		app.Start();
		Console.WriteLine("ad server serving " + folder + " on " + string.Join(" ", app.Urls));
		return app;
	}
}
