/*
 * These tests run code outside a normal client session: a player built at another version, the map
 * editor scene, and editor tools of the hot-update assembly called in this process. Hot creates a
 * GameMgr and loads the hot dll on first use, then reuses them. InEditor runs a tool in the run's
 * folder and drives frames until the server logs the awaited line. That process-wide state is why
 * the class sits in one collection, which xUnit runs one test at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// The version gate, the map editor scene, the editor's upload tools (called as its menu would,
/// in play mode) and the debug start from the main scene.
/// </summary>
[Collection(InProcess)]
public class ToolsTests
{
    /// <summary>The tests that run the player loop in this process, one at a time.</summary>
    internal const string InProcess = "player loop in this process";
    /// <summary>
    /// The scene name StartupHook registers; passing it to Client starts the built player in that
    /// scene.
    /// </summary>
    internal const string DevLogin = "login-dev";
    /// <summary>
    /// Unity log text gathered while InEditor runs, so tests can check a tool's messages.
    /// </summary>
    readonly StringBuilder _log = new StringBuilder();

    [Fact]
    public void An_outdated_player_asks_for_the_update_unless_its_login_scene_loads_the_local_dll()
    {
        var dir = Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid().ToString("N"));
        try
        {
            var player = BuildPlayer(dir, "0.0.2");
            using (var run = new GameRun())
            {
                var screen = run.Client("wait 3\nscreen\nclick BtnGo\n", "", player);
                Assert.Contains("ObjFrame/Des \"当前版本:0.0.2\\n最新版本:0.0.1\\n", screen);
                // BtnGo opens the download page and quits, and EndsWith shows nothing follows the
                // quit.
                Assert.EndsWith("> click BtnGo\nOpenURL http://downloads.example/download\nApplication.Quit\n", screen);
                Assert.DoesNotContain("LoginView", screen);
                // The hook assembly is handed to the player, which then starts in the dev login
                // scene and skips the version frame.
                screen = run.Client("wait 3\nscreen\n", DevLogin, player, typeof(StartupHook).Assembly.Location);
                Assert.Contains("Canvas/LoginView/BtnEnter (button)", screen);
                Assert.DoesNotContain("ObjFrame", screen);
            }
        }
        finally
        {
            // Runs even when the build or a check fails, so each temporary build folder is
            // removed.
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void The_map_editor_makes_a_map_saves_it_loads_it_back_and_deletes_it()
    {
        using (var run = new GameRun())
        {
            var file = Path.Combine(run.Folder, "AdventureMaps", "AdventureMapConfig.json");
            var screen = run.Client("click FieldToolsDropdown\nclick Item 1: 新建地图\ntype InputX 4\ntype InputY 3\n" +
                "click CreatWindowPanel_list/StaffBtn(Clone)#2\nclick ConfirmBtn\n" +
                "click RightPanel/StaffBtn(Clone)#1\ntap 252 768\nclick RightPanel/StaffBtn(Clone)#3\ntap 444 768\n" +
                "click RightPanel/StaffBtn(Clone)#5\ntap 636 960\ntype DataName forest\n" +
                "click FieldToolsDropdown\nclick Item 4: 保存地图\nclick FieldToolsDropdown\nclick Item 4: 保存地图\nscreen\nclick N\n", Scenes.AdventureEditor);
            Assert.Contains("Canvas/LeftPanel/Name \"skeleton\"", screen);
            Assert.Contains("ConfirmWindow/Y (button)", screen);
            var map = File.ReadAllText(file);
            // A 4x3 map has 12 cells, stored as 12 entries of one object under the map key, hence
            // the 11 commas checked below.
            Assert.StartsWith("{\"forest|4x3\":{\"0x0|grass\":\"\",\"1x0|sand\":\"castle\",", map);
            Assert.Contains(",\"2x1|sand\":\"skeleton\",", map);
            Assert.Equal(11, map.Count(c => c == ','));

            screen = run.Client("click FieldToolsDropdown\nclick Item 6: 从文件打开\nclick DropdownList\nclick Item 1: forest|4x3\n" +
                "click ConfigSelect\ntap 444 768\nscreen\nclick FieldToolsDropdown\nclick Item 2: 打开地图\nclick DeleteBtn\nscreen\n", Scenes.AdventureEditor);
            Assert.Contains("DataName [input \"forest\"]\nCanvas/LeftPanel/Name \"castle\"", screen);
            // Deleting the only map leaves an empty object in the file.
            Assert.Equal("{}", File.ReadAllText(file));
            // No "!" note anywhere means every click and tap found its target.
            Assert.DoesNotContain("!", screen);
        }
    }

    [Fact]
    public void The_data_package_upload_posts_the_tables_and_a_bad_time_stops_it()
    {
        using (var run = new GameRun())
        {
            InEditor(run, () =>
            {
                // InitialData runs before the upload so the tables it posts are filled.
                Hot("HotFix_Project.Dev.DebugDataPackageEditor", "InitialData");
                Hot("HotFix_Project.Dev.DebugDataPackageEditor", "UploadDataPackage");
            }, "uploaddatapackage ->");
            var package = File.ReadAllText(Path.Combine(run.Folder, "ServerData", "DataPackage.json"));
            Assert.Contains("\"ServerCloseTime\":\"2099-12-31 23:59:59\"", package);
            Assert.Contains("\"CastleUnlockSettings\":[{\"Count\":1,\"RoleLv\":0},{\"Count\":2,\"RoleLv\":1}", package);

            // The hot assembly's static data is reached through reflection and dynamic, so the
            // next upload sees the bad close time.
            dynamic data = HotType("Game.GameGloble").GetField("Data").GetValue(null);
            data.Game[0].ServerCloseTime = "2099-13-31";
            // Null is passed as the awaited line because the tool throws before the wait loop
            // would read it.
            Assert.Throws<FormatException>(() => InEditor(run, () => Hot("HotFix_Project.Dev.DebugDataPackageEditor", "UploadDataPackage"), null));
            Assert.Contains("服务器开启和关闭时间格式不正确", _log.ToString());
            // One upload line in all shows the bad time stopped the second upload before it
            // posted.
            Assert.Single(run.ServerLog.Split('\n'), l => l.StartsWith("uploaddatapackage"));
        }
    }

    [Fact]
    public void Uploaded_announcements_show_in_the_settings_of_the_debug_start_from_the_main_scene()
    {
        using (var run = new GameRun())
        {
            var folder = Path.Combine(run.Folder, "Announcements");
            // Uploading before the folder exists throws.
            Assert.Throws<DirectoryNotFoundException>(() => Hot("HotFix_Project.Dev.DebugAnnouncementEditor", "UploadAnnouncement", folder));
            InEditor(run, () =>
            {
                Hot("HotFix_Project.Dev.DebugAnnouncementEditor", "CreateAnnouncementTemplate", folder);
                File.WriteAllText(Path.Combine(folder, "标题标题2.txt"), "今晚维护");
                Hot("HotFix_Project.Dev.DebugAnnouncementEditor", "UploadAnnouncement", folder);
            }, "UploadAnnoucement -> 2 announcements");

            var screen = run.Client("wait 3\nclick BtnSetting\nscreen\nclick Toggle2\nscreen\n", Scenes.Main);
            var infos = screen.Split('\n').Where(l => l.Contains("SettingInfo/DesInfo")).ToList();
            Assert.Equal(2, infos.Count);
            Assert.Contains(infos, l => l.EndsWith("\"内容内容\""));
            Assert.Contains(infos, l => l.EndsWith("\"今晚维护\""));
            Assert.Contains("SettingInfo/Toggle2", screen);
            Assert.DoesNotContain("SettingInfo/Toggle3", screen);
            var device = File.ReadAllText(Path.Combine(run.Folder, "PlayerData", "DeviceId.txt"));
            // The debug start logs in with the device id stored in DeviceId.txt.
            Assert.Contains("PgOp 1 -> 0 " + device + "\n", run.ServerLog);
            Assert.Contains("KV Announcement", run.ServerLog);
        }
    }

    /// <summary>
    /// Builds the main assembly, from a copy of its sources, as a player of another version.
    /// </summary>
    static string BuildPlayer(string dir, string version)
    {
        foreach (var part in new[] { "001_ILRuntime", "stubs" })
        {
            Copy(Path.Combine(GameRun.Root, part), Path.Combine(dir, part));
        }
        File.Copy(Path.Combine(GameRun.Root, "Directory.Build.props"), Path.Combine(dir, "Directory.Build.props"));
        var project = Path.Combine(dir, "001_ILRuntime", "Assembly-CSharp.csproj");
        // Builds the copied project with the given InformationalVersion, so the player reports
        // that version.
        var build = Process.Start(new ProcessStartInfo("dotnet", $"build \"{project}\" -c {GameRun.Config} -p:InformationalVersion={version}") { RedirectStandardOutput = true });
        // Output is read to the end before WaitForExit, so a full output pipe cannot stall the
        // build.
        var output = build.StandardOutput.ReadToEnd();
        build.WaitForExit();
        // A failed build shows its output as the failure message.
        Assert.True(build.ExitCode == 0, output);
        return Path.Combine(dir, "001_ILRuntime", "bin", GameRun.Config, "net10.0", "Assembly-CSharp.dll");
    }

    internal static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (var file in Directory.GetFiles(from))
        {
            File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        }
        // Recurses into every folder except bin, obj and GameServer, at any depth; the target is
        // always a fresh folder, so File.Copy never meets an existing file.
        foreach (var sub in Directory.GetDirectories(from).Where(d => !new[] { "bin", "obj", "GameServer" }.Contains(Path.GetFileName(d))))
        {
            Copy(sub, Path.Combine(to, Path.GetFileName(sub)));
        }
    }

    /// <summary>
    /// Runs an editor tool as its menu would in play mode, in the run's working folder, then runs
    /// frames until the server stand-in logs the line awaited.
    /// </summary>
    void InEditor(GameRun run, Action tool, string awaited)
    {
        Application.logMessageReceived += OnLog;
        var cwd = Directory.GetCurrentDirectory();
        // Relative paths used by the tool resolve inside the run's folder.
        Directory.SetCurrentDirectory(run.Folder);
        try
        {
            tool();
            // At most 300 frames with 20 ms pauses; the Assert below fails if the line never came.
            for (var i = 0; i < 300 && !run.ServerLog.Contains(awaited); i++)
            {
                EngineLoop.Frame();
                Thread.Sleep(20);
            }
            Assert.Contains(awaited, run.ServerLog);
        }
        finally
        {
            // Restored even when the tool throws, so later tests see the old folder and no extra
            // log handler.
            Directory.SetCurrentDirectory(cwd);
            Application.logMessageReceived -= OnLog;
        }
    }

    void OnLog(string text, string stack, LogType type)
    {
        _log.AppendLine(text);
    }

    /// <summary>
    /// Calls the hot-update assembly as the main assembly does, loaded once as GameMgr.InitialIL loads it.
    /// </summary>
    static object Hot(string type, string method, params object[] args)
    {
        // Instance is null only on the first call in the process; later calls reuse the same
        // loaded domain.
        if (GameMgr.Instance == null)
        {
            new GameObject("GameMgr").AddComponent<GameMgr>();
            GameMgr.ILMgr.Init(() => { });
            var dll = Path.Combine(GameRun.Root, "001_ILRuntime", "bin", GameRun.Config, "net10.0", "Assets", "StreamingAssets", "HotFix_Project.dll");
            GameMgr.ILMgr.LoadAssembly(File.ReadAllBytes(dll), null);
        }
        // A static method, so no instance is passed.
        return GameMgr.ILMgr.appdomain.Invoke(type, method, null, args);
    }

    static Type HotType(string name)
    {
        // First throws unless the hot assembly is already loaded, as Hot does on its first call.
        return AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == "HotFix_Project").GetType(name);
    }
}

/// <summary>
/// Loaded into a player by DOTNET_STARTUP_HOOKS: registers "login-dev", the login scene built by the
/// start's own builder and saved with GameMgr's inspector switch LoadFixDev ticked.
/// </summary>
static class StartupHook
{
    public static void Initialize()
    {
        // BuildLogin is private and static, so it is reached by reflection.
        var login = typeof(Scenes).GetMethod("BuildLogin", BindingFlags.NonPublic | BindingFlags.Static);
        EngineLoop.RegisterScene(ToolsTests.DevLogin, () =>
        {
            login.Invoke(null, null);
            // The switch is set after the scene is built, on the GameMgr that BuildLogin created.
            UnityEngine.Object.FindObjectOfType<GameMgr>().LoadFixDev = true;
        });
    }
}
