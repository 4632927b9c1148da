// Stand-in of the asset-bundle server: serves the placeholder bundles of bundles/ as static files.
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public static class AssetServer
{
    /// <summary>
    /// Starts serving bundles/ at http://127.0.0.1:port/v3/ResourcesBundles/ (port 0 = a free one)
    /// and returns the running app; its base url is in Urls.
    /// </summary>
    public static WebApplication Start(int port = 0)
    {
        WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls("http://127.0.0.1:" + port);
        WebApplication app = builder.Build();
        app.UseStaticFiles(new StaticFileOptions
        {
            FileProvider = new PhysicalFileProvider(Path.Combine(AppContext.BaseDirectory, "bundles")),
            RequestPath = "/v3/ResourcesBundles",
            ServeUnknownFileTypes = true
        });
        app.StartAsync().Wait();
        return app;
    }

    public static void Main(string[] args)
    {
        int i = Array.IndexOf(args, "--port");
        WebApplication app = Start(i >= 0 ? int.Parse(args[i + 1]) : 0);
        Console.WriteLine(app.Urls.First());
        app.WaitForShutdown();
    }
}
