using System;
using System.Linq;
using System.Windows.Forms;
using GraspNETSaleBillCopyTool;

/// <summary>What a user does in the CopyBill wizard.</summary>
static class Wizard
{
    /// <summary>The day of the stand-in's first sample bills.</summary>
    public static readonly DateTime BillDay = new DateTime(2026, 8, 1);

    public static CopyBill Open(APPMainForm main) => main.MdiChildren.OfType<CopyBill>().Last();

    /// <summary>查询 with the customer name part, bill number part and day.</summary>
    public static void Find(CopyBill wizard, string customer, string number, DateTime day, bool more = false)
    {
        UI.Get<TextBox>(wizard, "CusName").Text = customer;
        UI.Get<TextBox>(wizard, "BillCode").Text = number;
        UI.Get<DateTimePicker>(wizard, "BilldateTimePicker").Value = day;
        UI.Get<CheckBox>(wizard, "MoreInfo").Checked = more;
        UI.Click(wizard, "FindBill");
    }

    /// <summary>单据标识 of the bills listed.</summary>
    public static string[] Codes(CopyBill wizard) =>
        UI.Get<DataGridView>(wizard, "BillList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[5].Value.ToString()).ToArray();

    /// <summary>The shown bill's lines: goods, quantity and total as listed.</summary>
    public static string[] Lines(CopyBill wizard) =>
        ((System.Data.DataTable)UI.Get<DataGridView>(wizard, "BillDataList").DataSource).Rows.Cast<System.Data.DataRow>()
            .Select(r => r["Name"] + " " + r["数量"] + " " + r["金额"]).ToArray();

    /// <summary>A click on a row of a grid, handled by the wizard's own handler.</summary>
    public static void ClickRow(CopyBill wizard, string grid, int row, string handler)
    {
        var view = UI.Get<DataGridView>(wizard, grid);
        view.CurrentCell = view.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        UI.Handle(wizard, handler, view);
    }

    /// <summary>The row of the customer list that shows this customer.</summary>
    public static int CustomerRow(CopyBill wizard, string name) =>
        UI.Get<DataGridView>(wizard, "CusListDGV").Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString() == name).Index;

    public static string[] Customers(CopyBill wizard, string grid) =>
        UI.Get<DataGridView>(wizard, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray();

    /// <summary>A source bill chosen and confirmed: the wizard is on step 2.</summary>
    public static CopyBill AtCustomers(APPMainForm main, string billCode)
    {
        var wizard = Open(main);
        Find(wizard, "", "", BillDay);
        ClickRow(wizard, "BillList", Array.IndexOf(Codes(wizard), billCode), "BillList_Click");
        UI.Click(wizard, "BTNGotoCus");
        return wizard;
    }
}
