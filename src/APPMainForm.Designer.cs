namespace GraspNETSaleBillCopyTool
{
    partial class APPMainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(APPMainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.ServerSet = new System.Windows.Forms.ToolStripMenuItem();
            this.ConnectServer = new System.Windows.Forms.ToolStripMenuItem();
            this.ChangeZTMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenNewRun = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.LoginInfo = new System.Windows.Forms.Label();
            this.PanelServerSetting = new System.Windows.Forms.Panel();
            this.ServerScriptLink = new System.Windows.Forms.LinkLabel();
            this.BTNQuitSetting = new System.Windows.Forms.Button();
            this.BTNSaveLink = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SQL_PWD = new System.Windows.Forms.TextBox();
            this.SQL_User = new System.Windows.Forms.TextBox();
            this.Portal = new System.Windows.Forms.TextBox();
            this.Server = new System.Windows.Forms.TextBox();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.PanelServerSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ServerSet,
            this.ConnectServer,
            this.ChangeZTMenu,
            this.OpenNewRun,
            this.helpMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this.menuStrip.Size = new System.Drawing.Size(1512, 34);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            // 
            // ServerSet
            // 
            this.ServerSet.Name = "ServerSet";
            this.ServerSet.Size = new System.Drawing.Size(112, 28);
            this.ServerSet.Text = "服务器设置";
            this.ServerSet.Click += new System.EventHandler(this.ServerSet_Click);
            // 
            // ConnectServer
            // 
            this.ConnectServer.Name = "ConnectServer";
            this.ConnectServer.Size = new System.Drawing.Size(94, 28);
            this.ConnectServer.Text = "连接测试";
            this.ConnectServer.Click += new System.EventHandler(this.LinkTest_Click);
            // 
            // ChangeZTMenu
            // 
            this.ChangeZTMenu.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.ChangeZTMenu.Name = "ChangeZTMenu";
            this.ChangeZTMenu.Size = new System.Drawing.Size(116, 28);
            this.ChangeZTMenu.Text = "切换账套(&F)";
            // 
            // OpenNewRun
            // 
            this.OpenNewRun.Name = "OpenNewRun";
            this.OpenNewRun.Size = new System.Drawing.Size(94, 28);
            this.OpenNewRun.Text = "新建向导";
            this.OpenNewRun.Click += new System.EventHandler(this.OpenNewRun_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.indexToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.toolStripSeparator8,
            this.aboutToolStripMenuItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(84, 28);
            this.helpMenu.Text = "帮助(&H)";
            // 
            // indexToolStripMenuItem
            // 
            this.indexToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("indexToolStripMenuItem.Image")));
            this.indexToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            this.indexToolStripMenuItem.Size = new System.Drawing.Size(188, 30);
            this.indexToolStripMenuItem.Text = "索引(&I)";
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("searchToolStripMenuItem.Image")));
            this.searchToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(188, 30);
            this.searchToolStripMenuItem.Text = "搜索(&S)";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(185, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(188, 30);
            this.aboutToolStripMenuItem.Text = "关于(&A) ... ...";
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 1009);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(2, 0, 21, 0);
            this.statusStrip.Size = new System.Drawing.Size(1512, 29);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(46, 24);
            this.toolStripStatusLabel.Text = "状态";
            // 
            // LoginInfo
            // 
            this.LoginInfo.AutoSize = true;
            this.LoginInfo.Location = new System.Drawing.Point(722, 14);
            this.LoginInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LoginInfo.Name = "LoginInfo";
            this.LoginInfo.Size = new System.Drawing.Size(62, 18);
            this.LoginInfo.TabIndex = 4;
            this.LoginInfo.Text = "label1";
            // 
            // PanelServerSetting
            // 
            this.PanelServerSetting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PanelServerSetting.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PanelServerSetting.Controls.Add(this.ServerScriptLink);
            this.PanelServerSetting.Controls.Add(this.BTNQuitSetting);
            this.PanelServerSetting.Controls.Add(this.BTNSaveLink);
            this.PanelServerSetting.Controls.Add(this.label4);
            this.PanelServerSetting.Controls.Add(this.label3);
            this.PanelServerSetting.Controls.Add(this.label2);
            this.PanelServerSetting.Controls.Add(this.label1);
            this.PanelServerSetting.Controls.Add(this.SQL_PWD);
            this.PanelServerSetting.Controls.Add(this.SQL_User);
            this.PanelServerSetting.Controls.Add(this.Portal);
            this.PanelServerSetting.Controls.Add(this.Server);
            this.PanelServerSetting.Location = new System.Drawing.Point(373, 70);
            this.PanelServerSetting.Name = "PanelServerSetting";
            this.PanelServerSetting.Size = new System.Drawing.Size(523, 423);
            this.PanelServerSetting.TabIndex = 6;
            this.PanelServerSetting.Visible = false;
            // 
            // ServerScriptLink
            // 
            this.ServerScriptLink.AutoSize = true;
            this.ServerScriptLink.Location = new System.Drawing.Point(23, 22);
            this.ServerScriptLink.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ServerScriptLink.Name = "ServerScriptLink";
            this.ServerScriptLink.Size = new System.Drawing.Size(134, 18);
            this.ServerScriptLink.TabIndex = 21;
            this.ServerScriptLink.TabStop = true;
            this.ServerScriptLink.Text = "获取服务器脚本";
            this.ServerScriptLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ServerScriptLink_LinkClicked);
            // 
            // BTNQuitSetting
            // 
            this.BTNQuitSetting.Location = new System.Drawing.Point(283, 292);
            this.BTNQuitSetting.Margin = new System.Windows.Forms.Padding(4);
            this.BTNQuitSetting.Name = "BTNQuitSetting";
            this.BTNQuitSetting.Size = new System.Drawing.Size(182, 63);
            this.BTNQuitSetting.TabIndex = 20;
            this.BTNQuitSetting.Text = "退 出";
            this.BTNQuitSetting.UseVisualStyleBackColor = true;
            this.BTNQuitSetting.Click += new System.EventHandler(this.BTNQuitSetting_Click);
            // 
            // BTNSaveLink
            // 
            this.BTNSaveLink.Location = new System.Drawing.Point(46, 292);
            this.BTNSaveLink.Margin = new System.Windows.Forms.Padding(4);
            this.BTNSaveLink.Name = "BTNSaveLink";
            this.BTNSaveLink.Size = new System.Drawing.Size(192, 63);
            this.BTNSaveLink.TabIndex = 19;
            this.BTNSaveLink.Text = "测试并保存";
            this.BTNSaveLink.UseVisualStyleBackColor = true;
            this.BTNSaveLink.Click += new System.EventHandler(this.BTNSaveLink_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.CausesValidation = false;
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(307, 178);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 24);
            this.label4.TabIndex = 18;
            this.label4.Text = "数据库密码";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.CausesValidation = false;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(88, 178);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 24);
            this.label3.TabIndex = 17;
            this.label3.Text = "数据库用户";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.CausesValidation = false;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(395, 60);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 24);
            this.label2.TabIndex = 16;
            this.label2.Text = "端口";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.CausesValidation = false;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(93, 64);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 24);
            this.label1.TabIndex = 15;
            this.label1.Text = "服务器地址";
            // 
            // SQL_PWD
            // 
            this.SQL_PWD.Location = new System.Drawing.Point(283, 213);
            this.SQL_PWD.Margin = new System.Windows.Forms.Padding(4);
            this.SQL_PWD.Name = "SQL_PWD";
            this.SQL_PWD.PasswordChar = '*';
            this.SQL_PWD.Size = new System.Drawing.Size(181, 28);
            this.SQL_PWD.TabIndex = 14;
            // 
            // SQL_User
            // 
            this.SQL_User.Location = new System.Drawing.Point(55, 213);
            this.SQL_User.Margin = new System.Windows.Forms.Padding(4);
            this.SQL_User.Name = "SQL_User";
            this.SQL_User.Size = new System.Drawing.Size(181, 28);
            this.SQL_User.TabIndex = 13;
            // 
            // Portal
            // 
            this.Portal.Location = new System.Drawing.Point(388, 104);
            this.Portal.Margin = new System.Windows.Forms.Padding(4);
            this.Portal.Name = "Portal";
            this.Portal.Size = new System.Drawing.Size(76, 28);
            this.Portal.TabIndex = 12;
            // 
            // Server
            // 
            this.Server.Location = new System.Drawing.Point(55, 104);
            this.Server.Margin = new System.Windows.Forms.Padding(4);
            this.Server.Name = "Server";
            this.Server.Size = new System.Drawing.Size(322, 28);
            this.Server.TabIndex = 11;
            // 
            // APPMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1512, 1038);
            this.Controls.Add(this.PanelServerSetting);
            this.Controls.Add(this.LoginInfo);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "APPMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "服装开单辅助工具----- 示例科技";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.PanelServerSetting.ResumeLayout(false);
            this.PanelServerSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ChangeZTMenu;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label LoginInfo;
        private System.Windows.Forms.ToolStripMenuItem OpenNewRun;
        private System.Windows.Forms.ToolStripMenuItem ConnectServer;
        private System.Windows.Forms.ToolStripMenuItem ServerSet;
        private System.Windows.Forms.Panel PanelServerSetting;
        private System.Windows.Forms.LinkLabel ServerScriptLink;
        private System.Windows.Forms.Button BTNQuitSetting;
        private System.Windows.Forms.Button BTNSaveLink;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox SQL_PWD;
        private System.Windows.Forms.TextBox SQL_User;
        private System.Windows.Forms.TextBox Portal;
        private System.Windows.Forms.TextBox Server;
    }
}
