/*
 * Loads the saved configuration, then builds a Spectre.Console.Cli command app and registers each
 * subcommand with its help text and examples. It returns the exit code of whichever command the
 * arguments select.
 */
using DAM.Helper;
using Spectre.Console.Cli;
using DAM.Commands;

namespace DAM
{
    internal class Program
    {
        public static async Task<int> Main(string[] args)
        {
            var app = new CommandApp();
            // This runs before Run so that every command sees Config already loaded, or null when
            // no file exists.
            ConfigLoader.TryLoad();

            app.Configure(cfg =>
            {
                cfg.SetApplicationName("dam");
                cfg.SetApplicationVersion("0.0.1a");
                cfg.AddCommand<InfoCommand>("info").WithDescription("Info about DAM.");
                cfg.AddCommand<SetupCommand>("setup").WithDescription("Sets up DAM.");
                cfg.AddCommand<ListCommand>("list").WithDescription("Lists all installed addons.");
                cfg.AddCommand<UpdateCommand>("update").WithDescription("Updates all addons.");
                // WithExample takes the tokens shown in help: the command name followed by a
                // package name.
                cfg.AddCommand<SearchCommand>("search").WithDescription("Search for a package by name.")
                    .WithExample(["search", "DBM"]);
                cfg.AddCommand<InstallCommand>("install").WithDescription("Install a package by name.")
                    .WithExample(["install", "DBM"]);
                cfg.AddCommand<RemoveCommand>("remove").WithDescription("Remove an installed package by name.")
                    .WithExample(["remove", "DBM"]);
                cfg.AddCommand<BackupCommand>("backup").WithDescription("Backups all installed addons and your interface config to a zip file.");
                cfg.AddCommand<RestoreCommand>("restore").WithDescription("Restores all installed addons and your interface config from a zip file.");
            });

            // The selected command's integer result becomes the process exit code.
            return app.Run(args);
        }
    }
}
