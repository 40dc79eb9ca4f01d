/*
 * Checks APPMainForm's server-settings flow end to end against the SQL process of the StandIn
 * fixture, which xunit builds once for the class and hands to the constructor, so every test here
 * shares its port and databases. Each test runs inside UI.Run and starts either from
 * UI.ClearSettings (every value empty) or from StandIn.SaveSettings (encoded values). It then
 * opens the main form with UI.Start and drives controls by their private field names. Saved reads
 * a setting back to plain text, because the config file holds the values encoded.
 */
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using GraspNETSaleBillCopyTool;
using ReadData;
using Xunit;

public class ServerTests : IClassFixture<StandIn>
{
    readonly StandIn server;
    public ServerTests(StandIn server) { this.server = server; }

    /// <summary>
    /// DESLite with false turns a value that was stored with true back into plain text, as
    /// StandIn.SaveSettings stores them.
    /// </summary>
    static string Saved(string key) => new SecStrHelper().DESLite(false, ConfigurationManager.AppSettings[key]);

    /// <summary>
    /// Only the port and the password vary between the success and failure tests. The address is
    /// always loopback, where StandIn listens, and the user is always StandIn.User.
    /// </summary>
    static void Fill(APPMainForm main, string port, string pwd)
    {
        UI.Get<TextBox>(main, "Server").Text = "127.0.0.1";
        UI.Get<TextBox>(main, "Portal").Text = port;
        UI.Get<TextBox>(main, "SQL_User").Text = StandIn.User;
        UI.Get<TextBox>(main, "SQL_PWD").Text = pwd;
    }

    [Fact]
    public void TestAndSaveStoresTheSettingsEncryptedAndConnects()
    {
        UI.Run(() =>
        {
            UI.ClearSettings();
            var main = UI.Start();
            UI.Click(main, "ServerSet");
            // After ClearSettings the panel fills in 1433, SQL Server's default port, before
            // anything is typed.
            Assert.Equal("1433", UI.Get<TextBox>(main, "Portal").Text);
            Fill(main, server.Port.ToString(), StandIn.Password);
            UI.Click(main, "BTNSaveLink");

            Assert.True(UI.WasShown("服务器设置已保存"));
            // The raw config value must differ from the typed address, which shows that it was
            // stored encoded. Saved must still decode it back to the same text.
            Assert.NotEqual("127.0.0.1", ConfigurationManager.AppSettings["Server"]);
            Assert.Equal("127.0.0.1", Saved("Server"));
            Assert.Equal(server.Port.ToString(), Saved("Portal"));
            Assert.Equal(StandIn.Password, Saved("SQL_PWD"));
            // The saved ConnStr must match the fixture's server=host,port;user=;pwd= format
            // exactly, so changing how the program builds it breaks this check.
            Assert.Equal(server.ConnStr, Saved("ConnStr"));
            // A successful save hides the panel and fills ChangeZTMenu with the fixture's two
            // account sets.
            Assert.False(UI.Get<Panel>(main, "PanelServerSetting").Visible);
            Assert.Equal(2, UI.Get<ToolStripMenuItem>(main, "ChangeZTMenu").DropDownItems.Count);

            // After the box is blanked, reopening the panel must refill it from the saved config
            // rather than keep what the boxes hold.
            UI.Get<TextBox>(main, "Server").Text = "";
            UI.Click(main, "ServerSet");
            Assert.Equal("127.0.0.1", UI.Get<TextBox>(main, "Server").Text);
            Assert.Equal(StandIn.User, UI.Get<TextBox>(main, "SQL_User").Text);

            // Saving again while connected lists each account set once and opens no second wizard.
            UI.Click(main, "BTNSaveLink");
            Assert.Equal(2, UI.Get<ToolStripMenuItem>(main, "ChangeZTMenu").DropDownItems.Count);
            Assert.Single(main.MdiChildren.OfType<CopyBill>());
        });
    }

    [Fact]
    public void AWrongPasswordSavesNothing()
    {
        UI.Run(() =>
        {
            UI.ClearSettings();
            var main = UI.Start();
            UI.Click(main, "ServerSet");
            Fill(main, server.Port.ToString(), "wrong");
            UI.Click(main, "BTNSaveLink");

            // WasShown matches a substring of "caption|text", so the trailing bar pins 连接错误 as the
            // box's caption.
            Assert.True(UI.WasShown("连接错误|"));
            // ClearSettings left every key as "", so finding "" here means the failed test wrote
            // nothing. The panel stays open for another try.
            Assert.Equal("", ConfigurationManager.AppSettings["ConnStr"]);
            Assert.Equal("", ConfigurationManager.AppSettings["SQL_PWD"]);
            Assert.True(UI.Get<Panel>(main, "PanelServerSetting").Visible);
        });
    }

