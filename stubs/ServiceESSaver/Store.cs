// Part of the stand-in for the ESSaver web service: its data folder. The answers come from the
// files there (rights.json, minmax.json, version.json, characteristics.xml, the installer); what
// the service is sent goes to kept/*.json, one JSON array per operation.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ServiceESSaver;

public class Store
{
    readonly string folder;
    readonly object gate = new object();

    public Store(string folder, string seedFolder)
    {
        this.folder = Path.GetFullPath(folder);
        Directory.CreateDirectory(Path.Combine(this.folder, "kept"));
        // A data folder of one's own starts from the repo's files.
        foreach (string seed in Directory.GetFiles(seedFolder))
        {
            string target = Path.Combine(this.folder, Path.GetFileName(seed));
            if (!File.Exists(target))
                File.Copy(seed, target);
        }
    }

    public string PathOf(string name) => Path.Combine(folder, name);

    /// <summary>The value kept under key (case-insensitive) in a JSON object file, or null.</summary>
    public JsonNode Lookup(string file, string key)
    {
        var obj = JsonNode.Parse(File.ReadAllText(PathOf(file))).AsObject();
        return obj.FirstOrDefault(p => string.Equals(p.Key, key ?? "", StringComparison.OrdinalIgnoreCase)).Value;
    }

    /// <summary>Appends one record to kept/NAME.json.</summary>
    public void Keep(string name, JsonObject record)
    {
        lock (gate)
        {
            string path = Path.Combine(folder, "kept", name + ".json");
            var list = File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path)).AsArray() : new JsonArray();
            record["Received"] = DateTime.Now.ToString("s");
            list.Add(record);
            File.WriteAllText(path, list.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
        }
    }
}
