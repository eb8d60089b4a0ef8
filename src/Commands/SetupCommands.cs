/*
 * Info reports whether a config exists, and setup builds a new config from two prompts and then
 * saves it.
 */
using DAM.Helper;
using DAM.Models;
using Spectre.Console;
using Spectre.Console.Cli;

namespace DAM.Commands;

public class InfoCommand : Command
{
    public override int Execute(CommandContext context, CancellationToken cancellationToken)
    {
        AnsiConsole.WriteLine("DAM is a command-line addon manager for World of Warcraft.");
        // This reads ConfigLoader.Config directly rather than PackageManager.Config, so it prints
        // a hint instead of throwing when setup has not run.
        AnsiConsole.WriteLine(ConfigLoader.Config == null
            ? "DAM is not set up yet, run: dam setup"
            : $"Game folder: {ConfigLoader.Config.GamePath}");
        return 0;
    }
}

public class SetupCommand : Command
{
    public override int Execute(CommandContext context, CancellationToken cancellationToken)
    {
        // Rerunning setup keeps the existing installed list, so addons already tracked are not
        // forgotten.
        ConfigLoader.Config = new DAMConfig
        {
            GamePath = AnsiConsole.Ask<string>("Game folder:"),
            RepositoryUrl = AnsiConsole.Ask<string>("Addon repository URL:"),
            Installed = ConfigLoader.Config?.Installed ?? [],
        };
        ConfigLoader.Save();
        return 0;
    }
}
