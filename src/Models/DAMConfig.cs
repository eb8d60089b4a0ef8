/*
 * Holds the saved game folder, the repository address and the installed package list.
 */
namespace DAM.Models;

public class DAMConfig
{
    public string GamePath { get; set; }
    public string RepositoryUrl { get; set; }
    public List<Package> Installed { get; set; } = [];
}
