/*
 * Console commands over the addon repository and the installed list. List reads only the saved
 * config. Search, install and update first download the repository index through
 * PackageManager.GetPackagesAsync and then filter it. Install, update and remove leave the file
 * work and the saving to PackageManager.
 */
using DAM.Helper;
using Spectre.Console;
using Spectre.Console.Cli;

namespace DAM.Commands;

public class NameSettings : CommandSettings
{
    [CommandArgument(0, "<name>")]
    public string Name { get; set; }
}

public class ListCommand : Command
{
    public override int Execute(CommandContext context, CancellationToken cancellationToken)
    {
        foreach (var package in PackageManager.Config.Installed)
        {
            AnsiConsole.WriteLine($"{package.Name} {package.Version}");
        }
        return 0;
    }
}

public class SearchCommand : AsyncCommand<NameSettings>
{
    public override async Task<int> ExecuteAsync(CommandContext context, NameSettings settings, CancellationToken cancellationToken)
    {
        foreach (var package in await PackageManager.GetPackagesAsync())
        {
            // This is a case-insensitive substring match, so "fo" finds "FooBar", and an empty
            // name lists every package.
            if (package.Name.Contains(settings.Name, StringComparison.OrdinalIgnoreCase))
            {
                AnsiConsole.WriteLine($"{package.Name} {package.Version}");
            }
        }
        return 0;
    }
}

public class InstallCommand : AsyncCommand<NameSettings>
{
    public override async Task<int> ExecuteAsync(CommandContext context, NameSettings settings, CancellationToken cancellationToken)
    {
        var package = (await PackageManager.GetPackagesAsync())
            .Find(p => p.Name.Equals(settings.Name, StringComparison.OrdinalIgnoreCase))
            ?? throw new InvalidOperationException($"No package named {settings.Name}.");
        await PackageManager.InstallAsync(package);
        AnsiConsole.WriteLine($"Installed {package.Name} {package.Version}.");
        return 0;
    }
}

public class RemoveCommand : Command<NameSettings>
{
    public override int Execute(CommandContext context, NameSettings settings, CancellationToken cancellationToken)
    {
        PackageManager.Remove(settings.Name);
        return 0;
    }
}

public class UpdateCommand : AsyncCommand
{
    public override async Task<int> ExecuteAsync(CommandContext context, CancellationToken cancellationToken)
    {
        foreach (var package in await PackageManager.GetPackagesAsync())
        {
            // A package is reinstalled only if it is installed under the same exact-case name with
            // a different version string, for example installed Foo 1.0 against index Foo 1.1. Any
            // difference counts, not just a higher version, and packages that are not installed
            // are skipped.
            if (PackageManager.Config.Installed.Exists(p => p.Name == package.Name && p.Version != package.Version))
            {
                await PackageManager.InstallAsync(package);
                AnsiConsole.WriteLine($"Updated {package.Name} to {package.Version}.");
            }
        }
        return 0;
    }
}
