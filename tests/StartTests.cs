/*
 * The client start is checked through the screen dump and the server's ServerLog. The cases are a
 * first login, a refused password, a second start that reuses its download, a missing resource
 * server and an empty name.
 */
using System.IO;
using Xunit;

/// <summary>The start: from the login scene, through the download and the login, to the main view.</summary>
public class StartTests
{
    [Fact]
    public void Login_of_a_new_account_opens_the_main_view()
    {
        using (var run = new GameRun())
        {
            var screen = run.Client(GameRun.Login("bob", "pw") + "screen\n");
            Assert.Contains("Canvas/AllViews/MainView/DesCoin \"1000\"", screen);
            Assert.Contains("Canvas/AllViews/MainView/BtnHero (button)", screen);
            Assert.DoesNotContain("Canvas/LoginView", screen);
            // The server log names the hot-update dll it served during the start.
            Assert.Contains("HotFix_Project.dll", run.ServerLog);
            // The name is remembered for the next start; the typed password is not kept on the device.
            var prefs = File.ReadAllText(Path.Combine(run.Folder, "PlayerData", "PlayerPrefs.json"));
            Assert.Contains("\"tempStore-userName\": \"bob\"", prefs);
            Assert.DoesNotContain("tempStore-Passed", prefs);
        }
    }

    [Fact]
    public void A_wrong_password_keeps_the_login_view_with_the_servers_message()
    {
        using (var run = new GameRun())
        {
            // The first client creates ann's account with the right password. The second starts at
            // the login view and types only the password, relying on the name the first client
            // stored.
            run.Client(GameRun.Login("ann", "right"));
            var screen = run.Client("wait 3\ntype InputFieldPassed wrong\nclick BtnEnter\nwait 2\nscreen\n");
            Assert.Contains("Canvas/LoginView/DesError \"密码错误\"", screen);
            Assert.Contains("Canvas/LoginView/DesGo \"进入游戏\"", screen);
            Assert.DoesNotContain("MainView", screen);
        }
    }

    [Fact]
    public void A_second_start_downloads_nothing_that_has_not_changed()
    {
        using (var run = new GameRun())
        {
            run.Client("wait 3\n");
            var screen = run.Client("wait 3\nscreen\n");
            Assert.Contains("Canvas/LoginView/BtnEnter (button)", screen);
            // Each start fetches GameVersions.txt, but the unchanged dll is fetched only once.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(run.ServerLog, "HotFix_Project.dll -> "));
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(run.ServerLog, "GameVersions.txt -> ").Count);
        }
    }

    [Fact]
    public void Without_the_resource_server_the_update_view_retries()
    {
        using (var run = new GameRun())
        {
            run.StopServer();
            // It retries every two seconds, so one of two looks a second apart sees the message.
            var screen = run.Client("wait 3\nscreen\nwait 1\nscreen\n");
            Assert.Contains("Canvas/UpdateView/Text \"网络不稳定,正在重试\"", screen);
            Assert.DoesNotContain("LoginView", screen);
        }
    }

    [Fact]
    public void An_empty_name_sends_no_login()
    {
        using (var run = new GameRun())
        {
            var screen = run.Client("wait 3\nclick BtnEnter\nwait 1\nscreen\n");
            Assert.Contains("Canvas/LoginView/BtnEnter (button)", screen);
            // No code-1 request reaches the server log, so the empty name never left the client.
            Assert.DoesNotContain("PgOp 1 ", run.ServerLog);
        }
    }
}
