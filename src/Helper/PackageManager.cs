/*
 * Fetches the repository index and addon zips over one shared HttpClient, unpacks the zips into
 * Interface/AddOns, and saves the installed list after each install or removal. Every member reads
 * Config, which throws until setup has run.
 */
using System.IO.Compression;
using DAM.Models;
using Newtonsoft.Json;

namespace DAM.Helper;

public static class PackageManager
{
    private static readonly HttpClient Http = new();

    public static DAMConfig Config =>
        ConfigLoader.Config ?? throw new InvalidOperationException("DAM is not set up yet, run: dam setup");

    private static string AddOnsPath => Path.Combine(Config.GamePath, "Interface", "AddOns");

    public static async Task<List<Package>> GetPackagesAsync()
    {
        var json = await Http.GetStringAsync($"{Config.RepositoryUrl}/index.json");
        return JsonConvert.DeserializeObject<List<Package>>(json);
    }

    public static async Task InstallAsync(Package package)
    {
        using var zip = new ZipArchive(await Http.GetStreamAsync($"{Config.RepositoryUrl}/{package.Name}.zip"));
        zip.ExtractToDirectory(AddOnsPath, true);
        package.Folders = zip.Entries.Select(e => e.FullName.Split('/')[0]).Distinct().ToList();
        // Folders now holds the top path part of each entry, so Foo/a.lua and FooLib/b.lua give
        // Foo and FooLib. Any old record with that exact name is replaced.
        Config.Installed.RemoveAll(p => p.Name == package.Name);
        Config.Installed.Add(package);
        ConfigLoader.Save();
    }

    public static void Remove(string name)
    {
        var package = Config.Installed.Find(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
            ?? throw new InvalidOperationException($"{name} is not installed.");
        // Folders are deleted before the record is dropped and saved, so if a delete throws, the
        // package stays listed.
        foreach (var folder in package.Folders)
        {
            Directory.Delete(Path.Combine(AddOnsPath, folder), true);
        }
        Config.Installed.Remove(package);
        ConfigLoader.Save();
    }
}
