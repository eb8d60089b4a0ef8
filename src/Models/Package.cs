namespace DAM.Models;

public class Package
{
    public string Name { get; set; }
    public string Version { get; set; }

    // The top folders its zip put into AddOns, kept when it is installed.
    public List<string> Folders { get; set; } = [];
}
