/*
 * Drives the first two steps of the bill-copy wizard through its controls and checks the bills,
 * lines and customers it shows. xUnit creates one StandIn for the whole class, so every test calls
 * SaveSettings first. The expected codes, names and amounts must match the data that fixture
 * serves.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class CopyBillTests : IClassFixture<StandIn>
{
    readonly StandIn server;
    public CopyBillTests(StandIn server) { this.server = server; }

    [Fact]
    public void FindListsTheMatchingBillsOfTheDayAndShowsTheChosenOne()
    {
        UI.Run(() =>
        {
            server.SaveSettings();
            var wizard = Wizard.Open(UI.Start());
            // With both filters empty, the bills of BillDay are expected to be 2001 and 2002, in
            // that order.
            Wizard.Find(wizard, "", "", Wizard.BillDay);
            Assert.Equal(new[] { "2001", "2002" }, Wizard.Codes(wizard));
            var bills = UI.Get<DataGridView>(wizard, "BillList");
            // The bill number column must be at least as wide as a full bill number drawn in the
            // grid's font.
            Assert.True(bills.Columns[1].Width >= TextRenderer.MeasureText("XS-2026-08-01-0001", bills.DefaultCellStyle.Font).Width);
            Wizard.Find(wizard, "李四", "", Wizard.BillDay);
            Assert.Equal(new[] { "2002" }, Wizard.Codes(wizard));
            // The date filter chooses the day: number 0001 on the following day gives 2003 rather
            // than 2001.
            Wizard.Find(wizard, "", "0001", Wizard.BillDay.AddDays(1));
            Assert.Equal(new[] { "2003" }, Wizard.Codes(wizard));
            // Filters that no single bill satisfies leave the list empty.
            Wizard.Find(wizard, "张三", "0002", Wizard.BillDay);
            Assert.Empty(Wizard.Codes(wizard));

            // With more set, the same filters still give 2001, and the list is expected to carry
            // more than 80 columns.
            Wizard.Find(wizard, "张三", "0001", Wizard.BillDay, more: true);
            Assert.Equal(new[] { "2001" }, Wizard.Codes(wizard));
            Assert.True(UI.Get<DataGridView>(wizard, "BillList").Columns.Count > 80);

            Wizard.ClickRow(wizard, "BillList", 0, "BillList_Click");
            // The date part follows DateTime's current-culture ToString, and 960 is the sum of the
            // two line amounts, 600 + 360.
            Assert.Equal("单据日期：" + new System.DateTime(2026, 8, 1, 10, 0, 0) + "\n单据编号：XS-2026-08-01-0001\n客户名称：张三服饰\n单据摘要：夏季补货\n单据金额：960",
                UI.Get<Label>(wizard, "SelectedBillInfo").Text);
            // Each line reads name, quantity and amount.
            Assert.Equal(new[] { "衬衫 5 600", "牛仔裤 3 360" }, Wizard.Lines(wizard));
            Assert.True(UI.Get<Button>(wizard, "BTNGotoCus").Enabled);
        });
    }

    [Fact]
    public void NextStepNeedsAConfirmedSourceBill()
    {
        UI.Run(() =>
        {
            server.SaveSettings();
            var main = UI.Start();
            var wizard = Wizard.Open(main);
            UI.Click(wizard, "BTNGotoCus");
            Assert.True(UI.WasShown("原单确认|未选择源单据"));
            // Without a chosen bill, BTNGotoCus leaves the wizard on the first tab.
            Assert.Equal(0, UI.Get<TabControl>(wizard, "CopyControl").SelectedIndex);

            // Answering the source-bill confirmation with Cancel also keeps the wizard on the
            // first tab.
            UI.Answer = text => DialogResult.Cancel;
            Wizard.AtCustomers(main, "2001");
            Assert.Equal(0, UI.Get<TabControl>(wizard, "CopyControl").SelectedIndex);

            // With null returned instead, the confirmation shows the bill's details and the wizard
            // moves to tab 1, listing one category and two customers.
            UI.Answer = text => null;
            Wizard.AtCustomers(main, "2001");
            Assert.True(UI.WasShown("原单确认|单据日期："));
            Assert.Equal(1, UI.Get<TabControl>(wizard, "CopyControl").SelectedIndex);
            Assert.Equal(new[] { "华东区客户", "张三服饰店", "李四商行" }, Wizard.Customers(wizard, "CusListDGV"));
        });
    }

    [Fact]
    public void CustomersAreBrowsedAddedOnceAndRemoved()
    {
        UI.Run(() =>
        {
            server.SaveSettings();
            var main = UI.Start();
            var wizard = Wizard.AtCustomers(main, "2001");
            var count = UI.Get<Label>(wizard, "LCusCount");

            // Double-clicking the category row opens it and lists its two customers.
            Wizard.ClickRow(wizard, "CusListDGV", Wizard.CustomerRow(wizard, "华东区客户"), "CusList_DoubleClick");
            Assert.Equal(new[] { "上海王五服装", "杭州赵六服饰" }, Wizard.Customers(wizard, "CusListDGV"));
            // Double-clicking the same customer twice adds it only once, as the status text, the
            // target list and the count show.
            Wizard.ClickRow(wizard, "CusListDGV", 0, "CusList_DoubleClick");
            Wizard.ClickRow(wizard, "CusListDGV", 0, "CusList_DoubleClick");
            Assert.Equal("客户 上海王五服装 已添加", UI.Get<ToolStripStatusLabel>(main, "toolStripStatusLabel").Text);
            Assert.Equal(new[] { "上海王五服装" }, Wizard.Customers(wizard, "CusTargetDGV"));
            Assert.Equal("已选客户:1", count.Text);

            // AddAll adds the category's other customer without repeating the one already chosen.
            UI.Click(wizard, "AddAll");
            Assert.Equal(new[] { "上海王五服装", "杭州赵六服饰" }, Wizard.Customers(wizard, "CusTargetDGV"));

            // CusBack, and BillCusClass after reopening the category, both return to the top
            // level.
            UI.Click(wizard, "CusBack");
            Assert.Equal(new[] { "华东区客户", "张三服饰店", "李四商行" }, Wizard.Customers(wizard, "CusListDGV"));
            Wizard.ClickRow(wizard, "CusListDGV", Wizard.CustomerRow(wizard, "华东区客户"), "CusList_DoubleClick");
            UI.Click(wizard, "BillCusClass");
            Assert.Equal(new[] { "华东区客户", "张三服饰店", "李四商行" }, Wizard.Customers(wizard, "CusListDGV"));

            var list = UI.Get<DataGridView>(wizard, "CusListDGV");
            list.ClearSelection();
            list.Rows[Wizard.CustomerRow(wizard, "李四商行")].Selected = true;
            UI.Click(wizard, "Add");
            // 3 counts the two customers from the category plus 李四商行.
            Assert.Equal("已选客户:3", count.Text);

            // The category row stays where it is: only the customers beside it are added.
            UI.Click(wizard, "AddAll");
            Assert.Equal(new[] { "华东区客户", "张三服饰店", "李四商行" }, Wizard.Customers(wizard, "CusListDGV"));
            // 4 adds 张三服饰店; AddAll skips 李四商行, which is already chosen.
            Assert.Equal("已选客户:4", count.Text);

            // Back from step 3 no target row is chosen yet: removing waits for one.
            var tabs = UI.Get<TabControl>(wizard, "CopyControl");
            tabs.SelectedIndex = 2;
            tabs.SelectedIndex = 1;
            // DoEvents lets the handlers for both tab changes run before Delete is clicked.
            Application.DoEvents();
            UI.Click(wizard, "Delete");
            Assert.Equal("已选客户:4", count.Text);

            var target = UI.Get<DataGridView>(wizard, "CusTargetDGV");
            // Making the first target row current lets Delete remove 上海王五服装; the label then
            // switches to its delete wording with the remaining count of 3.
            target.CurrentCell = target.Rows[0].Cells[0];
            UI.Click(wizard, "Delete");
            Assert.Equal(new[] { "杭州赵六服饰", "李四商行", "张三服饰店" }, Wizard.Customers(wizard, "CusTargetDGV"));
            Assert.Equal("删除客户:3", count.Text);

            // DeleteAll empties the targets, and the label goes back to its chosen-count wording
            // with 0.
            UI.Click(wizard, "DeleteAll");
            Assert.Empty(Wizard.Customers(wizard, "CusTargetDGV"));
            Assert.Equal("已选客户:0", count.Text);
        });
    }
}
