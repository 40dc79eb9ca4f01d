/*
 * Checks start-up without usable settings in two ways. In process, with empty settings, it expects
 * a warning box and disabled menus. As a real mono process given too few arguments, it expects the
 * exit box; that box is found and answered through xdotool, and the program must then quit with
 * code 0.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using GraspNETSaleBillCopyTool;
using Xunit;

public class StartTests
{
    [Fact]
    public void WithoutServerSettingsTheMenusAreDisabled()
    {
        UI.Run(() =>
        {
            UI.ClearSettings();
            var main = UI.Start();
            Assert.True(UI.WasShown("未设置服务器"));
            Assert.Contains("功能测试", main.Text);
            Assert.False(UI.Get<ToolStripMenuItem>(main, "ChangeZTMenu").Enabled);
            Assert.False(UI.Get<ToolStripMenuItem>(main, "OpenNewRun").Enabled);
            Assert.Equal("服务器连接失败，请检查网络设置", UI.Get<Label>(main, "LoginInfo").Text);
        });
    }

    [Fact]
    public void WithoutFourArgumentsItSaysSoAndExits()
    {
        // Only one argument follows the exe, fewer than the four in UI.TestArgs, which leads the
        // program to its 退出程序 box.
        var program = Process.Start(new ProcessStartInfo("mono", "\"" + UI.Root + "/src/bin/Debug/net48/GraspNETSaleBillCopyTool.exe\" 操作员") { UseShellExecute = false });
        try
        {
            string box = null;
            // Polls every 100 ms for up to 300 tries, about 30 seconds. Each try lists all windows
            // and takes the first whose title is 退出程序.
            for (int i = 0; i < 300 && box == null; i++)
            {
                System.Threading.Thread.Sleep(100);
                box = Run("xdotool", "search --name .").Split('\n').FirstOrDefault(w => w != "" && Run("xdotool", "getwindowname " + w).Trim() == "退出程序");
            }
            Assert.NotNull(box);
            // Return presses the box's default button.
            Run("xdotool", "key --window " + box + " Return");
            Assert.True(program.WaitForExit(10000));
            Assert.Equal(0, program.ExitCode);
        }
        finally
        {
            if (!program.HasExited) program.Kill();
        }
    }

    static string Run(string file, string args)
    {
        // Output is decoded as UTF-8 so the Chinese window title compares correctly.
        var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, StandardOutputEncoding = System.Text.Encoding.UTF8 });
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output;
    }
}

