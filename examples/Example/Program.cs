using System;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.cebra.toolAPI.Inca;

/// <summary>
/// Connects to the tool (started automatically, or already running with --no-start), prints the
/// data base path, opens the current data base, lists its top folders and closes the tool.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        Inca inca = args.Length > 0 && args[0] == "--no-start" ? new Inca(false) : new Inca();
        if (inca.IsToolErrorAvailable())
        {
            Console.WriteLine("No tool: " + inca.GetToolErrorCode() + " " + inca.GetToolErrorMessage());
            return 1;
        }
        Console.WriteLine("Data base path: " + inca.GetDataBasePath());
        IncaDataBase db = inca.GetCurrentDataBase();
        Console.WriteLine("Data base: " + db.GetName());
        foreach (Folder folder in db.GetAllFolders())
            Console.WriteLine("  folder " + folder.GetName());
        inca.CloseTool();
        return 0;
    }
}
