// Stand-in for the lab's results server: answers the app's result query from the data file it
// ships (data/results.json), on 127.0.0.1 (port by --urls, by default the app's setting's).
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;

namespace PatientenAuskunftServer
{
    public static class Server
    {
        public const string DefaultUrl = "http://127.0.0.1:5080";

        public static void Main(string[] args) => Create(args).Run();

        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            if (!args.Any(a => a.StartsWith("--urls")))
                builder.WebHost.UseUrls(DefaultUrl);
            var app = builder.Build();
            var results = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "results.json"))).AsArray();

            app.MapGet("/api/results/{code}", (string code, string lastname, string dateOfBirth) =>
            {
                var entry = results.FirstOrDefault(r => string.Equals((string)r["code"], code, StringComparison.OrdinalIgnoreCase));
                if (entry == null)
                    return Results.Problem(title: "No result for this code.", statusCode: StatusCodes.Status404NotFound);
                if (!string.Equals(((string)entry["lastname"]).Trim(), lastname?.Trim(), StringComparison.OrdinalIgnoreCase)
                    || (string)entry["dateOfBirth"] != dateOfBirth)
                    return Results.Problem(title: "Last name or birth date do not fit the code.", statusCode: StatusCodes.Status400BadRequest);
                if (!(bool)entry["final"])
                    return Results.Problem(title: "The result is not final yet.", statusCode: StatusCodes.Status409Conflict);
                return Results.Json(new
                {
                    display = entry["display"],
                    result = new { raw = entry["result"].ToJsonString() }
                });
            });
            return app;
        }
    }
}
