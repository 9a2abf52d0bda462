// Stand-in for the REST backend that ItemsService calls: a table service under
// /api/v2/<service>/_table/ that wraps its rows in {"resource": [...]}. It serves the rows of the
// tables "category" and "msg_text" from a JSON data file (data.json beside it, or --data FILE; dotnet
// run starts it in this folder) and answers only the three requests that ItemsService makes.
using System.Text.Json.Nodes;

var app = WebApplication.CreateBuilder(args).Build();
var data = JsonNode.Parse(File.ReadAllText(app.Configuration["data"] ?? "data.json"))!;
var categories = data["category"]!.AsArray();
var messages = data["msg_text"]!.AsArray();

app.MapGet("/api/v2/{service}/_table/category", () => new { resource = categories });

// filter is "fk_category=N".
app.MapGet("/api/v2/{service}/_table/msg_text", (string filter) =>
{
    var category = int.Parse(filter.Split('=')[1]);
    return new { resource = messages.Where(m => (int)m!["fk_category"]! == category) };
});

app.MapPost("/api/v2/{service}/_table/Item/getCategory", (JsonObject item) =>
{
    var message = messages.FirstOrDefault(m => (int)m!["id_msg"]! == (int)item["id_msg"]!)?.DeepClone();
    if (message == null)
    {
        return Results.NotFound();
    }
    var category = categories.FirstOrDefault(c => (int)c!["id_category"]! == (int)message["fk_category"]!);
    message["category"] = category?["category_type"]?.DeepClone();
    return Results.Json(message);
});

app.Run();
