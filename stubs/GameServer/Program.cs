// Stand-in for the game server and the resource server (not the game server: it computes no game
// results). Answers the client's HTTP calls with plain replies, keeps accounts and uploads in a data
// folder and serves the files of one folder as the resource server.
// Usage: GameServer [--setting <file>] [--data <folder>] [--res <folder>]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public static class Program
{
    /// <summary>
    /// The timer checks (RequestCode) and the time stamp (UpdateDataCode) each one moves to now.
    /// </summary>
    private static readonly Dictionary<int, int> TimerChecks = new Dictionary<int, int>
    {
        { 14, 45 }, // CheckFatigue -> FatigueTime
        { 22, 4 },  // CheckFreeChest -> FreeChestUpdateTime
        { 23, 9 },  // CheckPower -> PowerUpdateTime
        { 26, 14 }, // TaskCheck -> TaskUpdateTime
        { 44, 17 }, // CheckShopItems -> ShopUpdateTime
        { 46, 40 }, // WeeklyActivityCheck -> WeeklyActivityUpdateTime
        { 54, 35 }, // CastleGain -> CastleGainTime
        { 67, 47 }, // CheckArenaShopItems -> ShopArenaUpdateTime
        { 69, 75 }, // NeutralHeroCheck -> NeutralUpdateTime
    };

    /// <summary>
    /// The role's time stamps that a new role gets set to now.
    /// </summary>
    private static readonly string[] RoleTimes =
    {
        "PowerUpdateTime", "FatigueUpdateTime", "FreeChestUpdateTime", "TaskUpdateTime", "WeeklyActivityUpdateTime",
        "NeutralUpdateTime", "ShopUpdateTime", "ShopArenaUpdateTime", "LastCastleGainTime",
    };

    private static string dataDir;
    private static string resDir;
    private static string apiPrefix;
    private static string resPrefix;

    public static int Main(string[] args)
    {
        var settingFile = Path.Combine(AppContext.BaseDirectory, "GameServerSetting.json");
        dataDir = Path.GetFullPath("ServerData");
        resDir = Path.Combine(AppContext.BaseDirectory, "res");
        for (var i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--setting": settingFile = args[i + 1]; break;
                case "--data": dataDir = Path.GetFullPath(args[i + 1]); break;
                case "--res": resDir = Path.GetFullPath(args[i + 1]); break;
                default:
                    Console.Error.WriteLine("usage: GameServer [--setting <file>] [--data <folder>] [--res <folder>]");
                    return 2;
            }
        }
        var setting = Parse(File.ReadAllText(settingFile));
        apiPrefix = ((string)setting["ServerAddress"]).TrimEnd('/') + "/";
        resPrefix = ((string)setting["ResourcesServerAddress"]) + setting["ResourcesKey"] + "/";
        Directory.CreateDirectory(Path.Combine(dataDir, "Accounts"));

        var listener = new HttpListener();
        listener.Prefixes.Add(apiPrefix);
        listener.Prefixes.Add(resPrefix);
        listener.Start();
        Console.WriteLine($"GameServer stand-in listening on {apiPrefix} and {resPrefix} (data {dataDir}, res {resDir})");
        while (true)
        {
            var context = listener.GetContext();
            try
            {
                Handle(context);
            }
            catch (Exception e)
            {
                Console.WriteLine($"{context.Request.Url} -> 500 {e.Message}");
                try
                {
                    Reply(context, 500, e.Message);
                }
                catch (Exception)
                {
                }
            }
        }
    }

    private static void Handle(HttpListenerContext context)
    {
        var url = context.Request.Url.GetLeftPart(UriPartial.Path);
        if (url.StartsWith(resPrefix, StringComparison.OrdinalIgnoreCase))
        {
            ServeResource(context, Uri.UnescapeDataString(url.Substring(resPrefix.Length)));
            return;
        }
        var api = url.StartsWith(apiPrefix, StringComparison.OrdinalIgnoreCase) ? url.Substring(apiPrefix.Length).ToLowerInvariant() : url;
        string body;
        using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
        {
            body = reader.ReadToEnd();
        }
        switch (api)
        {
            case "api/pgop":
                PgOp(context, body);
                break;
            case "api/kv":
                var key = (string)Parse(body)["Key"];
                var value = "[]";
                var file = Path.Combine(dataDir, "Announcements.json");
                if (key == "Announcement" && File.Exists(file))
                {
                    value = File.ReadAllText(file);
                }
                Console.WriteLine($"KV {key} -> {value.Length} chars");
                Reply(context, 200, new JObject { ["Value"] = value }.ToString(Formatting.None));
                break;
            case "api/getkeyvalue":
                Console.WriteLine($"GetKeyValue {body} -> []");
                Reply(context, 200, "[]");
                break;
            case "api/uploadannoucement":
                var announcements = Parse(body)["Announcements"] as JArray ?? new JArray();
                File.WriteAllText(Path.Combine(dataDir, "Announcements.json"), announcements.ToString(Formatting.None));
                Console.WriteLine($"UploadAnnoucement -> {announcements.Count} announcements");
                Reply(context, 200, "\"ok\"");
                break;
            case "api/uploaddatapackage":
                try
                {
                    Parse(body);
                }
                catch (JsonException e)
                {
                    Console.WriteLine($"uploaddatapackage -> 400 {e.Message}");
                    Reply(context, 400, "not JSON");
                    return;
                }
                File.WriteAllText(Path.Combine(dataDir, "DataPackage.json"), body);
                Console.WriteLine($"uploaddatapackage -> {body.Length} chars kept");
                Reply(context, 200, "\"ok\"");
                break;
            default:
                Console.WriteLine($"{context.Request.HttpMethod} {url} -> 404");
                Reply(context, 404, "not found");
                break;
        }
    }

    /// <summary>
    /// Answers a typed command {Code, Json} with a ServerRespone.
    /// </summary>
    private static void PgOp(HttpListenerContext context, string body)
    {
        var code = 0;
        string data = null;
        string updates = null;
        var result = 0;
        var msg = "";
        var note = "";
        try
        {
            var op = Parse(body);
            code = (int)op["Code"];
            var request = Parse((string)op["Json"]);
            switch (code)
            {
                case 1:
                    (result, msg, data) = Login(request);
                    note = (string)request["Key1"];
                    break;
                case 11:
                    // The boss progress of the accounts kept that have cleared a stage.
                    var progress = Roles().Where(r => ((int?)r["MaxStage"] ?? 0) > 0)
                        .OrderByDescending(r => (int)r["MaxStage"]).ThenByDescending(r => (int?)r["MaxStageScore"] ?? 0).ToList();
                    data = new JObject
                    {
                        ["Ranks"] = new JArray(progress.Select((r, i) => new JObject
                        {
                            ["RoleId"] = ((long)r["UserID"]).ToString(), ["NickName"] = r["NickName"], ["ImageIcon"] = r["IconImageId"], ["RankIndex"] = i,
                            ["StageIndex"] = r["MaxStage"], ["Score"] = r["MaxStageScore"] ?? 0, ["HerosJson"] = r["MaxStageHerosJson"] ?? "[]"
                        }))
                    }.ToString(Formatting.None);
                    break;
                case 12:
                case 95:
                    data = "{\"Ranks\":[]}";
                    break;
                case 58:
                    var others = Roles().Where(r => (string)r["_id"] != (string)request["RoleId"]).Take((int?)request["Count"] ?? 0);
                    data = new JObject { ["SimpleRoles"] = new JArray(others.Select(SimpleRole)) }.ToString(Formatting.None);
                    break;
                case 61:
                    var found = Roles().FirstOrDefault(r => (long)r["UserID"] == (long)request["SearchId"]);
                    (result, msg) = found == null ? (805, "找不到该玩家") : (0, "");
                    data = found == null ? null : new JObject { ["FriendItem"] = SimpleRole(found) }.ToString(Formatting.None);
                    break;
                case 64:
                    var me = Roles().FirstOrDefault(r => (string)r["_id"] == (string)request["RoleId"]);
                    var ids = (me?["Friends"] as JArray ?? new JArray()).Select(f => (string)f["OtherGuid"]).ToList();
                    data = new JObject { ["Friends"] = new JArray(Roles().Where(r => ids.Contains((string)r["_id"])).Select(SimpleRole)) }.ToString(Formatting.None);
                    break;
                case 63:
                    data = "{\"AnyUpdate\":false}";
                    break;
                case 81:
                    data = new JObject { ["BattleGuid"] = Guid.NewGuid().ToString() }.ToString(Formatting.None);
                    break;
                case 28:
                case 53:
                case 68:
                case 82:
                    updates = RoleChange(code, request);
                    note = updates ?? "";
                    break;
                default:
                    if (TimerChecks.TryGetValue(code, out var updateCode))
                    {
                        updates = Update(updateCode, 2, DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss") + "Z");
                        note = updates;
                    }
                    break;
            }
        }
        catch (Exception e)
        {
            (result, msg, data, updates) = (1000, "bad request: " + e.Message, null, null);
        }
        Console.WriteLine($"PgOp {code} -> {result}" + (msg != "" ? " " + msg : "") + (note != "" ? " " + note : ""));
        Reply(context, 200, Respone(code, data, updates, result, msg));
    }

    /// <summary>
    /// The one change to the stored role that the client reads right after these replies, kept in
    /// the account and sent as the DataUpdate that NetMgr.UpdateData applies; null when nothing changes.
    /// </summary>
    private static string RoleChange(int code, JObject request)
    {
        var (file, account) = Directory.GetFiles(Path.Combine(dataDir, "Accounts"), "*.json").Select(f => (f, Parse(File.ReadAllText(f))))
            .FirstOrDefault(a => (string)a.Item2["Role"]["_id"] == (string)request["RoleId"]);
        if (file == null)
        {
            return null;
        }
        var role = (JObject)account["Role"];
        var castles = JArray.Parse((string)role["CastleJson"] ?? "[]");
        string updates;
        switch (code)
        {
            case 82:
                // BattleEnd: a win counts for the boss of the stage fought.
                var boss = (string)GameData()["Stage"].FirstOrDefault(s => (string)s["GuidId"] == (string)request["StageGuid"])?["TavernManId"];
                if ((bool?)request["Win"] != true || boss == null)
                {
                    return null;
                }
                var wins = Parse((string)role["WinBossCountJson"] ?? "{}");
                wins[boss] = ((int?)wins[boss] ?? 0) + 1;
                role["WinBossCountJson"] = wins.ToString(Formatting.None);
                updates = Update(6, 2, (string)role["WinBossCountJson"]);
                break;
            case 68:
                // NeutralHeroRecruit, buying (type 0): the hero joins the role, or an owned one rises a star.
                if ((int?)request["RecruitType"] != 0)
                {
                    return null;
                }
                var heroes = (JArray)role["Hero"];
                var hero = heroes.FirstOrDefault(h => (string)h["GuidId"] == (string)request["RecruitHeroId"]);
                var type = hero == null ? 0 : 2;
                if (hero != null)
                {
                    hero["Star"] = (int)hero["Star"] + 1;
                }
                else
                {
                    hero = new JObject
                    {
                        ["_id"] = Guid.NewGuid().ToString(), ["GuidId"] = request["RecruitHeroId"], ["Lv"] = 0, ["Star"] = 0, ["Count"] = 1,
                        ["InTeamIndex"] = 0, ["RecruitType"] = 0, ["RunesJson"] = "{}", ["EquipsJson"] = "{}"
                    };
                    heroes.Add(hero);
                }
                updates = Update(72, type, hero.ToString(Formatting.None));
                break;
            default:
                if (code == 53)
                {
                    // CastleUpgrade: that castle one level up.
                    var castle = castles.FirstOrDefault(c => (string)c["Id"] == (string)request["CastleId"]);
                    if (castle == null)
                    {
                        return null;
                    }
                    castle["Lv"] = (int)castle["Lv"] + 1;
                }
                else
                {
                    // UnlockRace: a castle of that race at level 0, led by the race's job.
                    var race = (int)request["TargetRace"];
                    if (castles.Any(c => (int)c["Race"] == race))
                    {
                        return null;
                    }
                    var data = GameData();
                    castles.Add(new JObject
                    {
                        ["Id"] = data["Castle"].First(c => (int)c["Race"] == race)["CastleId"], ["Lv"] = 0, ["Race"] = race, ["MaxStage"] = 0,
                        ["Leader"] = new JObject
                        {
                            ["_id"] = Guid.NewGuid().ToString(), ["GuidId"] = data["RoleJob"].First(j => (int)j["Race"] == race)["GuidId"], ["Race"] = race,
                            ["IsAdventure"] = false
                        }
                    });
                }
                role["CastleJson"] = castles.ToString(Formatting.None);
                updates = Update(19, 2, (string)role["CastleJson"]);
                break;
        }
        File.WriteAllText(file, account.ToString());
        return updates;
    }

    /// <summary>
    /// The game tables the resource server serves (the bundle data/gamedata).
    /// </summary>
    private static JObject GameData()
    {
        return Parse(File.ReadAllText(Path.Combine(resDir, "data", "gamedata")));
    }

    /// <summary>
    /// One DataUpdate (UpdateDataCode, UpdateType Add 0 / Remove 1 / Update 2) as the Updates text of a reply.
    /// </summary>
    private static string Update(int code, int type, string dataJson)
    {
        return new JArray(new JObject { ["Code"] = code, ["Type"] = type, ["DataJson"] = dataJson }).ToString(Formatting.None);
    }

    /// <summary>
    /// Returns the account's role, making the account from the template role on its first login.
    /// </summary>
    private static (int, string, string) Login(JObject request)
    {
        var loginType = (int?)request["LoginType"] ?? 0;
        var name = (string)request["Key1"];
        var key = (string)request["Key2"];
        if (string.IsNullOrEmpty(name))
        {
            throw new ArgumentException("no Key1");
        }
        var file = Path.Combine(dataDir, "Accounts", Uri.EscapeDataString(name) + ".json");
        JObject account;
        if (File.Exists(file))
        {
            account = Parse(File.ReadAllText(file));
            if (loginType != 0 && (string)account["Key"] != key)
            {
                return (804, "密码错误", null);
            }
        }
        else
        {
            var role = Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "RoleTemplate.json")));
            var now = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss");
            role["_id"] = Guid.NewGuid().ToString();
            role["UserID"] = NextUserId();
            role["NickName"] = name;
            // The template's friends are the accounts kept so far, oldest first; those left over go.
            var friends = (JArray)role["Friends"];
            var kept = Roles().ToList();
            for (var i = friends.Count - 1; i >= 0; i--)
            {
                if (i < kept.Count)
                {
                    friends[i]["MeGuid"] = role["_id"];
                    friends[i]["OtherGuid"] = kept[i]["_id"];
                }
                else
                {
                    friends.RemoveAt(i);
                }
            }
            foreach (var field in RoleTimes)
            {
                role[field] = now;
            }
            account = new JObject { ["Key"] = key, ["Role"] = role };
            File.WriteAllText(file, account.ToString());
        }
        return (0, "", account["Role"].ToString(Formatting.None));
    }

    /// <summary>
    /// The roles of all accounts kept, oldest first.
    /// </summary>
    private static IEnumerable<JObject> Roles()
    {
        return Directory.GetFiles(Path.Combine(dataDir, "Accounts"), "*.json").Select(f => (JObject)Parse(File.ReadAllText(f))["Role"])
            .OrderBy(r => (long)r["UserID"]);
    }

    private static JObject SimpleRole(JObject role)
    {
        return new JObject { ["Guid"] = role["_id"], ["Name"] = role["NickName"], ["Lv"] = role["Lv"], ["Icon"] = role["IconImageId"] };
    }

    private static long NextUserId()
    {
        var max = 10000L;
        foreach (var file in Directory.GetFiles(Path.Combine(dataDir, "Accounts"), "*.json"))
        {
            max = Math.Max(max, (long?)Parse(File.ReadAllText(file))["Role"]?["UserID"] ?? 0);
        }
        return max + 1;
    }

    private static string Respone(int code, string data, string updates, int result, string msg)
    {
        return new JObject
        {
            ["RequestCode"] = code,
            ["Data"] = data,
            ["Updates"] = updates,
            ["ResponeCode"] = result,
            ["Msg"] = msg,
            ["Error"] = "",
            ["LogicCost"] = 0,
            ["LogicEnd"] = DateTime.UtcNow.Ticks,
        }.ToString(Formatting.None);
    }

    /// <summary>
    /// Serves a file of the resource folder; GameVersions.txt and Versions.txt are made from its files.
    /// </summary>
    private static void ServeResource(HttpListenerContext context, string path)
    {
        var versions = Directory.Exists(resDir)
            ? Directory.GetFiles(resDir, "*", SearchOption.AllDirectories)
                .Select(f => Path.GetRelativePath(resDir, f).Replace('\\', '/'))
                .Where(n => n != "Versions.txt" && n != "GameVersions.txt")
                .OrderBy(n => n, StringComparer.Ordinal)
                .Select(n => new JObject { ["Name"] = n, ["Ver"] = (int)new DateTimeOffset(File.GetLastWriteTimeUtc(Path.Combine(resDir, n))).ToUnixTimeSeconds() })
                .ToList()
            : new List<JObject>();
        byte[] content = null;
        if (path == "GameVersions.txt")
        {
            content = Encoding.UTF8.GetBytes(new JArray(versions).ToString(Formatting.None));
        }
        else if (path == "Versions.txt")
        {
            content = Encoding.UTF8.GetBytes(versions.Select(v => (int)v["Ver"]).DefaultIfEmpty(0).Max().ToString());
        }
        else
        {
            var file = Path.GetFullPath(Path.Combine(resDir, path));
            if (file.StartsWith(Path.GetFullPath(resDir) + Path.DirectorySeparatorChar) && File.Exists(file))
            {
                content = File.ReadAllBytes(file);
            }
        }
        Console.WriteLine($"GET {path} -> {(content == null ? "404" : content.Length + " bytes")}");
        if (content == null)
        {
            Reply(context, 404, "not found");
            return;
        }
        context.Response.ContentType = "application/octet-stream";
        context.Response.ContentLength64 = content.Length;
        context.Response.OutputStream.Write(content, 0, content.Length);
        context.Response.Close();
    }

    private static void Reply(HttpListenerContext context, int status, string text)
    {
        var bytes = Encoding.UTF8.GetBytes(text);
        context.Response.StatusCode = status;
        context.Response.ContentType = "application/json; charset=utf-8";
        context.Response.ContentLength64 = bytes.Length;
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
    }

    /// <summary>
    /// Parses a JSON object, keeping date-like strings as written.
    /// </summary>
    private static JObject Parse(string json)
    {
        using (var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
        {
            var value = JObject.Load(reader);
            if (reader.Read())
            {
                throw new JsonReaderException("text after the JSON object");
            }
            return value;
        }
    }
}
