// Stand-in for the open and save file dialogs (a host service, not rebuilt): both answer with
// FileName in AdventureMaps under the working folder.
using System.IO;
using UnityEngine;

/// <summary>
/// Chooses the map editor's data file.
/// </summary>
public class FileControllor : MonoBehaviour
{
    public static FileControllor Instance;
    private const string FileName = "AdventureMapConfig.json";

    private string FilePath
    {
        get { return Path.Combine(Directory.GetCurrentDirectory(), "AdventureMaps", FileName); }
    }

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// The file to open, or an empty string, as for a cancelled dialog, when it does not exist.
    /// </summary>
    public string OpenProject()
    {
        return File.Exists(FilePath) ? FilePath : string.Empty;
    }

    /// <summary>
    /// The file to save to; its folder is made if missing.
    /// </summary>
    public string SaveProject()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
        return FilePath;
    }
}
