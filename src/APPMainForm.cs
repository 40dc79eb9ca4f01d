/*
 * Runs the main MDI window: it checks the launch arguments, connects to SQL Server with a
 * connection string kept in the application config, lists the account-set databases found on that
 * server and opens CopyBill child windows against the selected one. The constructor calls LogSet,
 * then ConnLink; a successful connection leads to LinkOK, LoadZTList and ChangeZT, which set
 * DBName before the first child form is created. FZZTDT and the ChangeZT menu are rebuilt together
 * on every load, and the menu items carry each row's rec number back to ChangeZT. The
 * server-settings panel tests a typed connection, stores its values in the config file through
 * SSH.DESLite and then reconnects.
 */
using ReadData;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace GraspNETSaleBillCopyTool
{
    public partial class APPMainForm : Form
    {
        /// <summary>
        /// Set only by LogSet from the launch arguments; UserName also appears in the window title
        /// and in LoginInfo.
        /// </summary>
        public static string AppName = "";
        public static string UserName = "";
        public static string LogMAC = "";
        public static string LogDate = "";

        SecStrHelper SSH = new SecStrHelper();
        /// <summary>
        /// The same instance is passed to every CopyBill created here, after ConnLink has set its
        /// connection string.
        /// </summary>
        MSSQLHelper MSSQLH = new MSSQLHelper();

        GraspData GD = new GraspData();


        /// <summary>
        /// One row per account-set database: rec number, database name and the ZTName read from
        /// that database. LoadZTList fills it and ChangeZT searches it.
        /// </summary>
        DataTable FZZTDT = new DataTable();
        /// <summary>
        /// Database chosen by the last matching ChangeZT; empty until then, and handed to each new
        /// CopyBill.
        /// </summary>
        String DBName = "";

        public APPMainForm(string[] args)
        {
            InitializeComponent();
            // Runs before anything touches the server; a rejected launch exits the process from
            // inside the constructor.
            LogSet(args);
            this.Text = ("服装开单辅助工具 " + this.ProductVersion + "--- 示例科技  0000 - 0000000   " + UserName + "" +
                " | " + LogDate);
            // The columns must exist before ConnLink below, because a successful connection fills
            // this table straight away.
            FZZTDT.Columns.Add("rec", Type.GetType("System.Int32"));
            FZZTDT.Columns.Add("DBName", Type.GetType("System.String"));
            FZZTDT.Columns.Add("ZTName", Type.GetType("System.String"));

            ConnLink();






        }

        private void LogSet(string[] args)
        {
            // Exactly four arguments are required; any other count ends the program.
            if (args.Length == 4)
            {
                // Test mode: only UserName is set, and the MAC, date and program-name checks are
                // skipped.
                if (args[3] == "true")
                {
                    UserName = "功能测试";
                }
                else
                {
                    //参数 args[0]为程序名 args[1]为操作员 args[2]为加密串(机器码,日期) args[3] true 为功能测试
                    AppName = args[0];
                    UserName = args[1];
                    String T = SSH.DESLite(false, args[2]);
                    // The unpacked string must have the form MAC,date; for example "X,Y" gives
                    // LogMAC "X" and LogDate "Y".
                    String[] LogDATASim = T.Split(',');
                    LogMAC = LogDATASim[0];
                    LogDate = LogDATASim[1];
                    HardwareHelper hardwareHelper = new HardwareHelper();
                    // The comparison uses the current culture's long date text, so the argument is
                    // accepted only on the calendar day it names.
                    if (LogDate != DateTime.Now.ToLongDateString())
                    { //判断加载参数与当前时间是否相等，提示用户重启程序
                        ProClose("登陆超时，请重新登陆", MessageBoxButtons.OK);
                    }
                    else if (LogMAC != hardwareHelper.GetMacAddress() ||
                      AppName != Assembly.GetExecutingAssembly().GetName().Name.ToString()
                        )
                    {
                        ProClose("登录信息错误，请重新登陆", MessageBoxButtons.OK);

                    }


                }

            }
            else
            {

                ProClose("参数错误，请重新启动或联系管理员！", MessageBoxButtons.OK);

            }

        }
        /// <summary>
        /// 关闭本程序
        /// </summary>
        /// <param name="MSG"></param>
        /// <param name="BTN"></param>
        private void ProClose(string MSG, MessageBoxButtons BTN)
        {

            // The process exits only when the dialog returns OK; otherwise control returns to the
            // caller, which carries on.
            if (MessageBox.Show(MSG, "退出程序", BTN) == DialogResult.OK)
            {

                Environment.Exit(0);

            }

        }

        private void ConnLink()
        {

           

            // A missing or empty ConnStr setting counts as no server configured.
            if (string.IsNullOrEmpty(SSH.DESLite(false, ConfigurationManager.AppSettings["ConnStr"])))
            {
                MessageBox.Show("未设置服务器,请检查相关参数");
                LinkFalse();
            }
            else
            {
                try
                {

                    MSSQLH.MSSQLConnSTR =
                    SSH.DESLite(false, ConfigurationManager.AppSettings["ConnStr"]);

                    MSSQLH.InitialMSSQLDB();

                    // Only an Open state counts as success. Any other state, or an exception,
                    // disables the account-set menu and the new-run command.
                    if (MSSQLH.MSSQLConn.State == System.Data.ConnectionState.Open)
                    {
                        Console.WriteLine(MSSQLH.MSSQLConn.State.ToString());
                        // Enables the menus and loads the account sets, which also opens the first
                        // child form.
                        LinkOK();
                    }
                    else
                    {
                        LinkFalse();
                    }


                }
                catch (Exception e)
                {

                    MessageBox.Show("连接错误，请检查网络参数或联系管理员！\n ConnLink   " + e.Message, "服务器连接失败", MessageBoxButtons.OK);
                    LinkFalse();

                }
            }

        }


        private void LinkOK()
        {

            ChangeZTMenu.Enabled = true;
            OpenNewRun.Enabled = true;

            LoadZTList();




        }

        private void LinkFalse()
        {
            ChangeZTMenu.Enabled = false;
            OpenNewRun.Enabled = false;
            LoginInfo.Text = "服务器连接失败，请检查网络设置";


        }
        private void LinkTest_Click(object sender, EventArgs e)
        {
            try
            {
                // Success means this query against master returned a row, and its literal text is
                // shown in the status bar.
                String sql = "select '连接成功' as linked  from [master].[dbo].[FznetZT]";

                String readdt = MSSQLH.ReadSingleValue(sql) as String;
                ShowMSG("网络连接测试：" + readdt);
            }
            catch (Exception msg)
            {
                // Failures also go to the status bar rather than to a dialog.
                ShowMSG(msg.Message);

            }

        }


        /// <summary>
        /// 装载账套列表 FZZTDTREC,FZZTDTZTName  账套对应编号，名称
        /// </summary>


        private void LoadZTList()
        {
            Console.WriteLine("LoadZTList");
            int ZTNumber;
            // Both the table and the menu are cleared so that a reconnect from the settings panel
            // does not duplicate entries.
            FZZTDT.Clear();
            ChangeZTMenu.DropDownItems.Clear();


            try
            {
                String SQLZT = "SELECT  [rec] ,[DBName]  FROM [master].[dbo].[FZBSDataBaseState]";

                DataTable ReadDT = MSSQLH.SelectDT(SQLZT);
                foreach (DataRow DR in ReadDT.Rows)
                {
                    DataRow Zt = FZZTDT.NewRow();
                    // Each listed database is asked for its own name. A closing bracket in the
                    // name is doubled so that it stays inside the bracketed identifier.
                    string sql = @"select ZTName from [" + ((string)DR["DBName"]).Replace("]", "]]") + "].[dbo].[FZBSXIWAZTInfo]";

                    String Ztname = MSSQLH.ReadSingleValue(sql) as String;
                    Zt["rec"] = (Int32)DR["rec"];
                    Zt["DBName"] = (string)DR["DBName"];
                    Zt["ZTName"] = Ztname;
                    FZZTDT.Rows.Add(Zt);


                }
                Console.WriteLine("LoadZTList first try");
            }
            catch (Exception E)
            {
                // An error stops the loop, but rows added before it remain and still get menu
                // items below.
                MessageBox.Show(E.ToString(), "账套加载错误", MessageBoxButtons.OK);
            }

            /// <summary>
            /// 生成账套切换菜单按钮，并绑定事件处理函数
            /// </summary>

            Console.WriteLine("LoadZTList 生成账套切换菜单按钮，并绑定事件处理函数 s");
            foreach (DataRow dr in FZZTDT.Rows)
            {

                // Example: rec 3, DBName FZ01 and ZTName 总店 give the text 总店(FZ01), the name
                // ZT_3_FZ01 and the tooltip 3.
                ToolStripMenuItem ZTItems = new ToolStripMenuItem((string)dr["DBName"]);
                ZTItems.Text = ((string)dr["ZTName"]) + "(" + (string)dr["DBName"] + ")";
                ZTItems.Name = "ZT_" + dr["rec"].ToString() + "_" + (string)dr["DBName"];
                // ChangeZT_Click parses this tooltip back into the rec number, so it must stay a
                // plain integer.
                ZTItems.ToolTipText = dr["rec"].ToString();

                ZTItems.Click += new EventHandler(this.ChangeZT_Click);
                ChangeZTMenu.DropDownItems.Add(ZTItems);

            }
            /// <summary>
            /// 设置默认账套
            /// </summary>
            Console.WriteLine("设置默认账套");
            // With no saved choice, rec 2 is selected.
            if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["ZTNumber"]))
            {
                ZTNumber = 2;
            }
            else
            {
                ZTNumber = Int32.Parse(ConfigurationManager.AppSettings["ZTNumber"]);
            }
            Console.WriteLine("加载默认账套");
            // First-load mode suppresses the result dialog. This call must run before the CopyBill
            // below so that DBName is already set.
            ChangeZT(ZTNumber, true);


            // A child form is opened only when none is open yet, so reconnecting does not add
            // another one.
            if (MdiChildren.Length == 0) newForm(new CopyBill(this, MSSQLH,DBName), this);

        }
        /// <summary>
        /// 在状态栏显示信息
        /// </summary>
        /// <param name="MSG"></param>
        public void ShowMSG(String MSG)
        {
            toolStripStatusLabel.Text = MSG;


        }


        /// <summary>
        /// Makes New a maximized MDI child of MainForm with no control box.
        /// </summary>
        public void newForm(Form New, Form MainForm)
        {

            New.MdiParent = MainForm;
            New.WindowState = FormWindowState.Maximized;
            New.ControlBox = false;

            New.Show();
        }


        private void OpenNewRun_Click(object sender, EventArgs e)
        {
            newForm(new CopyBill(this, MSSQLH, DBName), this);
        }
        /// <summary>
        /// 切换账套 ok
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeZT_Click(object sender, EventArgs e)
        {

            ToolStripMenuItem ZTItems = (ToolStripMenuItem)sender;

            // Passes false so that the user sees which account set is now active, or that none
            // matched.
            ChangeZT(Int32.Parse(ZTItems.ToolTipText), false);


        }


        private void ChangeZT(Int32 ZTNumber, bool isFirstLoad)
        {

            bool FoundZT = false;
            String message = "";
            foreach (DataRow DR in FZZTDT.Rows)
            {
                // The lookup by "REC" finds the rec column because DataTable column names match
                // regardless of case.
                int iZTNumber = (Int32)DR["REC"];
                // Every row is scanned; if several rows share a rec, the last one sets DBName and
                // the labels.
                if (iZTNumber == ZTNumber)
                {

                    DBName = (string)DR["DBName"];
                    GD.Initial_GraspSQL(DBName);
                    message = "当前连接账套库为：" + (string)DR["ZTName"] + "(" + DBName + ")";

                    Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    // Add ensures the key exists so that the indexer below returns an element;
                    // assigning Value then replaces whatever the key held.
                    cfa.AppSettings.Settings.Add("ZTNumber", "");
                    cfa.AppSettings.Settings["ZTNumber"].Value = DR["REC"].ToString();
                    // Writes the choice to the exe's config file so that LoadZTList selects it
                    // next time.
                    cfa.Save();

                    LoginInfo.Text = "当前服务器：[" + SSH.DESLite(false, ConfigurationManager.AppSettings["Server"]) + "]   当前账套: [" + (string)DR["ZTName"] + "(" + DBName + ")]   当前操作员: [" + UserName + "]";


                    FoundZT = true;

                }
            }
            // On first load a missing number is silent, and DBName keeps its previous value, which
            // is empty at startup.
            if (!FoundZT) message = "账套切换错误 \n  未找到对应账套";

            if (!isFirstLoad) MessageBox.Show(message, "切换账套", MessageBoxButtons.OK);



        }

        /// <summary>
        /// 载入服务器连接设置
        /// </summary>
        private void LoadConfig()
        {
            // Config values are cached; refreshing here lets the fields, and later reads such as
            // ConnLink, see what BTNSaveLink just saved.
            ConfigurationManager.RefreshSection("appSettings");
            ConfigHelper.RefreshAppSettings();

            Server.Text =
     SSH.DESLite(false, ConfigurationManager.AppSettings["Server"]);
            Portal.Text =
     SSH.DESLite(false, ConfigurationManager.AppSettings["Portal"]);
            SQL_User.Text =
     SSH.DESLite(false, ConfigurationManager.AppSettings["SQL_User"]);
            SQL_PWD.Text =
     SSH.DESLite(false, ConfigurationManager.AppSettings["SQL_PWD"]);

            // 1433 is the default SQL Server port.
            if (string.IsNullOrEmpty(Portal.Text)) Portal.Text = "1433";


        }

        private void ServerSet_Click(object sender, EventArgs e)
        {
            LoadConfig();

            PanelServerSetting.Visible = true;
            PanelServerSetting.Enabled = true;



        }

        private void BTNSaveLink_Click(object sender, EventArgs e)
        {

            if (string.IsNullOrEmpty(Portal.Text)) Portal.Text = "1433";

            String connstr =
          @"server=" + Server.Text + "," + Portal.Text +
          ";user=" + SQL_User.Text + ";pwd=" + SQL_PWD.Text;


            SqlConnection Conn = new SqlConnection(connstr);
            try
            {
                // Nothing is saved unless this open succeeds.
                Conn.Open();


                Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // These Add calls only ensure that each key exists before the indexer assignments
                // below replace the values.
                cfa.AppSettings.Settings.Add("Server", "192.168.1.241");
                cfa.AppSettings.Settings.Add("Portal", "1433");
                cfa.AppSettings.Settings.Add("SQL_User", "sa");
                cfa.AppSettings.Settings.Add("SQL_PWD", "<SQL_PASSWORD>");
                cfa.AppSettings.Settings.Add("ConnStr", "");


                cfa.AppSettings.Settings["Server"].Value = SSH.DESLite(true, Server.Text);
                cfa.AppSettings.Settings["Portal"].Value = SSH.DESLite(true, Portal.Text);
                cfa.AppSettings.Settings["SQL_User"].Value = SSH.DESLite(true, SQL_User.Text);
                cfa.AppSettings.Settings["SQL_PWD"].Value = SSH.DESLite(true, SQL_PWD.Text);


                cfa.AppSettings.Settings["ConnStr"].Value = SSH.DESLite(true, connstr);


                cfa.Save();



                // Refreshes appSettings so that ConnLink below reads the new ConnStr rather than
                // the cached one.
                LoadConfig();
                MessageBox.Show("服务器连接成功，服务器设置已保存", "连接成功", MessageBoxButtons.OK);


                String sql = @"SELECT  max([rec])  FROM [master].[dbo].[FZBSDataBaseState]";




                SqlCommand Com = new SqlCommand(sql, Conn);
                Com.CommandTimeout = 20;
                Console.WriteLine("SQL Com1:" + Com.ExecuteScalar());
                // An empty table makes ExecuteScalar return DBNull. The as cast turns that into
                // null, which becomes 0.
                Int32 MaxZTRec = (Com.ExecuteScalar() as Int32?) ?? 0;

                // A maximum rec of 1 or less counts as an uninitialized server. The settings stay
                // saved, but the panel stays open and no reconnect happens.
                if (MaxZTRec <= 1)
                {
                    MessageBox.Show(@"服务器未初始化！
 未找到服装.net账套，请联系管理员", "服务器错误", MessageBoxButtons.OK);
                    return;
                }


                // Reconnects with the saved string and reloads the account sets; the panel is
                // hidden only on this path.
                ConnLink();
                PanelServerSetting.Visible = false;
                PanelServerSetting.Enabled = false;


            }

            catch (Exception E)
            {
                MessageBox.Show(E.ToString(), "连接错误", MessageBoxButtons.OK);

            }
            finally
            {
                // Runs on every path, including the early return above: it closes the test
                // connection and sounds a short beep.
                Conn.Close();
                Console.Beep(1234, 150);
            }
        }

        private void BTNQuitSetting_Click(object sender, EventArgs e)
        {
            PanelServerSetting.Visible = false;
            PanelServerSetting.Enabled = false;
        }

        private void ServerScriptLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FileHelper fh = new FileHelper();
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.Filter = "MSSQL数据库脚本执行文件(*.sql)|*.sql";
            savefile.Title = "保存服务器脚本";
            if (savefile.ShowDialog() == DialogResult.OK)
            {
                string oldfile = savefile.FileName;//保存文件的时候的文件全路径
                string AssemblyName = Assembly.GetExecutingAssembly().GetName().Name;
                // An embedded resource name is the assembly name, the folder and the file name
                // joined by dots.
                string ResourcesName = AssemblyName + ".Resources.CreatePro-CopySaleBillM.sql";
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream SourceStream = myAssembly.GetManifestResourceStream(ResourcesName);
                string NewFile = fh.SaveResourceFile(oldfile, SourceStream);
                // Success is judged by SaveResourceFile returning the chosen path unchanged.
                if (oldfile == NewFile)
                {
                    MessageBox.Show("保存成功！");
                }
                else
                {
                    MessageBox.Show("保存失败！");
                }
            }
        }
    }
}
