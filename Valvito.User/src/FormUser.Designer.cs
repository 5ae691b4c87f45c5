namespace Valvito.User
{
    partial class FormUser
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call releases the designer components. When the finalizer
            // calls this, disposing is false and they are left alone.
            if (disposing && (components != null))
            {
                // The container holds non-control components that the form's control tree does not
                // dispose by itself.
                components.Dispose();
            }
            // The base call disposes the child controls and the window handle, so it must run even
            // when components is null.
            base.Dispose(disposing);
        }

       #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxPred = new System.Windows.Forms.CheckedListBox();
            this.listBoxPost = new System.Windows.Forms.CheckedListBox();
            this.lblPredTitle = new System.Windows.Forms.Label();
            this.lblPostTitle = new System.Windows.Forms.Label();
            this.upperMenuStrip = new System.Windows.Forms.MenuStrip();
            this.menuItemBase = new System.Windows.Forms.ToolStripMenuItem();
            this.OpnFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemStart = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemStepping = new System.Windows.Forms.ToolStripMenuItem();
            this.lblTasksTitle = new System.Windows.Forms.Label();
            this.listBoxPlans = new System.Windows.Forms.ListBox();
            this.rTextBoxProjLog = new System.Windows.Forms.RichTextBox();
            this.lblTaskLogTitle = new System.Windows.Forms.Label();
            this.lblProjectLogTitle = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.inputPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelCompetencesConstraints = new System.Windows.Forms.Panel();
            this.btnSelectAllCompetences = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.checkedListBoxCompConstraints = new System.Windows.Forms.CheckedListBox();
            this.panelPlanInfo = new System.Windows.Forms.GroupBox();
            this.listBoxTasks = new System.Windows.Forms.CheckedListBox();
            this.plansPanel = new System.Windows.Forms.Panel();
            this.lblCostVal = new System.Windows.Forms.Label();
            this.lblTimeVal = new System.Windows.Forms.Label();
            this.lblCost = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.predCondPanel = new System.Windows.Forms.Panel();
            this.postCondPanel = new System.Windows.Forms.Panel();
            this.panelConstraints = new System.Windows.Forms.Panel();
            this.lblCostConstItems = new System.Windows.Forms.Label();
            this.numCostConst = new System.Windows.Forms.NumericUpDown();
            this.lblCostConst = new System.Windows.Forms.Label();
            this.lblTimeItems = new System.Windows.Forms.Label();
            this.numTimeConst = new System.Windows.Forms.NumericUpDown();
            this.lblTimeConst = new System.Windows.Forms.Label();
            this.lblConstraints = new System.Windows.Forms.Label();
            this.opnFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.selectALGcombo = new System.Windows.Forms.ComboBox();
            this.upperMenuStrip.SuspendLayout();
            this.inputPanel.SuspendLayout();
            this.panelCompetencesConstraints.SuspendLayout();
            this.panelPlanInfo.SuspendLayout();
            this.plansPanel.SuspendLayout();
            this.predCondPanel.SuspendLayout();
            this.postCondPanel.SuspendLayout();
            this.panelConstraints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCostConst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeConst)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxPred
            // 
            this.listBoxPred.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxPred.CheckOnClick = true;
            this.listBoxPred.FormattingEnabled = true;
            this.listBoxPred.Location = new System.Drawing.Point(0, 26);
            this.listBoxPred.Name = "listBoxPred";
            this.listBoxPred.Size = new System.Drawing.Size(385, 109);
            this.listBoxPred.TabIndex = 0;
            this.listBoxPred.ThreeDCheckBoxes = true;
            // 
            // listBoxPost
            // 
            this.listBoxPost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxPost.CheckOnClick = true;
            this.listBoxPost.FormattingEnabled = true;
            this.listBoxPost.Location = new System.Drawing.Point(0, 26);
            this.listBoxPost.Name = "listBoxPost";
            this.listBoxPost.Size = new System.Drawing.Size(364, 109);
            this.listBoxPost.TabIndex = 1;
            this.listBoxPost.ThreeDCheckBoxes = true;
            // 
            // lblPredTitle
            // 
            this.lblPredTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPredTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPredTitle.Location = new System.Drawing.Point(3, 0);
            this.lblPredTitle.Name = "lblPredTitle";
            this.lblPredTitle.Size = new System.Drawing.Size(382, 23);
            this.lblPredTitle.TabIndex = 2;
            this.lblPredTitle.Text = "Предусловия";
            this.lblPredTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPostTitle
            // 
            this.lblPostTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPostTitle.Location = new System.Drawing.Point(3, 0);
            this.lblPostTitle.Name = "lblPostTitle";
            this.lblPostTitle.Size = new System.Drawing.Size(334, 23);
            this.lblPostTitle.TabIndex = 3;
            this.lblPostTitle.Text = "Цели проекта";
            this.lblPostTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperMenuStrip
            // 
            this.upperMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemBase,
            this.menuItemStart,
            this.MenuItemStepping});
            this.upperMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.upperMenuStrip.Name = "upperMenuStrip";
            this.upperMenuStrip.Size = new System.Drawing.Size(786, 24);
            this.upperMenuStrip.TabIndex = 5;
            this.upperMenuStrip.Text = "menuStrip1";
            // 
            // menuItemBase
            // 
            this.menuItemBase.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpnFileMenuItem,
            this.ExitMenuItem});
            this.menuItemBase.Name = "menuItemBase";
            this.menuItemBase.Size = new System.Drawing.Size(45, 20);
            this.menuItemBase.Text = "Файл";
            // 
            // OpnFileMenuItem
            // 
            this.OpnFileMenuItem.Name = "OpnFileMenuItem";
            this.OpnFileMenuItem.Size = new System.Drawing.Size(131, 22);
            this.OpnFileMenuItem.Text = "Открыть";
            this.OpnFileMenuItem.Click += new System.EventHandler(this.OpnFileMenuItem_Click);
            // 
            // ExitMenuItem
            // 
            this.ExitMenuItem.Name = "ExitMenuItem";
            this.ExitMenuItem.Size = new System.Drawing.Size(131, 22);
            this.ExitMenuItem.Text = "Выход";
            this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            // 
            // menuItemStart
            // 
            this.menuItemStart.Name = "menuItemStart";
            this.menuItemStart.Size = new System.Drawing.Size(55, 20);
            this.menuItemStart.Text = "СТАРТ!";
            this.menuItemStart.Click += new System.EventHandler(this.menuItemStart_Click);
            // 
            // MenuItemStepping
            // 
            this.MenuItemStepping.Name = "MenuItemStepping";
            this.MenuItemStepping.Size = new System.Drawing.Size(61, 20);
            this.MenuItemStepping.Text = "Stepping";
            this.MenuItemStepping.Click += new System.EventHandler(this.MenuItemStepping_Click);
            // 
            // lblTasksTitle
            // 
            this.lblTasksTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTasksTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTasksTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTasksTitle.Name = "lblTasksTitle";
            this.lblTasksTitle.Size = new System.Drawing.Size(379, 23);
            this.lblTasksTitle.TabIndex = 7;
            this.lblTasksTitle.Text = "План выполнения задач";
            this.lblTasksTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listBoxPlans
            // 
            this.listBoxPlans.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxPlans.DisplayMember = "Title";
            this.listBoxPlans.FormattingEnabled = true;
            this.listBoxPlans.Location = new System.Drawing.Point(3, 31);
            this.listBoxPlans.Name = "listBoxPlans";
            this.listBoxPlans.Size = new System.Drawing.Size(184, 108);
            this.listBoxPlans.TabIndex = 8;
            this.listBoxPlans.SelectedIndexChanged += new System.EventHandler(this.listBoxPlans_SelectedIndexChanged);
            // 
            // rTextBoxProjLog
            // 
            this.rTextBoxProjLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rTextBoxProjLog.Location = new System.Drawing.Point(12, 471);
            this.rTextBoxProjLog.Name = "rTextBoxProjLog";
            this.rTextBoxProjLog.Size = new System.Drawing.Size(762, 112);
            this.rTextBoxProjLog.TabIndex = 9;
            this.rTextBoxProjLog.Text = "";
            // 
            // lblTaskLogTitle
            // 
            this.lblTaskLogTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTaskLogTitle.Location = new System.Drawing.Point(406, 249);
            this.lblTaskLogTitle.Name = "lblTaskLogTitle";
            this.lblTaskLogTitle.Size = new System.Drawing.Size(373, 23);
            this.lblTaskLogTitle.TabIndex = 7;
            this.lblTaskLogTitle.Text = "Информация по задаче";
            this.lblTaskLogTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProjectLogTitle
            // 
            this.lblProjectLogTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProjectLogTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblProjectLogTitle.Location = new System.Drawing.Point(11, 445);
            this.lblProjectLogTitle.Name = "lblProjectLogTitle";
            this.lblProjectLogTitle.Size = new System.Drawing.Size(762, 23);
            this.lblProjectLogTitle.TabIndex = 7;
            this.lblProjectLogTitle.Text = "Лог";
            this.lblProjectLogTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(699, 589);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.Text = "Изменить";
            this.btnEdit.UseVisualStyleBackColor = true;
            // 
            // inputPanel
            // 
            this.inputPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.inputPanel.ColumnCount = 2;
            this.inputPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.50721F));
            this.inputPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.49279F));
            this.inputPanel.Controls.Add(this.panelCompetencesConstraints, 1, 1);
            this.inputPanel.Controls.Add(this.panelPlanInfo, 1, 2);
            this.inputPanel.Controls.Add(this.plansPanel, 0, 2);
            this.inputPanel.Controls.Add(this.predCondPanel, 0, 0);
            this.inputPanel.Controls.Add(this.postCondPanel, 1, 0);
            this.inputPanel.Controls.Add(this.panelConstraints, 0, 1);
            this.inputPanel.Location = new System.Drawing.Point(12, 27);
            this.inputPanel.Name = "inputPanel";
            this.inputPanel.RowCount = 3;
            this.inputPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inputPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.inputPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inputPanel.Size = new System.Drawing.Size(761, 415);
            this.inputPanel.TabIndex = 12;
            // 
            // panelCompetencesConstraints
            // 
            this.panelCompetencesConstraints.Controls.Add(this.btnSelectAllCompetences);
            this.panelCompetencesConstraints.Controls.Add(this.label1);
            this.panelCompetencesConstraints.Controls.Add(this.checkedListBoxCompConstraints);
            this.panelCompetencesConstraints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCompetencesConstraints.Location = new System.Drawing.Point(394, 160);
            this.panelCompetencesConstraints.Name = "panelCompetencesConstraints";
            this.panelCompetencesConstraints.Size = new System.Drawing.Size(364, 94);
            this.panelCompetencesConstraints.TabIndex = 4;
            // 
            // btnSelectAllCompetences
            // 
            this.btnSelectAllCompetences.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectAllCompetences.Location = new System.Drawing.Point(271, 3);
            this.btnSelectAllCompetences.Name = "btnSelectAllCompetences";
            this.btnSelectAllCompetences.Size = new System.Drawing.Size(86, 20);
            this.btnSelectAllCompetences.TabIndex = 21;
            this.btnSelectAllCompetences.Text = "Выделить всё";
            this.btnSelectAllCompetences.UseVisualStyleBackColor = true;
            this.btnSelectAllCompetences.Click += new System.EventHandler(this.btnSelectAllCompetences_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(358, 23);
            this.label1.TabIndex = 20;
            this.label1.Text = "Доступные компетенции";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkedListBoxCompConstraints
            // 
            this.checkedListBoxCompConstraints.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxCompConstraints.CheckOnClick = true;
            this.checkedListBoxCompConstraints.FormattingEnabled = true;
            this.checkedListBoxCompConstraints.Location = new System.Drawing.Point(6, 26);
            this.checkedListBoxCompConstraints.Name = "checkedListBoxCompConstraints";
            this.checkedListBoxCompConstraints.Size = new System.Drawing.Size(351, 64);
            this.checkedListBoxCompConstraints.TabIndex = 15;
            // 
            // panelPlanInfo
            // 
            this.panelPlanInfo.Controls.Add(this.listBoxTasks);
            this.panelPlanInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPlanInfo.Location = new System.Drawing.Point(394, 260);
            this.panelPlanInfo.Name = "panelPlanInfo";
            this.panelPlanInfo.Size = new System.Drawing.Size(364, 152);
            this.panelPlanInfo.TabIndex = 13;
            this.panelPlanInfo.TabStop = false;
            this.panelPlanInfo.Text = "Информация о плане";
            // 
            // listBoxTasks
            // 
            this.listBoxTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxTasks.CheckOnClick = true;
            this.listBoxTasks.DisplayMember = "Title";
            this.listBoxTasks.FormattingEnabled = true;
            this.listBoxTasks.Location = new System.Drawing.Point(6, 31);
            this.listBoxTasks.Name = "listBoxTasks";
            this.listBoxTasks.Size = new System.Drawing.Size(351, 109);
            this.listBoxTasks.TabIndex = 9;
            this.listBoxTasks.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ItemCheckHandler);
            // 
            // plansPanel
            // 
            this.plansPanel.Controls.Add(this.lblCostVal);
            this.plansPanel.Controls.Add(this.lblTasksTitle);
            this.plansPanel.Controls.Add(this.lblTimeVal);
            this.plansPanel.Controls.Add(this.lblCost);
            this.plansPanel.Controls.Add(this.listBoxPlans);
            this.plansPanel.Controls.Add(this.lblTime);
            this.plansPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plansPanel.Location = new System.Drawing.Point(3, 260);
            this.plansPanel.Name = "plansPanel";
            this.plansPanel.Size = new System.Drawing.Size(385, 152);
            this.plansPanel.TabIndex = 13;
            // 
            // lblCostVal
            // 
            this.lblCostVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCostVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCostVal.Location = new System.Drawing.Point(325, 54);
            this.lblCostVal.Name = "lblCostVal";
            this.lblCostVal.Size = new System.Drawing.Size(46, 23);
            this.lblCostVal.TabIndex = 12;
            this.lblCostVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTimeVal
            // 
            this.lblTimeVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTimeVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTimeVal.Location = new System.Drawing.Point(325, 31);
            this.lblTimeVal.Name = "lblTimeVal";
            this.lblTimeVal.Size = new System.Drawing.Size(46, 23);
            this.lblTimeVal.TabIndex = 10;
            this.lblTimeVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCost
            // 
            this.lblCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCost.Location = new System.Drawing.Point(246, 54);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(87, 23);
            this.lblCost.TabIndex = 11;
            this.lblCost.Text = "Стоимость:";
            this.lblCost.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTime
            // 
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTime.Location = new System.Drawing.Point(195, 31);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(138, 23);
            this.lblTime.TabIndex = 9;
            this.lblTime.Text = "Продолжительность:";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // predCondPanel
            // 
            this.predCondPanel.Controls.Add(this.listBoxPred);
            this.predCondPanel.Controls.Add(this.lblPredTitle);
            this.predCondPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.predCondPanel.Location = new System.Drawing.Point(3, 3);
            this.predCondPanel.Name = "predCondPanel";
            this.predCondPanel.Size = new System.Drawing.Size(385, 151);
            this.predCondPanel.TabIndex = 4;
            // 
            // postCondPanel
            // 
            this.postCondPanel.Controls.Add(this.lblPostTitle);
            this.postCondPanel.Controls.Add(this.listBoxPost);
            this.postCondPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.postCondPanel.Location = new System.Drawing.Point(394, 3);
            this.postCondPanel.Name = "postCondPanel";
            this.postCondPanel.Size = new System.Drawing.Size(364, 151);
            this.postCondPanel.TabIndex = 5;
            // 
            // panelConstraints
            // 
            this.panelConstraints.Controls.Add(this.lblCostConstItems);
            this.panelConstraints.Controls.Add(this.numCostConst);
            this.panelConstraints.Controls.Add(this.lblCostConst);
            this.panelConstraints.Controls.Add(this.lblTimeItems);
            this.panelConstraints.Controls.Add(this.numTimeConst);
            this.panelConstraints.Controls.Add(this.lblTimeConst);
            this.panelConstraints.Controls.Add(this.lblConstraints);
            this.panelConstraints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelConstraints.Location = new System.Drawing.Point(3, 160);
            this.panelConstraints.Name = "panelConstraints";
            this.panelConstraints.Size = new System.Drawing.Size(385, 94);
            this.panelConstraints.TabIndex = 14;
            // 
            // lblCostConstItems
            // 
            this.lblCostConstItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCostConstItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCostConstItems.Location = new System.Drawing.Point(260, 52);
            this.lblCostConstItems.Name = "lblCostConstItems";
            this.lblCostConstItems.Size = new System.Drawing.Size(123, 23);
            this.lblCostConstItems.TabIndex = 19;
            this.lblCostConstItems.Text = "у.е.";
            this.lblCostConstItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numCostConst
            // 
            this.numCostConst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numCostConst.Location = new System.Drawing.Point(140, 56);
            this.numCostConst.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numCostConst.Name = "numCostConst";
            this.numCostConst.Size = new System.Drawing.Size(114, 20);
            this.numCostConst.TabIndex = 18;
            this.numCostConst.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            // 
            // lblCostConst
            // 
            this.lblCostConst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCostConst.Location = new System.Drawing.Point(0, 52);
            this.lblCostConst.Name = "lblCostConst";
            this.lblCostConst.Size = new System.Drawing.Size(132, 23);
            this.lblCostConst.TabIndex = 17;
            this.lblCostConst.Text = "Стоимость";
            this.lblCostConst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTimeItems
            // 
            this.lblTimeItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTimeItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTimeItems.Location = new System.Drawing.Point(260, 26);
            this.lblTimeItems.Name = "lblTimeItems";
            this.lblTimeItems.Size = new System.Drawing.Size(123, 23);
            this.lblTimeItems.TabIndex = 16;
            this.lblTimeItems.Text = "ч.";
            this.lblTimeItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTimeConst
            // 
            this.numTimeConst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numTimeConst.Location = new System.Drawing.Point(140, 30);
            this.numTimeConst.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numTimeConst.Name = "numTimeConst";
            this.numTimeConst.Size = new System.Drawing.Size(114, 20);
            this.numTimeConst.TabIndex = 15;
            this.numTimeConst.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            // 
            // lblTimeConst
            // 
            this.lblTimeConst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTimeConst.Location = new System.Drawing.Point(0, 26);
            this.lblTimeConst.Name = "lblTimeConst";
            this.lblTimeConst.Size = new System.Drawing.Size(132, 23);
            this.lblTimeConst.TabIndex = 14;
            this.lblTimeConst.Text = "Продолжительность";
            this.lblTimeConst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblConstraints
            // 
            this.lblConstraints.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConstraints.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblConstraints.Location = new System.Drawing.Point(0, 0);
            this.lblConstraints.Name = "lblConstraints";
            this.lblConstraints.Size = new System.Drawing.Size(385, 23);
            this.lblConstraints.TabIndex = 13;
            this.lblConstraints.Text = "Ограничения";
            this.lblConstraints.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // opnFileDialog
            // 
            this.opnFileDialog.FileName = "opnFileDialog";
            this.opnFileDialog.Title = "Выбор файла";
            // 
            // selectALGcombo
            // 
            this.selectALGcombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectALGcombo.FormattingEnabled = true;
            this.selectALGcombo.Items.AddRange(new object[] {
            "DepthFirstSearch",
            "BreadthFirstSearch",
            "BackwardSearch",
            "HeurSearch",
            "DijkstraSearch"});
            this.selectALGcombo.Location = new System.Drawing.Point(610, 0);
            this.selectALGcombo.Name = "selectALGcombo";
            this.selectALGcombo.Size = new System.Drawing.Size(121, 21);
            this.selectALGcombo.TabIndex = 13;
            // 
            // FormUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 624);
            this.Controls.Add(this.selectALGcombo);
            this.Controls.Add(this.inputPanel);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.rTextBoxProjLog);
            this.Controls.Add(this.lblTaskLogTitle);
            this.Controls.Add(this.lblProjectLogTitle);
            this.Controls.Add(this.upperMenuStrip);
            this.MainMenuStrip = this.upperMenuStrip;
            this.MinimumSize = new System.Drawing.Size(794, 658);
            this.Name = "FormUser";
            this.Text = "Справочно-консультационная система \"Valvito\" (режим пользователя)";
            this.Load += new System.EventHandler(this.FormUser_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingHandler);
            this.upperMenuStrip.ResumeLayout(false);
            this.upperMenuStrip.PerformLayout();
            this.inputPanel.ResumeLayout(false);
            this.panelCompetencesConstraints.ResumeLayout(false);
            this.panelPlanInfo.ResumeLayout(false);
            this.plansPanel.ResumeLayout(false);
            this.predCondPanel.ResumeLayout(false);
            this.postCondPanel.ResumeLayout(false);
            this.panelConstraints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numCostConst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeConst)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.CheckedListBox listBoxPred;
        private System.Windows.Forms.CheckedListBox listBoxPost;
        private System.Windows.Forms.Label lblPredTitle;
        private System.Windows.Forms.Label lblPostTitle;
        private System.Windows.Forms.MenuStrip upperMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuItemBase;
        private System.Windows.Forms.ToolStripMenuItem menuItemStart;
        private System.Windows.Forms.Label lblTasksTitle;
        /// <summary>
        /// Holds Plan objects, not strings. DisplayMember "Title" picks the shown text, and the
        /// handlers cast SelectedItem back to Plan.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxPlans;
        private System.Windows.Forms.RichTextBox rTextBoxProjLog;
        private System.Windows.Forms.Label lblTaskLogTitle;
        private System.Windows.Forms.Label lblProjectLogTitle;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.TableLayoutPanel inputPanel;
        private System.Windows.Forms.Panel predCondPanel;
        private System.Windows.Forms.Panel postCondPanel;
        private System.Windows.Forms.Panel plansPanel;
        private System.Windows.Forms.GroupBox panelPlanInfo;
        private System.Windows.Forms.Label lblCostVal;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.Label lblTimeVal;
        private System.Windows.Forms.Label lblTime;
        /// <summary>
        /// Holds the Task objects of the selected plan. A checked item marks a task confirmed as
        /// finished, and ItemCheckHandler guards every change.
        /// </summary>
        private System.Windows.Forms.CheckedListBox listBoxTasks;
        private System.Windows.Forms.Panel panelConstraints;
        private System.Windows.Forms.Label lblConstraints;
        private System.Windows.Forms.Label lblTimeItems;
        /// <summary>
        /// The designer caps this at 99999 and starts it at 10000. CheckInput rejects zero.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numTimeConst;
        private System.Windows.Forms.Label lblTimeConst;
        private System.Windows.Forms.Label lblCostConstItems;
        /// <summary>
        /// The designer caps this at 9999999 and starts it at 10000. CheckInput rejects zero.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numCostConst;
        private System.Windows.Forms.Label lblCostConst;
        private System.Windows.Forms.ToolStripMenuItem OpnFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExitMenuItem;
        private System.Windows.Forms.OpenFileDialog opnFileDialog;
        private System.Windows.Forms.Panel panelCompetencesConstraints;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox checkedListBoxCompConstraints;
        private System.Windows.Forms.ToolStripMenuItem MenuItemStepping;
        private System.Windows.Forms.Button btnSelectAllCompetences;
        /// <summary>
        /// The item strings here must match the case labels in menuItemStart_Click exactly. Any
        /// other string falls through to BasicK.
        /// </summary>
        private System.Windows.Forms.ComboBox selectALGcombo;
    }
}
