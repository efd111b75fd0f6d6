// Stand-in for the game's data server: answers GET /getdata/data.php?ID=<id> with the data file kept
// beside it for that id (data/<id>.txt), and 404 for an id it lacks. The start command binds it to
// 127.0.0.1 with --urls.
var data = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "data")).ToDictionary(Path.GetFileNameWithoutExtension);
var app = WebApplication.Create(args);
app.MapGet("/getdata/data.php", (string ID) => data.TryGetValue(ID, out var file) ? Results.Text(File.ReadAllText(file)) : Results.NotFound());
app.Run();
