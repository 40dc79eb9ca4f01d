/*
 * Copies one chosen sale bill to many customers through a three-tab wizard. On the first tab a
 * bill search fills BillList, and clicking a row sets BillVchCode and loads its detail lines. On
 * the second tab the user walks a customer tree (levels linked by ParID) and collects leaf
 * customers into CusTargetDT, with no ID added twice. On the third tab a BackgroundWorker calls
 * the stored procedure named by GD.ExecName once per target customer and reports progress to the
 * UI. BillVchCode, CusTargetDT, TempCusSouDT and UpCus are shared by all handlers, and
 * CopyControl_Selecting blocks the execution tab until a bill and at least one customer are
 * chosen.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

namespace GraspNETSaleBillCopyTool
{
    public partial class CopyBill : Form
    {
        APPMainForm AMF;
        /// <summary>
        /// Replaced in the constructor by the helper passed in, so every query uses the caller's
        /// connection.
        /// </summary>
        ReadData.MSSQLHelper MSSQLH = new ReadData.MSSQLHelper();
        /// <summary>
        /// Static, so it is shared by all CopyBill instances and overwritten by each constructor;
        /// queries splice it into bracketed database names.
        /// </summary>
        static public string DBName = "";
        string UpCus = "";                                //上一级客户，编码为00002的时候，就到头了.
        /// <summary>
        /// Set only in BillList_Click from cell 5 of the clicked row; BTNGotoCus, RunProgram, the
        /// 'S' customer query and tab selection all treat null or empty as "no source bill".
        /// </summary>
        string BillVchCode;                               //源单据内码
        /// <summary>
        /// The same table is bound to both CusTargetDGV and CusTargetList, so adds and deletes show
        /// on both tabs.
        /// </summary>
        DataTable CusTargetDT;                            //目的客户的表.  


        GraspData GD = new GraspData();                   //抽离出来的GRASP数据库相关操作    
        /// <summary>
        /// Becomes false after the first customer is processed; from then on RunProgram asks for
        /// confirmation before running again.
        /// </summary>
        bool RunCheck = true;                               //操作确认
        /// <summary>
        /// Holds the customer level currently listed; adding a leaf looks the row up here by
        /// TypeID, so only customers on the shown level can be added.
        /// </summary>
        DataTable TempCusSouDT;                              //程序运行辅助表.
        /// <summary>
        /// A single worker reused for every run; Running rewires its handlers each time.
        /// </summary>
        BackgroundWorker BGWCopyBill = new BackgroundWorker();   //后台异步线程               


        public CopyBill(APPMainForm FAMF, ReadData.MSSQLHelper MSSQLH_in, string DBName_in)
        {
            InitializeComponent();

            AMF = FAMF;
            MSSQLH = MSSQLH_in;
            DBName = DBName_in;

            // The columns must exist before Initialize_CusTargetDT binds the table and hides
            // "客户ID".
            CusTargetDT = new DataTable();
            CusTargetDT.Columns.Add("客户编号", Type.GetType("System.String"));
            CusTargetDT.Columns.Add("客户名称" , Type.GetType("System.String"));
            CusTargetDT.Columns.Add("客户ID" , Type.GetType("System.String"));




            // GD is initialised with the database name before Load_CusSourceDT builds SQL from its
            // fragments.
            GD.Initial_GraspSQL(DBName);
            BillList.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 16);
            BillDataList.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 16);
            BillList.RowTemplate.Height = BillDataList.RowTemplate.Height = 32;    //行高容下16号字，行矮于字时Mono不画字

            Initialize_CusTargetDT();
            // "2" is not "0", so this takes the query branch and lists the children of "00002".
            Load_CusSourceDT("00002", "2", 'D');

        }

        #region 选择单据

        /// <summary>
        /// Builds the bill query from GD fragments, adding SQL_BillOther when MoreInfo is checked.
        /// Both text boxes filter the btype subquery (fullname and Number); an empty box gives '%%'
        /// and matches every row.
        /// </summary>
        private void FindBill_Click(object sender, EventArgs e)
        {
            string FindBillSQL ;
            if (MoreInfo.Checked)
            {
                FindBillSQL = GD.SQL_BillMain + GD.SQL_BillOther + GD.SQL_BillTable;
            }
            else
            {
                FindBillSQL = GD.SQL_BillMain + GD.SQL_BillTable;
            }
            // Doubling single quotes keeps a typed quote inside the SQL string literal, e.g.
            // O'Neil becomes O''Neil.
            string SafeCusName = CusName.Text.Replace("'", "''");
            string SafeBillCode = BillCode.Text.Replace("'", "''");
            FindBillSQL += " where a.btypeID in (select typeid from ["+DBName+"].[dbo].[btype] where fullname like '%" + SafeCusName + "%' and Number like '%" + SafeBillCode + "%' )";
            // datediff(day, …)=0 keeps only bills on the picker's calendar day; the date is
            // inserted via DateTime's default ToString, so its text follows the current culture.
            FindBillSQL += "and  datediff(day,date,'" + BilldateTimePicker.Value.Date + "')=0 ";
            try
            {
                BillList.DataSource = MSSQLH.SelectDT(FindBillSQL);
                BillList.AutoResizeColumns();                  //Mono绑定后不按内容调列宽


            }
            catch (Exception ex)
            {
                // Any query failure only shows a message; BillList keeps its previous data.
                AMF.ShowMSG("系统错误,请重新启动. " + ex.Message);


            }
        }

        /// <summary>
        /// Cell 5 of the current row is taken as the bill's internal code. BillVchCode is replaced
        /// before the detail query runs, so if that query fails the new code stays set but
        /// BTNGotoCus is disabled.
        /// </summary>
        private void BillList_Click(object sender, EventArgs e)
        {
            if (BillList.RowCount > 0)
            {
                if (!string.IsNullOrEmpty(BillList.Rows[BillList.CurrentCell.RowIndex].Cells[5].Value.ToString()))
                {
                    BillVchCode = BillList.Rows[BillList.CurrentCell.RowIndex].Cells[5].Value.ToString();
                    SelectedBillInfo.Text = GD.LoadBill(MSSQLH, BillVchCode);
                    try
                    {
                        string FindBillDataSQL;
                        if (MoreInfo.Checked)
                        {
                            FindBillDataSQL = GD.SQL_BillDataMain + GD.SQL_BillDataOther + GD.SQL_BillDataTable;
                        }
                        else
                        {
                            FindBillDataSQL = GD.SQL_BillDataMain + GD.SQL_BillDataTable;
                        }
                        // The code is appended without quotes, so it is used as a number.
                        FindBillDataSQL += " where vchcode=" + BillVchCode;
                        System.Console.WriteLine(FindBillDataSQL);
                        // This DataSource is reused later by Initial_MainProgram for the execution
                        // tab, so the MoreInfo setting at click time decides the detail columns
                        // shown there.
                        BillDataList.DataSource = MSSQLH.SelectDT(FindBillDataSQL);
                        BillDataList.AutoResizeColumns();

                        BTNGotoCus.Enabled = true;
                        AMF.ShowMSG("单据明细加载成功");
                    }
                    catch (Exception ex)
                    {
                        AMF.ShowMSG(ex.Message);
                        BTNGotoCus.Enabled = false;
                    }


                }
            }
        }

        private void BTNGotoCus_Click(object sender, EventArgs e)
        {
            //没选择的时候。
            if (string.IsNullOrEmpty(BillVchCode))
            {
                MessageBox.Show("未选择源单据，请重新选择", "原单确认", MessageBoxButtons.OK);
                AMF.ShowMSG("未选择源单据");                

            }
            //如果已经选择单据
            else
            {
                if (MessageBox.Show(SelectedBillInfo.Text + "\n 是否继续", "原单确认", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // Selecting tab 1 passes CopyControl_Selecting, which only checks index 2.
                    CopyControl.SelectTab(1);
                    CusListDGV.AutoResizeColumns();

                    // Refreshes the label with the newly chosen bill and prebinds the execution
                    // tab.
                    Initialize_CusTargetDT();
                    Initial_MainProgram();

                }
                else
                {
                    AMF.ShowMSG("放弃操作");

                }
            }
        }

        #endregion

        #region 选择客户

        /// <summary>
        /// The label reads BillVchCode, so this must run again after a bill is chosen. Delete_Click
        /// reads the hidden ID through Cells[2].
        /// </summary>
        private void Initialize_CusTargetDT()
        {
            LBillCode.Text = "源单编号: " + BillVchCode;
            CusTargetDGV.DataSource = CusTargetDT;
            CusTargetDGV.Columns["客户ID"].Visible = false;
            CusTargetDGV.AutoResizeColumns();
        }


        /// <summary>
        /// Returns true when CusID is not yet in CusTargetDT.
        /// </summary>
        bool SelectCheck(string CusID)
        {
            DataRow[] aar_dr = CusTargetDT.Select("客户ID='" + CusID + "'");
            if (aar_dr.Length > 0)
                return false;
            else
                return true;

        }

        /// <summary>
        /// Any isEndCus other than "0" is a category and reloads the list: 'U' lists rows sharing
        /// the parent of CusID, 'D' lists CusID's children, 'S' lists the level of the source
        /// bill's customer, anything else lists the children of "00002". "0" is a leaf and copies
        /// its row from TempCusSouDT into CusTargetDT unless it is already there.
        /// </summary>
        void Load_CusSourceDT(string CusID, string isEndCus, char type)
        { 
            if (isEndCus!="0")
            {

                try
                {
                    string SQL_LoadCus = GD.SQL_CusMain + GD.SQL_CusTable;

                    switch (type)
                    {
                        case 'U':
                            SQL_LoadCus = SQL_LoadCus + " and ParID in (select ParID from [" + DBName + "].[dbo].[Btype] where TypeID= '" + CusID + " ') ";
                            break;
                        case 'D':
                            SQL_LoadCus = SQL_LoadCus + " and  ParID='" + CusID + "'";
                            break;
                        case 'S':
                            SQL_LoadCus = SQL_LoadCus + "  and parid in " +
                            "(select b.ParID from [" + DBName + "].[dbo].[SaleBill] a left join [" + DBName + "].[dbo].[Btype] b on a.BtypeId=b.TypeId " +
                            " where a.Vchcode='" + BillVchCode + "')";
                            break;
                        default:
                            SQL_LoadCus = SQL_LoadCus + " and  ParID='00002'";
                            break;
                    }
                    TempCusSouDT = MSSQLH.SelectDT(SQL_LoadCus);
                    CusListDGV.DataSource = TempCusSouDT;
                    CusListDGV.Columns["TypeID"].Visible = false;
                    CusListDGV.Columns["上级单位"].Visible = false;
                    CusListDGV.AutoResizeColumns();
                    // UpCus comes from the fifth column of the first row; an empty result throws
                    // here and ends in the catch message.
                    UpCus = CusListDGV.Rows[0].Cells[4].Value.ToString();
                }
                catch(Exception ex)
                {
                    AMF.ShowMSG(ex.Message);

                }
            
            }
            else
            {
                if (SelectCheck(CusID))
                {
                    // The match is searched only in the currently listed level; its "客户编码" is
                    // copied into "客户编号".
                    DataRow[] aar_dr_in = TempCusSouDT.Select("TypeID='" + CusID + "'");
                    foreach (DataRow dr in aar_dr_in)
                    {
                        DataRow drn=CusTargetDT.NewRow();
                        drn["客户编号"] = dr["客户编码"];
                        drn["客户名称"] = dr["客户名称"];
                        drn["客户ID"] = dr["TypeID"];
                        CusTargetDT.Rows.Add(drn);
                        AMF.ShowMSG("已添加客户 " + drn["客户名称"]);
                        Console.Beep(1234, 150);

                    }
                    BTNGotoDo.Enabled = true;
                }
                else
                {
                    // The name shown comes from the row under the grid's current cell.
                    AMF.ShowMSG("客户 " + CusListDGV.Rows[CusListDGV.CurrentCell.RowIndex].Cells[1].Value.ToString()+" 已添加");
                }
            
            }
            // Runs for both branches, so the count is refreshed even after a failed query.
            LCusCount.Text = "已选客户:" + CusTargetDT.Rows.Count.ToString();
            CusTargetDGV.AutoResizeColumns();



        }

        /// <summary>
        /// Cell 3 is the TypeID and cell 2 the end flag: double-clicking a category descends into
        /// it, and double-clicking a leaf adds it.
        /// </summary>
        private void CusList_DoubleClick(object sender, EventArgs e)
        {

            string CusID = CusListDGV.Rows[CusListDGV.CurrentCell.RowIndex].Cells[3].Value.ToString();
            string isEndType = CusListDGV.Rows[CusListDGV.CurrentCell.RowIndex].Cells[2].Value.ToString();

                Load_CusSourceDT(CusID, isEndType, 'D');
        }

        private void CusBack_Click(object sender, EventArgs e)
        {
            if (UpCus != "00002")
            { 
              // 'U' with UpCus lists the level that contains UpCus, one level above the current
              // rows; "9" only needs to differ from "0" to force the query branch.
              Load_CusSourceDT(UpCus, "9", 'U');
            }
        }

        private void BillCusClass_Click(object sender, EventArgs e)
        {
            // With 'S' the CusID argument is not used; the query depends on BillVchCode and lists
            // customers sharing the source bill customer's parent.
            Load_CusSourceDT(UpCus, "9", 'S');
        }

        private void AddAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认添加所有当前客户到目标客户？", "批量选择", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Leaves already in the target list are skipped by SelectCheck and only produce a
                // message.
                foreach (DataGridViewRow dr in CusListDGV.Rows)
                {
                    //只添加末级客户，分类行会换掉正在遍历的列表
                    if (dr.Cells[2].Value.ToString() == "0")
                        Load_CusSourceDT(dr.Cells[3].Value.ToString(), dr.Cells[2].Value.ToString(), 'D');
                }
            }

        }

        private void Add_Click(object sender, EventArgs e)
        {
            // Walks from the last row up; adding leaves leaves the list unchanged, so the loop can
            // go on.
            for (int counter = CusListDGV.Rows.Count - 1; counter >= 0; counter--)
            {
                if (CusListDGV.Rows[counter].Selected)  //判断行是否被选中
                {
                    string CusID = CusListDGV.Rows[counter].Cells[3].Value.ToString();
                    string isEndType = CusListDGV.Rows[counter].Cells[2].Value.ToString();

                    Load_CusSourceDT(CusID, isEndType, 'D');
                    if (isEndType != "0") break;    //进入分类后列表已换，余下的行号不再对应

                }
            }
        }

        private void DeleteAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("清空后无法恢复，是否确认？", "清空已选客户",
                  MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
                            == DialogResult.OK)
            {
                // Clear removes the rows but keeps the columns, so rebinding and hiding "客户ID"
                // still work.
                CusTargetDT.Clear();
                Initialize_CusTargetDT();
                AMF.ShowMSG("清空已选");

                LCusCount.Text = "已选客户:" + CusTargetDT.Rows.Count.ToString();

            }
            else
            {
                AMF.ShowMSG("放弃操作");

            }
        }
        private void Delete_Click(object sender, EventArgs e)
        {
            if(CusTargetDT.Rows.Count>0 && CusTargetDGV.CurrentCell != null)
            {
                // Cells[2] is the hidden "客户ID", the third column of CusTargetDT.
                string CusID = CusTargetDGV.Rows[CusTargetDGV.CurrentCell.RowIndex].Cells[2].Value.ToString();
                if (!string.IsNullOrEmpty(CusID))
                {
                    string dellSQL = "客户ID='" + CusID + "' ";
                    // Select returns an array, so rows can be removed while looping over it.
                    DataRow[] aar_dr_in = CusTargetDT.Select(dellSQL);
                    foreach (DataRow dr in aar_dr_in)
                    {
                        CusTargetDT.Rows.Remove(dr);
                        Console.Beep(2234, 150);
                        CusTargetDGV.DataSource = CusTargetDT;
                    }
                    // Shows the number of customers left after the delete.
                    LCusCount.Text = "删除客户:" + CusTargetDT.Rows.Count.ToString();
                    CusTargetDGV.AutoResizeColumns();

                }
            }
        
        }




        #endregion

        #region 执行操作

        private void BTNGotoDo_Click(object sender, EventArgs e)
        {
            if (CusTargetDT.Rows.Count > 0)
            {
                CopyControl.SelectTab(2);
                Initial_MainProgram();
            }
            else
            {
                MessageBox.Show("客户列表为空，请重新选择", "未选择客户", MessageBoxButtons.OK, MessageBoxIcon.Error);  

            }
        }

        /// <summary>
        /// Binds the same CusTargetDT and the detail source of BillDataList, so the execution tab
        /// shows exactly what the earlier tabs chose.
        /// </summary>
        void Initial_MainProgram()
        {
            CusTargetList.DataSource = CusTargetDT;
            CusTargetList.Columns["客户ID"].Visible = false;
            BillInfo.Text = SelectedBillInfo.Text;
            BillDataDGV.DataSource = BillDataList.DataSource;
            CusTargetList.AutoResizeColumns();
            BillDataDGV.AutoResizeColumns();

        }

        /// <summary>
        /// An empty BillVchCode does nothing; the row check relies on CusTargetList being bound to
        /// CusTargetDT.
        /// </summary>
        private void RunProgram_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(BillVchCode))
            {


            }
            else
            {
                if (CusTargetList.Rows.Count > 0)
                {
                    if (RunCheck)
                    {
                        Running();
                    }
                    else
                    {
                        if (MessageBox.Show("单据复制已经完成，重复执行可能造成数据重复，是否继续？", "重复执行", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            Running();
                        }

                    }
                }
            }

        }




        void Running()
        {
            BGWCopyBill.WorkerReportsProgress = true;
            // Removing each handler before adding it keeps exactly one subscription across
            // repeated runs; otherwise a second run would fire every handler twice.
            BGWCopyBill.DoWork -= new DoWorkEventHandler(BGWCopyBill_DoWork);
            BGWCopyBill.ProgressChanged -= new ProgressChangedEventHandler(BGWCopyBill_ProgressChanged);
            BGWCopyBill.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(BGWCopyBill_RunWorkerCompleted);
            BGWCopyBill.DoWork += new DoWorkEventHandler(BGWCopyBill_DoWork);
            BGWCopyBill.ProgressChanged += new ProgressChangedEventHandler(BGWCopyBill_ProgressChanged);
            BGWCopyBill.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BGWCopyBill_RunWorkerCompleted);
            BGWCopyBill.RunWorkerAsync();

            // Stays disabled until RunWorkerCompleted, which prevents a second RunWorkerAsync
            // while the worker is busy.
            RunProgram.Enabled = false;

        }

        void BGWCopyBill_DoWork(object sender, DoWorkEventArgs e)
        {
            // [0] total, [1] attempted, [2] succeeded, [3] failed; after each row [1] equals [2]
            // plus [3].
            int[] nTaskCounts = new int[4] { CusTargetDT.Rows.Count, 0, 0, 0 };
             foreach (DataRow dr in CusTargetDT.Rows)
            {
                string CusID = (string)dr["客户ID"];

                nTaskCounts[1]++;
                //生成内码，使用时间戳
                DateTime time1 = DateTime.Now;
                Random Numkeys = new Random();
                int n1 = Numkeys.Next(0, 9);
                // FileTimeUtc ticks followed by one digit from 0 to 8, since Next's upper bound is
                // exclusive; ticks T with n1=4 give T followed by "4".
                string NewCode = time1.ToFileTimeUtc().ToString() + n1;

                try
                {

                    // One procedure call per customer, passing the source code, the new code and
                    // the target customer's ID.
                    string SQLExe = "use " + DBName + "  exec  " + GD.ExecName + "  @Vchcode=" + BillVchCode + ",@Vchtype=11,@VchcodeNew=" + NewCode + ",@OperID='00000',@BtypeID='" + CusID + "'";
                    MSSQLH.DoExe(SQLExe);
                    nTaskCounts[2]++;
                    GD.RunningMessage = "执行成功:" + nTaskCounts[1] + "/" + nTaskCounts[0] + "|" + dr["客户名称"] + " 添加完成!\n";

                }
                catch (Exception ex)
                {
                    nTaskCounts[3]++;
                    // Runs on the worker thread and holds up the loop until it is dismissed.
                    MessageBox.Show(ex.Message);
                    GD.RunningMessage = "执行错误:" + nTaskCounts[1] + "/" + nTaskCounts[0] + "|" + dr["客户名称"] + " 添加失败!\n";
                    GD.RunningError = "执行错误:" + DateTime.Now.ToString() + "|" + nTaskCounts[1] + "/" + nTaskCounts[0] + "|" + dr["客户名称"] + " 添加失败！ |" + ex.Message;
                }
                finally
                {
                    RunCheck = false;

                    // Integer percentage, e.g. 1 of 3 gives 33. The total is above zero because
                    // RunProgram requires rows. GD.RunningMessage is a shared field that
                    // ProgressChanged reads later, so only the text present at read time appears.
                    BGWCopyBill.ReportProgress(nTaskCounts[1] * 100 / nTaskCounts[0]);
                    Thread.Sleep(600);
                }
            }
            Thread.Sleep(100);
            e.Result = nTaskCounts;
        }
        void BGWCopyBill_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            // Runs on the UI thread, so controls can be updated here.
            PBCopyBill.Value = e.ProgressPercentage;
            RunMessage.AppendText(GD.RunningMessage + "\n");
        }

        void BGWCopyBill_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result is the counts array set at the end of DoWork.
            int[] aint_taskCounts = (int[])e.Result;
            PBCopyBill.Value = 100;
            RunProgram.Enabled = true;
            MessageBox.Show("任务总数：" + aint_taskCounts[0] + "\n任务执行：" + aint_taskCounts[1] + "\n成功总数：" + aint_taskCounts[2] + "\n失败总数：" + aint_taskCounts[3] + "\n",
                "任务执行完成", MessageBoxButtons.OK);
        }

        private void CopyControl_Selecting(object sender, TabControlCancelEventArgs e)
        {


            if (BGWCopyBill.IsBusy) { e.Cancel = true; return; }   //复制进行中不离开执行页，客户表不能改动

            // Only the execution tab is guarded; tabs 0 and 1 can always be opened unless a copy
            // is running.
            if (e.TabPageIndex == 2)
            {
                if (string.IsNullOrEmpty(BillVchCode))
                {
                    MessageBox.Show("未选择来源单据");
                    //在 Selecting 中直接换页会被这次切换盖过（Mono），先取消这次切换再换页
                    e.Cancel = true;
                    BeginInvoke((MethodInvoker)(() => CopyControl.SelectTab(0)));

                }

                else if (CusTargetDT.Rows.Count <= 0)
                {
                    MessageBox.Show("未选择目标客户");
                    e.Cancel = true;
                    // Sends the user to the customer tab when no target is chosen.
                    BeginInvoke((MethodInvoker)(() => CopyControl.SelectTab(1)));
                }
                else
                {
                    BeginInvoke((MethodInvoker)Initial_MainProgram);    //页显示时Mono重建列，换页后再设
                }


            }


        }




        #endregion
    }
}
