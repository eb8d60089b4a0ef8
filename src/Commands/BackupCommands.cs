/*
 * Backup zips every file under the game folder's Interface and WTF subfolders, and restore
 * extracts such a zip back into the game folder, overwriting existing files. Both read the game
 * folder through PackageManager.Config, so they throw before touching any file if setup has not
 * run.
 */
using System.IO.Compression;
using DAM.Helper;
using Spectre.Console.Cli;

namespace DAM.Commands;

public class FileSettings : CommandSettings
{
    [CommandArgument(0, "<file>")]
    public string File { get; set; }
}

public class BackupCommand : Command<FileSettings>
{
    public override int Execute(CommandContext context, FileSettings settings, CancellationToken cancellationToken)
    {
        var game = PackageManager.Config.GamePath;
        using var zip = ZipFile.Open(settings.File, ZipArchiveMode.Create);
        foreach (var folder in new[] { "Interface", "WTF" }.Select(f => Path.Combine(game, f)).Where(Directory.Exists))
        {
            foreach (var file in Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories))
            {
                // Entry names are relative to the game folder, so Game\WTF\Config.wtf is stored as
                // WTF\Config.wtf and restore puts it back in place.
                zip.CreateEntryFromFile(file, Path.GetRelativePath(game, file));
            }
        }
        return 0;
    }
}

public class RestoreCommand : Command<FileSettings>
{
    public override int Execute(CommandContext context, FileSettings settings, CancellationToken cancellationToken)
    {
        ZipFile.ExtractToDirectory(settings.File, PackageManager.Config.GamePath, true);
        return 0;
    }
}