    [Fact]
    public void WithSavedSettingsItConnectsToTheDefaultAccountSet()
    {
        UI.Run(() =>
        {
            // No ZTNumber is passed, so the saved value is empty and start-up chooses the set
            // itself. The expected label shows FZ_ZT02 as that choice.
            server.SaveSettings();
            var main = UI.Start();
            var sets = UI.Get<ToolStripMenuItem>(main, "ChangeZTMenu").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text);
            Assert.Equal(new[] { "演示账套(FZ_ZT01)", "服装总店(FZ_ZT02)" }, sets);
            Assert.Equal("当前服务器：[127.0.0.1]   当前账套: [服装总店(FZ_ZT02)]   当前操作员: [功能测试]", UI.Get<Label>(main, "LoginInfo").Text);
            Assert.Single(main.MdiChildren.OfType<CopyBill>());
            // An empty Shown means a start with working settings raises no message box at all.
            Assert.Empty(UI.Shown);
        });
    }

    [Fact]
    public void ConnectionTestReportsOnTheStatusBar()
    {
        UI.Run(() =>
        {
            server.SaveSettings();
            var main = UI.Start();
            UI.Click(main, "ConnectServer");
            // The connection test reports through the status label, not through a message box.
            Assert.Equal("网络连接测试：连接成功", UI.Get<ToolStripStatusLabel>(main, "toolStripStatusLabel").Text);
        });
    }

    [Fact]
    public void ConnectionTestShowsTheErrorWhenTheServerIsGone()
    {
        // A separate StandIn is started here so that killing it leaves the shared class fixture
        // running for the other tests.
        var gone = new StandIn();
        UI.Run(() =>
        {
            gone.SaveSettings();
            var main = UI.Start();
            // The server is killed only after start-up has connected, so only the later test meets
            // a dead server. The checks just require that the status left its initial 状态 text and
            // is not the success text, which leaves the error wording free.
            gone.Dispose();
            UI.Click(main, "ConnectServer");
            string status = UI.Get<ToolStripStatusLabel>(main, "toolStripStatusLabel").Text;
            Assert.NotEqual("状态", status);
            Assert.DoesNotContain("连接成功", status);
        });
    }

    [Fact]
    public void SwitchingTheAccountSetSavesItForNewWizardsAndTheNextStart()
    {
        UI.Run(() =>
        {
            server.SaveSettings();
            var main = UI.Start();
            // PerformClick runs the same handler that a user's click on the menu item would run.
            UI.Get<ToolStripMenuItem>(main, "ChangeZTMenu").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "演示账套(FZ_ZT01)").PerformClick();

            Assert.True(UI.WasShown("切换账套|当前连接账套库为：演示账套(FZ_ZT01)"));
            Assert.Contains("[演示账套(FZ_ZT01)]", UI.Get<Label>(main, "LoginInfo").Text);
            // The program has written the config file, and this rereads it so ConfigurationManager
            // sees the new ZTNumber, 1 for FZ_ZT01.
            ConfigHelper.RefreshAppSettings();
            Assert.Equal("1", ConfigurationManager.AppSettings["ZTNumber"]);

            // OpenNewRun adds a wizard next to the one opened at start-up, giving two.
            UI.Click(main, "OpenNewRun");
            var wizards = main.MdiChildren.OfType<CopyBill>().ToList();
            Assert.Equal(2, wizards.Count);
            Wizard.Find(wizards.Last(), "", "", Wizard.BillDay);
            // The new wizard must list only 1001, the bill expected from FZ_ZT01's data, so it
            // queries the switched set.
            Assert.Equal(new[] { "1001" }, Wizard.Codes(wizards.Last()));

            // The first main form is disposed and a fresh one started, which checks that the
            // choice survives a restart through the config.
            main.Dispose();
            Assert.Contains("[演示账套(FZ_ZT01)]", UI.Get<Label>(UI.Start(), "LoginInfo").Text);
        });
    }

    [Fact]
    public void TheServerScriptIsSavedToTheChosenFile()
    {
        // A fresh GUID name ensures no earlier file exists. The file is deleted only if the
        // asserts before it pass.
        string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".sql");
        UI.Run(() =>
        {
            UI.ClearSettings();
            var main = UI.Start();
            UI.Click(main, "ServerSet");
            // UI's timer types this path into the save dialog when it appears.
            UI.SaveAs = file;
            var link = UI.Get<LinkLabel>(main, "ServerScriptLink");
            // LinkLabel has no PerformClick, so the form's handler is invoked by name with the
            // label's first link.
            UI.Handle(main, "ServerScriptLink_LinkClicked", link, new LinkLabelLinkClickedEventArgs(link.Links[0]));
        });
        Assert.True(UI.WasShown("保存成功！"));
        // The saved file must equal the script resource byte for byte, the same script StandIn
        // loads into its databases.
        Assert.Equal(System.IO.File.ReadAllBytes(UI.Root + "/src/Resources/CreatePro-CopySaleBillM.sql"), System.IO.File.ReadAllBytes(file));
        System.IO.File.Delete(file);
    }
}
