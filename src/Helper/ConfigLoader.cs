/*
 * Keeps one process-wide DAMConfig in a static property. It is filled from a JSON file under the
 * user's application-data folder, and Save writes it back to that same path.
 */
using DAM.Models;
using Newtonsoft.Json;

namespace DAM.Helper;

public static class ConfigLoader
{
    public static DAMConfig Config { get; set; } = null;

    public static void TryLoad()
    {
        var configPath = GetConfigPath();

        // A missing or whitespace-only file leaves Config as it was, which is null unless
        // something else has set it.
        if (!File.Exists(configPath))
        {
            return;
        }

        var content = File.ReadAllText(configPath);
        if (string.IsNullOrWhiteSpace(content))
        {
            return;
        }

        Config = JsonConvert.DeserializeObject<DAMConfig>(content)!;
    }

    public static void Save()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(GetConfigPath()));
        File.WriteAllText(GetConfigPath(), JsonConvert.SerializeObject(Config));
    }

    private static string GetConfigPath()
    {
        return Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "quavotro-addon-manager",
            "config.json"
            );
    }
}
