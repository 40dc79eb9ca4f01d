namespace GraspNETSaleBillCopyTool
{
    partial class CopyBill
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CopyControl = new System.Windows.Forms.TabControl();
            this.TPBill = new System.Windows.Forms.TabPage();
            this.BTNGotoCus = new System.Windows.Forms.Button();
            this.BilldateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.BillCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.BillDataList = new System.Windows.Forms.DataGridView();
            this.MoreInfo = new System.Windows.Forms.CheckBox();
            this.BillList = new System.Windows.Forms.DataGridView();
            this.CusName = new System.Windows.Forms.TextBox();
            this.FindBill = new System.Windows.Forms.Button();
            this.SelectedBillInfo = new System.Windows.Forms.Label();
            this.TPCus = new System.Windows.Forms.TabPage();
            this.LBillCode = new System.Windows.Forms.Label();
            this.LCusCount = new System.Windows.Forms.Label();
            this.BillCusClass = new System.Windows.Forms.Button();
            this.BTNGotoDo = new System.Windows.Forms.Button();
            this.DeleteAll = new System.Windows.Forms.Button();
            this.Delete = new System.Windows.Forms.Button();
            this.Add = new System.Windows.Forms.Button();
            this.AddAll = new System.Windows.Forms.Button();
            this.CusBack = new System.Windows.Forms.Button();
            this.CusTargetDGV = new System.Windows.Forms.DataGridView();
            this.CusListDGV = new System.Windows.Forms.DataGridView();
            this.TPDo = new System.Windows.Forms.TabPage();
            this.RunProgram = new System.Windows.Forms.Button();
            this.PBCopyBill = new System.Windows.Forms.ProgressBar();
            this.RunMessage = new System.Windows.Forms.RichTextBox();
            this.BillInfo = new System.Windows.Forms.Label();
            this.CusTargetList = new System.Windows.Forms.DataGridView();
            this.BillDataDGV = new System.Windows.Forms.DataGridView();
            this.Message = new System.Windows.Forms.Label();
            this.CopyControl.SuspendLayout();
            this.TPBill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BillDataList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillList)).BeginInit();
            this.TPCus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CusTargetDGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CusListDGV)).BeginInit();
            this.TPDo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CusTargetList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillDataDGV)).BeginInit();
            this.SuspendLayout();
            // 
            // CopyControl
            // 
            this.CopyControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CopyControl.Controls.Add(this.TPBill);
            this.CopyControl.Controls.Add(this.TPCus);
            this.CopyControl.Controls.Add(this.TPDo);
            this.CopyControl.Location = new System.Drawing.Point(1, 1);
            this.CopyControl.Name = "CopyControl";
            this.CopyControl.SelectedIndex = 0;
            this.CopyControl.Size = new System.Drawing.Size(1183, 530);
            this.CopyControl.TabIndex = 0;
            this.CopyControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.CopyControl_Selecting);
            // 
            // TPBill
            // 
            this.TPBill.Controls.Add(this.BTNGotoCus);
            this.TPBill.Controls.Add(this.BilldateTimePicker);
            this.TPBill.Controls.Add(this.label3);
            this.TPBill.Controls.Add(this.BillCode);
            this.TPBill.Controls.Add(this.label2);
            this.TPBill.Controls.Add(this.label1);
            this.TPBill.Controls.Add(this.BillDataList);
            this.TPBill.Controls.Add(this.MoreInfo);
            this.TPBill.Controls.Add(this.BillList);
            this.TPBill.Controls.Add(this.CusName);
            this.TPBill.Controls.Add(this.FindBill);
            this.TPBill.Controls.Add(this.SelectedBillInfo);
            this.TPBill.Location = new System.Drawing.Point(4, 28);
            this.TPBill.Name = "TPBill";
            this.TPBill.Padding = new System.Windows.Forms.Padding(3);
            this.TPBill.Size = new System.Drawing.Size(1175, 498);
            this.TPBill.TabIndex = 0;
            this.TPBill.Text = "选择单据";
            this.TPBill.UseVisualStyleBackColor = true;
            // 
            // BTNGotoCus
            // 
            this.BTNGotoCus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNGotoCus.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BTNGotoCus.Location = new System.Drawing.Point(1031, 20);
            this.BTNGotoCus.Margin = new System.Windows.Forms.Padding(4);
            this.BTNGotoCus.Name = "BTNGotoCus";
            this.BTNGotoCus.Size = new System.Drawing.Size(142, 123);
            this.BTNGotoCus.TabIndex = 16;
            this.BTNGotoCus.Text = "下 一 步";
            this.BTNGotoCus.UseVisualStyleBackColor = true;
            this.BTNGotoCus.Click += new System.EventHandler(this.BTNGotoCus_Click);
            // 
            // BilldateTimePicker
            // 
            this.BilldateTimePicker.Location = new System.Drawing.Point(140, 112);
            this.BilldateTimePicker.Margin = new System.Windows.Forms.Padding(4);
            this.BilldateTimePicker.Name = "BilldateTimePicker";
            this.BilldateTimePicker.Size = new System.Drawing.Size(163, 28);
            this.BilldateTimePicker.TabIndex = 26;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(4, 68);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(129, 29);
            this.label3.TabIndex = 25;
            this.label3.Text = "单据编号";
            // 
            // BillCode
            // 
            this.BillCode.Location = new System.Drawing.Point(140, 64);
            this.BillCode.Margin = new System.Windows.Forms.Padding(4);
            this.BillCode.Name = "BillCode";
            this.BillCode.Size = new System.Drawing.Size(400, 28);
            this.BillCode.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(2, 114);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(129, 29);
            this.label2.TabIndex = 23;
            this.label2.Text = "单据日期";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(4, 24);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 29);
            this.label1.TabIndex = 22;
            this.label1.Text = "客户名称";
            // 
            // BillDataList
            // 
            this.BillDataList.AllowUserToAddRows = false;
            this.BillDataList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BillDataList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.BillDataList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BillDataList.Location = new System.Drawing.Point(5, 276);
            this.BillDataList.Margin = new System.Windows.Forms.Padding(4);
            this.BillDataList.Name = "BillDataList";
            this.BillDataList.ReadOnly = true;
            this.BillDataList.RowTemplate.Height = 23;
            this.BillDataList.Size = new System.Drawing.Size(1170, 218);
            this.BillDataList.TabIndex = 21;
            // 
            // MoreInfo
            // 
            this.MoreInfo.AutoSize = true;
            this.MoreInfo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MoreInfo.Location = new System.Drawing.Point(326, 112);
            this.MoreInfo.Margin = new System.Windows.Forms.Padding(4);
            this.MoreInfo.Name = "MoreInfo";
            this.MoreInfo.Size = new System.Drawing.Size(228, 28);
            this.MoreInfo.TabIndex = 20;
            this.MoreInfo.Text = "显示单据附加信息";
            this.MoreInfo.UseVisualStyleBackColor = true;
            // 
            // BillList
            // 
            this.BillList.AllowUserToAddRows = false;
            this.BillList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BillList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.BillList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BillList.Location = new System.Drawing.Point(3, 170);
            this.BillList.Margin = new System.Windows.Forms.Padding(4);
            this.BillList.Name = "BillList";
            this.BillList.ReadOnly = true;
            this.BillList.RowTemplate.Height = 23;
            this.BillList.Size = new System.Drawing.Size(1170, 98);
            this.BillList.TabIndex = 18;
            this.BillList.Click += new System.EventHandler(this.BillList_Click);
            // 
            // CusName
            // 
            this.CusName.Location = new System.Drawing.Point(140, 20);
            this.CusName.Margin = new System.Windows.Forms.Padding(4);
            this.CusName.Name = "CusName";
            this.CusName.Size = new System.Drawing.Size(400, 28);
            this.CusName.TabIndex = 17;
            // 
            // FindBill
            // 
            this.FindBill.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FindBill.Location = new System.Drawing.Point(568, 20);
            this.FindBill.Margin = new System.Windows.Forms.Padding(4);
            this.FindBill.Name = "FindBill";
            this.FindBill.Size = new System.Drawing.Size(104, 123);
            this.FindBill.TabIndex = 15;
            this.FindBill.Text = "查询";
            this.FindBill.UseVisualStyleBackColor = true;
            this.FindBill.Click += new System.EventHandler(this.FindBill_Click);
            // 
            // SelectedBillInfo
            // 
            this.SelectedBillInfo.AutoSize = true;
            this.SelectedBillInfo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SelectedBillInfo.Location = new System.Drawing.Point(697, 20);
            this.SelectedBillInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SelectedBillInfo.Name = "SelectedBillInfo";
            this.SelectedBillInfo.Size = new System.Drawing.Size(94, 21);
            this.SelectedBillInfo.TabIndex = 19;
            this.SelectedBillInfo.Text = "单据信息";
            // 
            // TPCus
            // 
            this.TPCus.Controls.Add(this.LBillCode);
            this.TPCus.Controls.Add(this.LCusCount);
            this.TPCus.Controls.Add(this.BillCusClass);
            this.TPCus.Controls.Add(this.BTNGotoDo);
            this.TPCus.Controls.Add(this.DeleteAll);
            this.TPCus.Controls.Add(this.Delete);
            this.TPCus.Controls.Add(this.Add);
            this.TPCus.Controls.Add(this.AddAll);
            this.TPCus.Controls.Add(this.CusBack);
            this.TPCus.Controls.Add(this.CusTargetDGV);
            this.TPCus.Controls.Add(this.CusListDGV);
            this.TPCus.Location = new System.Drawing.Point(4, 28);
            this.TPCus.Name = "TPCus";
            this.TPCus.Padding = new System.Windows.Forms.Padding(3);
            this.TPCus.Size = new System.Drawing.Size(1175, 498);
            this.TPCus.TabIndex = 1;
            this.TPCus.Text = "选择客户";
            this.TPCus.UseVisualStyleBackColor = true;
            // 
            // LBillCode
            // 
            this.LBillCode.AutoSize = true;
            this.LBillCode.Location = new System.Drawing.Point(400, 22);
            this.LBillCode.Name = "LBillCode";
            this.LBillCode.Size = new System.Drawing.Size(98, 18);
            this.LBillCode.TabIndex = 25;
            this.LBillCode.Text = "单据编号：";
            // 
            // LCusCount
            // 
            this.LCusCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LCusCount.AutoSize = true;
            this.LCusCount.Location = new System.Drawing.Point(1001, 96);
            this.LCusCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LCusCount.Name = "LCusCount";
            this.LCusCount.Size = new System.Drawing.Size(89, 18);
            this.LCusCount.TabIndex = 24;
            this.LCusCount.Text = "已选客户:";
            // 
            // BillCusClass
            // 
            this.BillCusClass.Location = new System.Drawing.Point(234, 57);
            this.BillCusClass.Margin = new System.Windows.Forms.Padding(4);
            this.BillCusClass.Name = "BillCusClass";
            this.BillCusClass.Size = new System.Drawing.Size(136, 42);
            this.BillCusClass.TabIndex = 23;
            this.BillCusClass.Text = "源单同级客户";
            this.BillCusClass.UseVisualStyleBackColor = true;
            this.BillCusClass.Click += new System.EventHandler(this.BillCusClass_Click);
            // 
            // BTNGotoDo
            // 
            this.BTNGotoDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNGotoDo.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BTNGotoDo.Location = new System.Drawing.Point(949, 7);
            this.BTNGotoDo.Margin = new System.Windows.Forms.Padding(4);
            this.BTNGotoDo.Name = "BTNGotoDo";
            this.BTNGotoDo.Size = new System.Drawing.Size(219, 66);
            this.BTNGotoDo.TabIndex = 21;
            this.BTNGotoDo.Text = "下 一 步";
            this.BTNGotoDo.UseVisualStyleBackColor = true;
            this.BTNGotoDo.Click += new System.EventHandler(this.BTNGotoDo_Click);
            // 
            // DeleteAll
            // 
            this.DeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeleteAll.Location = new System.Drawing.Point(517, 429);
            this.DeleteAll.Margin = new System.Windows.Forms.Padding(4);
            this.DeleteAll.Name = "DeleteAll";
            this.DeleteAll.Size = new System.Drawing.Size(75, 51);
            this.DeleteAll.TabIndex = 20;
            this.DeleteAll.Text = "<<";
            this.DeleteAll.UseVisualStyleBackColor = true;
            this.DeleteAll.Click += new System.EventHandler(this.DeleteAll_Click);
            // 
            // Delete
            // 
            this.Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Delete.Location = new System.Drawing.Point(517, 364);
            this.Delete.Margin = new System.Windows.Forms.Padding(4);
            this.Delete.Name = "Delete";
            this.Delete.Size = new System.Drawing.Size(75, 51);
            this.Delete.TabIndex = 19;
            this.Delete.Text = "<";
            this.Delete.UseVisualStyleBackColor = true;
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // Add
            // 
            this.Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Add.Location = new System.Drawing.Point(517, 299);
            this.Add.Margin = new System.Windows.Forms.Padding(4);
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(75, 51);
            this.Add.TabIndex = 18;
            this.Add.Text = ">";
            this.Add.UseVisualStyleBackColor = true;
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // AddAll
            // 
            this.AddAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddAll.Location = new System.Drawing.Point(517, 234);
            this.AddAll.Margin = new System.Windows.Forms.Padding(4);
            this.AddAll.Name = "AddAll";
            this.AddAll.Size = new System.Drawing.Size(75, 51);
            this.AddAll.TabIndex = 17;
            this.AddAll.Text = ">>";
            this.AddAll.UseVisualStyleBackColor = true;
            this.AddAll.Click += new System.EventHandler(this.AddAll_Click);
            // 
            // CusBack
            // 
            this.CusBack.Location = new System.Drawing.Point(28, 57);
            this.CusBack.Margin = new System.Windows.Forms.Padding(4);
            this.CusBack.Name = "CusBack";
            this.CusBack.Size = new System.Drawing.Size(157, 42);
            this.CusBack.TabIndex = 16;
            this.CusBack.Text = "返回上级";
            this.CusBack.UseVisualStyleBackColor = true;
            this.CusBack.Click += new System.EventHandler(this.CusBack_Click);
            // 
            // CusTargetDGV
            // 
            this.CusTargetDGV.AllowUserToAddRows = false;
            this.CusTargetDGV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CusTargetDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.CusTargetDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CusTargetDGV.Location = new System.Drawing.Point(600, 118);
            this.CusTargetDGV.Margin = new System.Windows.Forms.Padding(4);
            this.CusTargetDGV.MultiSelect = false;
            this.CusTargetDGV.Name = "CusTargetDGV";
            this.CusTargetDGV.ReadOnly = true;
            this.CusTargetDGV.RowTemplate.Height = 23;
            this.CusTargetDGV.Size = new System.Drawing.Size(575, 380);
            this.CusTargetDGV.TabIndex = 15;
            // 
            // CusListDGV
            // 
            this.CusListDGV.AllowUserToAddRows = false;
            this.CusListDGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CusListDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.CusListDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CusListDGV.Location = new System.Drawing.Point(8, 118);
            this.CusListDGV.Margin = new System.Windows.Forms.Padding(4);
            this.CusListDGV.Name = "CusListDGV";
            this.CusListDGV.ReadOnly = true;
            this.CusListDGV.RowTemplate.Height = 23;
            this.CusListDGV.Size = new System.Drawing.Size(501, 373);
            this.CusListDGV.TabIndex = 14;
            this.CusListDGV.DoubleClick += new System.EventHandler(this.CusList_DoubleClick);
            // 
            // TPDo
            // 
            this.TPDo.Controls.Add(this.RunProgram);
            this.TPDo.Controls.Add(this.PBCopyBill);
            this.TPDo.Controls.Add(this.RunMessage);
            this.TPDo.Controls.Add(this.BillInfo);
            this.TPDo.Controls.Add(this.CusTargetList);
            this.TPDo.Controls.Add(this.BillDataDGV);
            this.TPDo.Controls.Add(this.Message);
            this.TPDo.Location = new System.Drawing.Point(4, 28);
            this.TPDo.Name = "TPDo";
            this.TPDo.Size = new System.Drawing.Size(1175, 498);
            this.TPDo.TabIndex = 2;
            this.TPDo.Text = "执行操作";
            this.TPDo.UseVisualStyleBackColor = true;
            // 
            // RunProgram
            // 
            this.RunProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RunProgram.BackColor = System.Drawing.Color.Transparent;
            this.RunProgram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.RunProgram.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.RunProgram.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RunProgram.Location = new System.Drawing.Point(675, 4);
            this.RunProgram.Margin = new System.Windows.Forms.Padding(4);
            this.RunProgram.Name = "RunProgram";
            this.RunProgram.Size = new System.Drawing.Size(496, 156);
            this.RunProgram.TabIndex = 14;
            this.RunProgram.Text = "确认并制单";
            this.RunProgram.UseVisualStyleBackColor = false;
            this.RunProgram.Click += new System.EventHandler(this.RunProgram_Click);
            // 
            // PBCopyBill
            // 
            this.PBCopyBill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PBCopyBill.Location = new System.Drawing.Point(4, 167);
            this.PBCopyBill.Margin = new System.Windows.Forms.Padding(4);
            this.PBCopyBill.Name = "PBCopyBill";
            this.PBCopyBill.Size = new System.Drawing.Size(1167, 36);
            this.PBCopyBill.TabIndex = 17;
            // 
            // RunMessage
            // 
            this.RunMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RunMessage.Location = new System.Drawing.Point(4, 4);
            this.RunMessage.Margin = new System.Windows.Forms.Padding(4);
            this.RunMessage.Name = "RunMessage";
            this.RunMessage.Size = new System.Drawing.Size(663, 156);
            this.RunMessage.TabIndex = 16;
            this.RunMessage.Text = "";
            // 
            // BillInfo
            // 
            this.BillInfo.AutoSize = true;
            this.BillInfo.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BillInfo.Location = new System.Drawing.Point(8, 207);
            this.BillInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.BillInfo.Name = "BillInfo";
            this.BillInfo.Size = new System.Drawing.Size(129, 29);
            this.BillInfo.TabIndex = 15;
            this.BillInfo.Text = "单据信息";
            // 
            // CusTargetList
            // 
            this.CusTargetList.AllowUserToAddRows = false;
            this.CusTargetList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CusTargetList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.CusTargetList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CusTargetList.Location = new System.Drawing.Point(675, 211);
            this.CusTargetList.Margin = new System.Windows.Forms.Padding(4);
            this.CusTargetList.MultiSelect = false;
            this.CusTargetList.Name = "CusTargetList";
            this.CusTargetList.ReadOnly = true;
            this.CusTargetList.RowTemplate.Height = 23;
            this.CusTargetList.Size = new System.Drawing.Size(496, 283);
            this.CusTargetList.TabIndex = 13;
            // 
            // BillDataDGV
            // 
            this.BillDataDGV.AllowUserToAddRows = false;
            this.BillDataDGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BillDataDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.BillDataDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BillDataDGV.Location = new System.Drawing.Point(0, 353);
            this.BillDataDGV.Margin = new System.Windows.Forms.Padding(4);
            this.BillDataDGV.MultiSelect = false;
            this.BillDataDGV.Name = "BillDataDGV";
            this.BillDataDGV.ReadOnly = true;
            this.BillDataDGV.RowTemplate.Height = 23;
            this.BillDataDGV.Size = new System.Drawing.Size(667, 145);
            this.BillDataDGV.TabIndex = 12;
            // 
            // Message
            // 
            this.Message.AutoSize = true;
            this.Message.Location = new System.Drawing.Point(-19, 342);
            this.Message.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Message.Name = "Message";
            this.Message.Size = new System.Drawing.Size(0, 18);
            this.Message.TabIndex = 11;
            // 
            // CopyBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1185, 531);
            this.Controls.Add(this.CopyControl);
            this.Name = "CopyBill";
            this.Text = "CopyBill";
            this.CopyControl.ResumeLayout(false);
            this.TPBill.ResumeLayout(false);
            this.TPBill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BillDataList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillList)).EndInit();
            this.TPCus.ResumeLayout(false);
            this.TPCus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CusTargetDGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CusListDGV)).EndInit();
            this.TPDo.ResumeLayout(false);
            this.TPDo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CusTargetList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillDataDGV)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl CopyControl;
        private System.Windows.Forms.TabPage TPBill;
        private System.Windows.Forms.TabPage TPCus;
        private System.Windows.Forms.TabPage TPDo;
        private System.Windows.Forms.Button BTNGotoCus;
        private System.Windows.Forms.DateTimePicker BilldateTimePicker;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox BillCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView BillDataList;
        private System.Windows.Forms.CheckBox MoreInfo;
        private System.Windows.Forms.DataGridView BillList;
        private System.Windows.Forms.TextBox CusName;
        private System.Windows.Forms.Button FindBill;
        private System.Windows.Forms.Label SelectedBillInfo;
        private System.Windows.Forms.Label LCusCount;
        private System.Windows.Forms.Button BillCusClass;
        private System.Windows.Forms.Button BTNGotoDo;
        private System.Windows.Forms.Button DeleteAll;
        private System.Windows.Forms.Button Delete;
        private System.Windows.Forms.Button Add;
        private System.Windows.Forms.Button AddAll;
        private System.Windows.Forms.Button CusBack;
        private System.Windows.Forms.DataGridView CusTargetDGV;
        private System.Windows.Forms.DataGridView CusListDGV;
        private System.Windows.Forms.Label LBillCode;
        private System.Windows.Forms.Button RunProgram;
        private System.Windows.Forms.ProgressBar PBCopyBill;
        private System.Windows.Forms.RichTextBox RunMessage;
        private System.Windows.Forms.Label BillInfo;
        private System.Windows.Forms.DataGridView CusTargetList;
        private System.Windows.Forms.DataGridView BillDataDGV;
        private System.Windows.Forms.Label Message;
    }
}
