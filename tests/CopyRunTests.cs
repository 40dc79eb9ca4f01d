/*
 * Checks step 3 of the bill-copy wizard, where bill 2001 is copied to each chosen customer: the
 * guards on reaching it, the progress, log and summary after a run, and the copies found again
 * through the step 1 search. AtRun and RunCopy are shared with CopyFailureTests, whose fixture is
 * assigned to a StandIn field and on which every copy is expected to fail.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GraspNETSaleBillCopyTool;
using Xunit;

public class CopyRunTests : IClassFixture<StandIn>
{
    readonly StandIn server;
    public CopyRunTests(StandIn server) { this.server = server; }

    /// <summary>Bill 2001 with the customers under 华东区客户, on step 3.</summary>
    internal static CopyBill AtRun(APPMainForm main)
    {
        var wizard = Wizard.AtCustomers(main, "2001");
        Wizard.ClickRow(wizard, "CusListDGV", Wizard.CustomerRow(wizard, "华东区客户"), "CusList_DoubleClick");
        UI.Click(wizard, "AddAll");
        UI.Click(wizard, "BTNGotoDo");
        return wizard;
    }

    /// <summary>确认并制单, then the wait for the summary box.</summary>
    internal static void RunCopy(CopyBill wizard)
    {
        // RunProgram is clicked only once CusTargetList has rows, and the helper returns only
        // after the completion summary has been shown, so callers can check the results right
        // away.
        UI.WaitFor(() => UI.Get<DataGridView>(wizard, "CusTargetList").Rows.Count > 0);
        UI.Click(wizard, "RunProgram");
        UI.WaitFor(() => UI.WasShown("任务执行完成|"));
    }

    [Fact]
    public void StepThreeNeedsABillAndCustomers()
    {
        UI.Run(() =>
        {
            server.SaveSettings();
            var main = UI.Start();
            var tabs = UI.Get<TabControl>(Wizard.Open(main), "CopyControl");
            // Jumping straight to tab 2 with no bill chosen sends the wizard back to tab 0.
            tabs.SelectedIndex = 2;
            Application.DoEvents();
            Assert.True(UI.WasShown("|未选择来源单据"));
            Assert.Equal(0, tabs.SelectedIndex);
            Assert.True(tabs.SelectedTab.Visible);

            var wizard = Wizard.AtCustomers(main, "2001");
            UI.Click(wizard, "BTNGotoDo");
            Assert.True(UI.WasShown("未选择客户|客户列表为空，请重新选择"));
            // With a bill chosen but no customers, selecting tab 2 sends the wizard back to tab 1.
            tabs.SelectedIndex = 0;
            tabs.SelectedIndex = 2;
            Application.DoEvents();
            Assert.True(UI.WasShown("|未选择目标客户"));
            Assert.Equal(1, tabs.SelectedIndex);
            Assert.True(tabs.SelectedTab.Visible);

            AtRun(main);
            Assert.Equal(2, tabs.SelectedIndex);
            // Step 3 repeats the bill info from step 1 and shows the bill's 2 lines.
            Assert.Equal(UI.Get<Label>(wizard, "SelectedBillInfo").Text, UI.Get<Label>(wizard, "BillInfo").Text);
            Assert.Equal(2, ((DataTable)UI.Get<DataGridView>(wizard, "BillDataDGV").DataSource).Rows.Count);
            Assert.Equal(new[] { "上海王五服装", "杭州赵六服饰" }, Wizard.Customers(wizard, "CusTargetList"));
        });
    }

    [Fact]
    public void ConfirmMakesOneBillPerCustomerWithTheSourceLines()
    {
        UI.Run(() =>
        {
            server.SaveSettings();
            var main = UI.Start();
            var wizard = AtRun(main);
            RunCopy(wizard);

            // The two customers under 华东区客户 give 2 tasks, 2 run, 2 successes and 0 failures.
            Assert.Equal(100, UI.Get<ProgressBar>(wizard, "PBCopyBill").Value);
            Assert.True(UI.WasShown("任务执行完成|任务总数：2\n任务执行：2\n成功总数：2\n失败总数：0\n"));
            string log = UI.Get<RichTextBox>(wizard, "RunMessage").Text;
            // Log entries are numbered 1/2 and 2/2 in the order of the target customers.
            Assert.Contains("执行成功:1/2|上海王五服装 添加完成!", log);
            Assert.Contains("执行成功:2/2|杭州赵六服饰 添加完成!", log);

            UI.Get<TabControl>(wizard, "CopyControl").SelectedIndex = 0;
            // Each copy is expected to be found by the new customer's name with the source's
            // number filter and day, and to carry the source's summary and both lines.
            foreach (string customer in new[] { "王五", "赵六" })
            {
                Wizard.Find(wizard, customer, "0001", Wizard.BillDay);
                Assert.Single(Wizard.Codes(wizard));
                Wizard.ClickRow(wizard, "BillList", 0, "BillList_Click");
                Assert.Contains("单据摘要：夏季补货", UI.Get<Label>(wizard, "SelectedBillInfo").Text);
                Assert.Equal(new[] { "衬衫 5 600", "牛仔裤 3 360" }, Wizard.Lines(wizard));
            }

            // A second run asks before repeating; answering No leaves RunProgram enabled.
            UI.Answer = text => text.StartsWith("重复执行|") ? DialogResult.No : (DialogResult?)null;
            UI.Get<TabControl>(wizard, "CopyControl").SelectedIndex = 2;
            UI.Click(wizard, "RunProgram");
            Assert.True(UI.WasShown("重复执行|"));
            Assert.True(UI.Get<Button>(wizard, "RunProgram").Enabled);
        });
    }
}

public class CopyFailureTests : IClassFixture<StandInWithoutScript>
{
    readonly StandIn server;
    public CopyFailureTests(StandInWithoutScript server) { this.server = server; }

    [Fact]
    public void ACopyThatFailsIsCountedAndTheOthersStillRun()
    {
        UI.Run(() =>
        {
            server.SaveSettings();
            var wizard = CopyRunTests.AtRun(UI.Start());
            CopyRunTests.RunCopy(wizard);

            // This is the message SqlExecutor.Execute raises when no procedure of that name was
            // created in the current database, so both copies fail.
            Assert.True(UI.WasShown("|Could not find stored procedure 'dbo.CopySaleBillM'."));
            // Both tasks still run: 2 run, 0 successes and 2 failures.
            Assert.True(UI.WasShown("任务执行完成|任务总数：2\n任务执行：2\n成功总数：0\n失败总数：2\n"));
            Assert.Contains("执行错误:2/2|杭州赵六服饰 添加失败!", UI.Get<RichTextBox>(wizard, "RunMessage").Text);
        });
    }
}
