using DAM.Models;
using Newtonsoft.Json;

namespace DAM.Helper;

public static class ConfigLoader
{
    private static DAMConfig Config { get; set; } = null;

    public static void TryLoad()
    {
        var configPath = GetConfigPath();

        // No file or an empty file is not an error; Config then stays null.
        if (!File.Exists(configPath))
        {
            return;
        }

        var content = File.ReadAllText(configPath);
        if (string.IsNullOrWhiteSpace(content))
        {
            return;
        }

        // The null-forgiving operator only silences the compiler; JSON that deserializes to null
        // still leaves Config null.
        Config = JsonConvert.DeserializeObject<DAMConfig>(content)!;
    }

    /// <summary>
    /// The config lives in the per-user application data folder.
    /// </summary>
    private static string GetConfigPath()
    {
        return Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "quavotro-addon-manager",
            "config.lx"
            );
    }
}
