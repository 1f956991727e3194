namespace VB3XFileExport
{
    partial class FormMain2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain2));
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.treeViewMain = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelDevice = new System.Windows.Forms.Panel();
            this.buttonManualDownload = new System.Windows.Forms.Button();
            this.labelDevicePort = new System.Windows.Forms.Label();
            this.labelDeviceHost = new System.Windows.Forms.Label();
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.labelPortLabel2 = new System.Windows.Forms.Label();
            this.labelHostLabel2 = new System.Windows.Forms.Label();
            this.labelNameLabel2 = new System.Windows.Forms.Label();
            this.panelDeviceTask = new System.Windows.Forms.Panel();
            this.progressBarCurrentFile = new System.Windows.Forms.ProgressBar();
            this.labelCurrentFile2 = new System.Windows.Forms.Label();
            this.labelCurrentFileLabel = new System.Windows.Forms.Label();
            this.labelCurrentFile1 = new System.Windows.Forms.Label();
            this.buttonDeviceTaskDetails = new System.Windows.Forms.Button();
            this.labelDeviceTaskStatus = new System.Windows.Forms.Label();
            this.labelStatusLabel = new System.Windows.Forms.Label();
            this.labelDeviceTaskTimespan = new System.Windows.Forms.Label();
            this.labelTimeRangeLabel = new System.Windows.Forms.Label();
            this.labelDeviceTaskPort = new System.Windows.Forms.Label();
            this.labelDeviceTaskHost = new System.Windows.Forms.Label();
            this.labelDeviceTaskName = new System.Windows.Forms.Label();
            this.labelPortLabel1 = new System.Windows.Forms.Label();
            this.labelHostLabel1 = new System.Windows.Forms.Label();
            this.labelNameLabel1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.buttonAddDevice = new System.Windows.Forms.ToolStripButton();
            this.buttonDeleteDevice = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonAddTask = new System.Windows.Forms.ToolStripButton();
            this.buttonDeleteTask = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonDeleteCompletedTasks = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonOptions = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainerMain = new System.Windows.Forms.ToolStripContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtDownloadFolder = new System.Windows.Forms.Label();
            this.btnAbout = new System.Windows.Forms.Button();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.txtOutput = new System.Windows.Forms.Label();
            this.btnConvertFiles = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtDragDropHere = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.panelDevice.SuspendLayout();
            this.panelDeviceTask.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStripContainerMain.ContentPanel.SuspendLayout();
            this.toolStripContainerMain.TopToolStripPanel.SuspendLayout();
            this.toolStripContainerMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.treeViewMain);
            this.splitContainerMain.Panel1MinSize = 230;
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.splitContainerMain.Panel2.Controls.Add(this.panelDevice);
            this.splitContainerMain.Panel2.Controls.Add(this.panelDeviceTask);
            this.splitContainerMain.Size = new System.Drawing.Size(657, 271);
            this.splitContainerMain.SplitterDistance = 281;
            this.splitContainerMain.TabIndex = 1;
            // 
            // treeViewMain
            // 
            this.treeViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewMain.HideSelection = false;
            this.treeViewMain.ImageIndex = 0;
            this.treeViewMain.ImageList = this.imageList1;
            this.treeViewMain.Location = new System.Drawing.Point(0, 0);
            this.treeViewMain.Name = "treeViewMain";
            this.treeViewMain.SelectedImageIndex = 0;
            this.treeViewMain.ShowPlusMinus = false;
            this.treeViewMain.ShowRootLines = false;
            this.treeViewMain.Size = new System.Drawing.Size(281, 271);
            this.treeViewMain.TabIndex = 0;
            this.treeViewMain.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMain_BeforeCollapse);
            this.treeViewMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMain_AfterSelect);
            this.treeViewMain.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewMain_NodeMouseDoubleClick);
            this.treeViewMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewMain_MouseDown);
            this.treeViewMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeViewMain_MouseUp);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "device.png");
            this.imageList1.Images.SetKeyName(1, "task.png");
            this.imageList1.Images.SetKeyName(2, "taskcomplete.png");
            this.imageList1.Images.SetKeyName(3, "taskerrors.png");
            this.imageList1.Images.SetKeyName(4, "taskinprogress.png");
            // 
            // panelDevice
            // 
            this.panelDevice.Controls.Add(this.buttonManualDownload);
            this.panelDevice.Controls.Add(this.labelDevicePort);
            this.panelDevice.Controls.Add(this.labelDeviceHost);
            this.panelDevice.Controls.Add(this.labelDeviceName);
            this.panelDevice.Controls.Add(this.labelPortLabel2);
            this.panelDevice.Controls.Add(this.labelHostLabel2);
            this.panelDevice.Controls.Add(this.labelNameLabel2);
            this.panelDevice.Location = new System.Drawing.Point(180, 14);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.Size = new System.Drawing.Size(136, 145);
            this.panelDevice.TabIndex = 0;
            this.panelDevice.Visible = false;
            // 
            // buttonManualDownload
            // 
            this.buttonManualDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonManualDownload.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonManualDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonManualDownload.Location = new System.Drawing.Point(51, 103);
            this.buttonManualDownload.Name = "buttonManualDownload";
            this.buttonManualDownload.Size = new System.Drawing.Size(75, 33);
            this.buttonManualDownload.TabIndex = 6;
            this.buttonManualDownload.Text = "Download...";
            this.buttonManualDownload.UseVisualStyleBackColor = true;
            this.buttonManualDownload.Click += new System.EventHandler(this.buttonManualDownload_Click);
            // 
            // labelDevicePort
            // 
            this.labelDevicePort.AutoSize = true;
            this.labelDevicePort.Location = new System.Drawing.Point(93, 75);
            this.labelDevicePort.Name = "labelDevicePort";
            this.labelDevicePort.Size = new System.Drawing.Size(14, 13);
            this.labelDevicePort.TabIndex = 5;
            this.labelDevicePort.Text = "#";
            // 
            // labelDeviceHost
            // 
            this.labelDeviceHost.AutoSize = true;
            this.labelDeviceHost.Location = new System.Drawing.Point(93, 47);
            this.labelDeviceHost.Name = "labelDeviceHost";
            this.labelDeviceHost.Size = new System.Drawing.Size(14, 13);
            this.labelDeviceHost.TabIndex = 4;
            this.labelDeviceHost.Text = "#";
            // 
            // labelDeviceName
            // 
            this.labelDeviceName.AutoSize = true;
            this.labelDeviceName.Location = new System.Drawing.Point(93, 19);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.Size = new System.Drawing.Size(14, 13);
            this.labelDeviceName.TabIndex = 3;
            this.labelDeviceName.Text = "#";
            // 
            // labelPortLabel2
            // 
            this.labelPortLabel2.AutoSize = true;
            this.labelPortLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPortLabel2.Location = new System.Drawing.Point(17, 75);
            this.labelPortLabel2.Name = "labelPortLabel2";
            this.labelPortLabel2.Size = new System.Drawing.Size(30, 13);
            this.labelPortLabel2.TabIndex = 2;
            this.labelPortLabel2.Text = "Port";
            // 
            // labelHostLabel2
            // 
            this.labelHostLabel2.AutoSize = true;
            this.labelHostLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHostLabel2.Location = new System.Drawing.Point(17, 47);
            this.labelHostLabel2.Name = "labelHostLabel2";
            this.labelHostLabel2.Size = new System.Drawing.Size(37, 13);
            this.labelHostLabel2.TabIndex = 1;
            this.labelHostLabel2.Text = "Host:";
            // 
            // labelNameLabel2
            // 
            this.labelNameLabel2.AutoSize = true;
            this.labelNameLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNameLabel2.Location = new System.Drawing.Point(17, 19);
            this.labelNameLabel2.Name = "labelNameLabel2";
            this.labelNameLabel2.Size = new System.Drawing.Size(43, 13);
            this.labelNameLabel2.TabIndex = 0;
            this.labelNameLabel2.Text = "Name:";
            // 
            // panelDeviceTask
            // 
            this.panelDeviceTask.Controls.Add(this.progressBarCurrentFile);
            this.panelDeviceTask.Controls.Add(this.labelCurrentFile2);
            this.panelDeviceTask.Controls.Add(this.labelCurrentFileLabel);
            this.panelDeviceTask.Controls.Add(this.labelCurrentFile1);
            this.panelDeviceTask.Controls.Add(this.buttonDeviceTaskDetails);
            this.panelDeviceTask.Controls.Add(this.labelDeviceTaskStatus);
            this.panelDeviceTask.Controls.Add(this.labelStatusLabel);
            this.panelDeviceTask.Controls.Add(this.labelDeviceTaskTimespan);
            this.panelDeviceTask.Controls.Add(this.labelTimeRangeLabel);
            this.panelDeviceTask.Controls.Add(this.labelDeviceTaskPort);
            this.panelDeviceTask.Controls.Add(this.labelDeviceTaskHost);
            this.panelDeviceTask.Controls.Add(this.labelDeviceTaskName);
            this.panelDeviceTask.Controls.Add(this.labelPortLabel1);
            this.panelDeviceTask.Controls.Add(this.labelHostLabel1);
            this.panelDeviceTask.Controls.Add(this.labelNameLabel1);
            this.panelDeviceTask.Location = new System.Drawing.Point(3, 14);
            this.panelDeviceTask.Name = "panelDeviceTask";
            this.panelDeviceTask.Size = new System.Drawing.Size(157, 286);
            this.panelDeviceTask.TabIndex = 1;
            this.panelDeviceTask.Visible = false;
            // 
            // progressBarCurrentFile
            // 
            this.progressBarCurrentFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarCurrentFile.Location = new System.Drawing.Point(96, 210);
            this.progressBarCurrentFile.Name = "progressBarCurrentFile";
            this.progressBarCurrentFile.Size = new System.Drawing.Size(49, 29);
            this.progressBarCurrentFile.TabIndex = 17;
            // 
            // labelCurrentFile2
            // 
            this.labelCurrentFile2.AutoSize = true;
            this.labelCurrentFile2.Location = new System.Drawing.Point(93, 187);
            this.labelCurrentFile2.Name = "labelCurrentFile2";
            this.labelCurrentFile2.Size = new System.Drawing.Size(14, 13);
            this.labelCurrentFile2.TabIndex = 16;
            this.labelCurrentFile2.Text = "#";
            // 
            // labelCurrentFileLabel
            // 
            this.labelCurrentFileLabel.AutoSize = true;
            this.labelCurrentFileLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentFileLabel.Location = new System.Drawing.Point(17, 159);
            this.labelCurrentFileLabel.Name = "labelCurrentFileLabel";
            this.labelCurrentFileLabel.Size = new System.Drawing.Size(72, 13);
            this.labelCurrentFileLabel.TabIndex = 15;
            this.labelCurrentFileLabel.Text = "Current File";
            // 
            // labelCurrentFile1
            // 
            this.labelCurrentFile1.AutoSize = true;
            this.labelCurrentFile1.Location = new System.Drawing.Point(93, 159);
            this.labelCurrentFile1.Name = "labelCurrentFile1";
            this.labelCurrentFile1.Size = new System.Drawing.Size(14, 13);
            this.labelCurrentFile1.TabIndex = 13;
            this.labelCurrentFile1.Text = "#";
            // 
            // buttonDeviceTaskDetails
            // 
            this.buttonDeviceTaskDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeviceTaskDetails.Location = new System.Drawing.Point(69, 249);
            this.buttonDeviceTaskDetails.Name = "buttonDeviceTaskDetails";
            this.buttonDeviceTaskDetails.Size = new System.Drawing.Size(75, 23);
            this.buttonDeviceTaskDetails.TabIndex = 12;
            this.buttonDeviceTaskDetails.Text = "Details...";
            this.buttonDeviceTaskDetails.UseVisualStyleBackColor = true;
            this.buttonDeviceTaskDetails.Click += new System.EventHandler(this.buttonDeviceTaskDetails_Click);
            // 
            // labelDeviceTaskStatus
            // 
            this.labelDeviceTaskStatus.AutoSize = true;
            this.labelDeviceTaskStatus.Location = new System.Drawing.Point(93, 131);
            this.labelDeviceTaskStatus.Name = "labelDeviceTaskStatus";
            this.labelDeviceTaskStatus.Size = new System.Drawing.Size(14, 13);
            this.labelDeviceTaskStatus.TabIndex = 10;
            this.labelDeviceTaskStatus.Text = "#";
            // 
            // labelStatusLabel
            // 
            this.labelStatusLabel.AutoSize = true;
            this.labelStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatusLabel.Location = new System.Drawing.Point(17, 131);
            this.labelStatusLabel.Name = "labelStatusLabel";
            this.labelStatusLabel.Size = new System.Drawing.Size(43, 13);
            this.labelStatusLabel.TabIndex = 9;
            this.labelStatusLabel.Text = "Status";
            // 
            // labelDeviceTaskTimespan
            // 
            this.labelDeviceTaskTimespan.AutoSize = true;
            this.labelDeviceTaskTimespan.Location = new System.Drawing.Point(93, 103);
            this.labelDeviceTaskTimespan.Name = "labelDeviceTaskTimespan";
            this.labelDeviceTaskTimespan.Size = new System.Drawing.Size(14, 13);
            this.labelDeviceTaskTimespan.TabIndex = 8;
            this.labelDeviceTaskTimespan.Text = "#";
            // 
            // labelTimeRangeLabel
            // 
            this.labelTimeRangeLabel.AutoSize = true;
            this.labelTimeRangeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeRangeLabel.Location = new System.Drawing.Point(17, 103);
            this.labelTimeRangeLabel.Name = "labelTimeRangeLabel";
            this.labelTimeRangeLabel.Size = new System.Drawing.Size(75, 13);
            this.labelTimeRangeLabel.TabIndex = 7;
            this.labelTimeRangeLabel.Text = "Time Range";
            // 
            // labelDeviceTaskPort
            // 
            this.labelDeviceTaskPort.AutoSize = true;
            this.labelDeviceTaskPort.Location = new System.Drawing.Point(93, 75);
            this.labelDeviceTaskPort.Name = "labelDeviceTaskPort";
            this.labelDeviceTaskPort.Size = new System.Drawing.Size(14, 13);
            this.labelDeviceTaskPort.TabIndex = 5;
            this.labelDeviceTaskPort.Text = "#";
            // 
            // labelDeviceTaskHost
            // 
            this.labelDeviceTaskHost.AutoSize = true;
            this.labelDeviceTaskHost.Location = new System.Drawing.Point(93, 47);
            this.labelDeviceTaskHost.Name = "labelDeviceTaskHost";
            this.labelDeviceTaskHost.Size = new System.Drawing.Size(14, 13);
            this.labelDeviceTaskHost.TabIndex = 4;
            this.labelDeviceTaskHost.Text = "#";
            // 
            // labelDeviceTaskName
            // 
            this.labelDeviceTaskName.AutoSize = true;
            this.labelDeviceTaskName.Location = new System.Drawing.Point(93, 19);
            this.labelDeviceTaskName.Name = "labelDeviceTaskName";
            this.labelDeviceTaskName.Size = new System.Drawing.Size(14, 13);
            this.labelDeviceTaskName.TabIndex = 3;
            this.labelDeviceTaskName.Text = "#";
            // 
            // labelPortLabel1
            // 
            this.labelPortLabel1.AutoSize = true;
            this.labelPortLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPortLabel1.Location = new System.Drawing.Point(17, 75);
            this.labelPortLabel1.Name = "labelPortLabel1";
            this.labelPortLabel1.Size = new System.Drawing.Size(30, 13);
            this.labelPortLabel1.TabIndex = 2;
            this.labelPortLabel1.Text = "Port";
            // 
            // labelHostLabel1
            // 
            this.labelHostLabel1.AutoSize = true;
            this.labelHostLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHostLabel1.Location = new System.Drawing.Point(17, 47);
            this.labelHostLabel1.Name = "labelHostLabel1";
            this.labelHostLabel1.Size = new System.Drawing.Size(37, 13);
            this.labelHostLabel1.TabIndex = 1;
            this.labelHostLabel1.Text = "Host:";
            // 
            // labelNameLabel1
            // 
            this.labelNameLabel1.AutoSize = true;
            this.labelNameLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNameLabel1.Location = new System.Drawing.Point(17, 19);
            this.labelNameLabel1.Name = "labelNameLabel1";
            this.labelNameLabel1.Size = new System.Drawing.Size(43, 13);
            this.labelNameLabel1.TabIndex = 0;
            this.labelNameLabel1.Text = "Name:";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonAddDevice,
            this.buttonDeleteDevice,
            this.toolStripSeparator1,
            this.buttonAddTask,
            this.buttonDeleteTask,
            this.toolStripSeparator2,
            this.buttonDeleteCompletedTasks,
            this.toolStripSeparator3,
            this.toolStripButtonOptions});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.toolStrip1.Size = new System.Drawing.Size(657, 46);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 0;
            // 
            // buttonAddDevice
            // 
            this.buttonAddDevice.Image = global::VB3XFileExport.Properties.Resources.deviceadd;
            this.buttonAddDevice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAddDevice.Name = "buttonAddDevice";
            this.buttonAddDevice.Size = new System.Drawing.Size(79, 43);
            this.buttonAddDevice.Text = "Add Encoder";
            this.buttonAddDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonAddDevice.ToolTipText = "Add Windows Encoder";
            this.buttonAddDevice.Click += new System.EventHandler(this.buttonAddDevice_Click);
            // 
            // buttonDeleteDevice
            // 
            this.buttonDeleteDevice.Enabled = false;
            this.buttonDeleteDevice.Image = global::VB3XFileExport.Properties.Resources.devicedelete;
            this.buttonDeleteDevice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDeleteDevice.Name = "buttonDeleteDevice";
            this.buttonDeleteDevice.Size = new System.Drawing.Size(90, 43);
            this.buttonDeleteDevice.Text = "Delete Encoder";
            this.buttonDeleteDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonDeleteDevice.ToolTipText = "Delete Windows Encoder";
            this.buttonDeleteDevice.Click += new System.EventHandler(this.buttonDeleteDevice_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 46);
            // 
            // buttonAddTask
            // 
            this.buttonAddTask.Enabled = false;
            this.buttonAddTask.Image = global::VB3XFileExport.Properties.Resources.taskadd;
            this.buttonAddTask.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAddTask.Name = "buttonAddTask";
            this.buttonAddTask.Size = new System.Drawing.Size(58, 43);
            this.buttonAddTask.Text = "Add Task";
            this.buttonAddTask.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonAddTask.Click += new System.EventHandler(this.buttonAddTask_Click);
            // 
            // buttonDeleteTask
            // 
            this.buttonDeleteTask.Enabled = false;
            this.buttonDeleteTask.Image = global::VB3XFileExport.Properties.Resources.taskdelete;
            this.buttonDeleteTask.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDeleteTask.Name = "buttonDeleteTask";
            this.buttonDeleteTask.Size = new System.Drawing.Size(69, 43);
            this.buttonDeleteTask.Text = "Delete Task";
            this.buttonDeleteTask.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonDeleteTask.Click += new System.EventHandler(this.buttonDeleteTask_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 46);
            // 
            // buttonDeleteCompletedTasks
            // 
            this.buttonDeleteCompletedTasks.Enabled = false;
            this.buttonDeleteCompletedTasks.Image = global::VB3XFileExport.Properties.Resources.taskerase;
            this.buttonDeleteCompletedTasks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDeleteCompletedTasks.Name = "buttonDeleteCompletedTasks";
            this.buttonDeleteCompletedTasks.Size = new System.Drawing.Size(130, 43);
            this.buttonDeleteCompletedTasks.Text = "Clear Completed Tasks";
            this.buttonDeleteCompletedTasks.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonDeleteCompletedTasks.Click += new System.EventHandler(this.buttonDeleteCompletedTasks_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 46);
            // 
            // toolStripButtonOptions
            // 
            this.toolStripButtonOptions.Image = global::VB3XFileExport.Properties.Resources.cog;
            this.toolStripButtonOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOptions.Name = "toolStripButtonOptions";
            this.toolStripButtonOptions.Size = new System.Drawing.Size(53, 43);
            this.toolStripButtonOptions.Text = "Options";
            this.toolStripButtonOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonOptions.Visible = false;
            this.toolStripButtonOptions.Click += new System.EventHandler(this.toolStripButtonOptions_Click);
            // 
            // toolStripContainerMain
            // 
            // 
            // toolStripContainerMain.ContentPanel
            // 
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.splitContainerMain);
            this.toolStripContainerMain.ContentPanel.Size = new System.Drawing.Size(657, 271);
            this.toolStripContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainerMain.Location = new System.Drawing.Point(3, 3);
            this.toolStripContainerMain.Name = "toolStripContainerMain";
            this.toolStripContainerMain.Size = new System.Drawing.Size(657, 317);
            this.toolStripContainerMain.TabIndex = 3;
            this.toolStripContainerMain.Text = "toolStripContainer3";
            // 
            // toolStripContainerMain.TopToolStripPanel
            // 
            this.toolStripContainerMain.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.Controls.Add(this.txtDownloadFolder);
            this.panel1.Controls.Add(this.btnAbout);
            this.panel1.Controls.Add(this.buttonBrowse);
            this.panel1.Controls.Add(this.txtOutput);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(671, 48);
            this.panel1.TabIndex = 4;
            // 
            // txtDownloadFolder
            // 
            this.txtDownloadFolder.AutoSize = true;
            this.txtDownloadFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDownloadFolder.Location = new System.Drawing.Point(67, 19);
            this.txtDownloadFolder.Name = "txtDownloadFolder";
            this.txtDownloadFolder.Size = new System.Drawing.Size(11, 16);
            this.txtDownloadFolder.TabIndex = 9;
            this.txtDownloadFolder.Text = "-";
            // 
            // btnAbout
            // 
            this.btnAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbout.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnAbout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAbout.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnAbout.FlatAppearance.BorderSize = 0;
            this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbout.Image = global::VB3XFileExport.Properties.Resources.about_small;
            this.btnAbout.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAbout.Location = new System.Drawing.Point(590, 2);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(81, 45);
            this.btnAbout.TabIndex = 8;
            this.btnAbout.Text = "About";
            this.btnAbout.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAbout.UseVisualStyleBackColor = false;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowse.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonBrowse.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonBrowse.FlatAppearance.BorderSize = 0;
            this.buttonBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBrowse.Image = global::VB3XFileExport.Properties.Resources.Folder_output;
            this.buttonBrowse.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonBrowse.Location = new System.Drawing.Point(494, 2);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(94, 45);
            this.buttonBrowse.TabIndex = 5;
            this.buttonBrowse.Text = "Change Output";
            this.buttonBrowse.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonBrowse.UseVisualStyleBackColor = false;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // txtOutput
            // 
            this.txtOutput.AutoSize = true;
            this.txtOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtOutput.Location = new System.Drawing.Point(12, 19);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(51, 16);
            this.txtOutput.TabIndex = 3;
            this.txtOutput.Text = "Output";
            // 
            // btnConvertFiles
            // 
            this.btnConvertFiles.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnConvertFiles.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnConvertFiles.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnConvertFiles.FlatAppearance.BorderSize = 0;
            this.btnConvertFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConvertFiles.Image = global::VB3XFileExport.Properties.Resources.Folder;
            this.btnConvertFiles.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnConvertFiles.Location = new System.Drawing.Point(7, 3);
            this.btnConvertFiles.Name = "btnConvertFiles";
            this.btnConvertFiles.Size = new System.Drawing.Size(81, 45);
            this.btnConvertFiles.TabIndex = 7;
            this.btnConvertFiles.Text = "Select Files";
            this.btnConvertFiles.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnConvertFiles.UseVisualStyleBackColor = false;
            this.btnConvertFiles.Click += new System.EventHandler(this.btnConvertFiles_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 48);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(671, 349);
            this.tabControl1.TabIndex = 10;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.btnConvertFiles);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(663, 323);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "File Conversion";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.txtDragDropHere);
            this.panel2.Location = new System.Drawing.Point(6, 54);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(651, 263);
            this.panel2.TabIndex = 8;
            // 
            // txtDragDropHere
            // 
            this.txtDragDropHere.AutoSize = true;
            this.txtDragDropHere.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDragDropHere.ForeColor = System.Drawing.Color.DarkGray;
            this.txtDragDropHere.Location = new System.Drawing.Point(175, 113);
            this.txtDragDropHere.Name = "txtDragDropHere";
            this.txtDragDropHere.Size = new System.Drawing.Size(293, 24);
            this.txtDragDropHere.TabIndex = 2;
            this.txtDragDropHere.Text = "Drop .vrec files or folders here";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.toolStripContainerMain);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(663, 323);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Remote Windows Encoders";
            // 
            // FormMain2
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(671, 397);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(687, 436);
            this.Name = "FormMain2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "VBox File Exporter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain2_FormClosing);
            this.Load += new System.EventHandler(this.FormMain2_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormMain2_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormMain2_DragEnter);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.panelDevice.ResumeLayout(false);
            this.panelDevice.PerformLayout();
            this.panelDeviceTask.ResumeLayout(false);
            this.panelDeviceTask.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStripContainerMain.ContentPanel.ResumeLayout(false);
            this.toolStripContainerMain.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainerMain.TopToolStripPanel.PerformLayout();
            this.toolStripContainerMain.ResumeLayout(false);
            this.toolStripContainerMain.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton buttonAddDevice;
        private System.Windows.Forms.ToolStripButton buttonDeleteDevice;
        private System.Windows.Forms.TreeView treeViewMain;
        private System.Windows.Forms.ToolStripContainer toolStripContainerMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton buttonAddTask;
        private System.Windows.Forms.ToolStripButton buttonDeleteTask;
        private System.Windows.Forms.Panel panelDevice;
        private System.Windows.Forms.Button buttonManualDownload;
        private System.Windows.Forms.Label labelDevicePort;
        private System.Windows.Forms.Label labelDeviceHost;
        private System.Windows.Forms.Label labelDeviceName;
        private System.Windows.Forms.Label labelPortLabel2;
        private System.Windows.Forms.Label labelHostLabel2;
        private System.Windows.Forms.Label labelNameLabel2;
        private System.Windows.Forms.Panel panelDeviceTask;
        private System.Windows.Forms.Label labelDeviceTaskPort;
        private System.Windows.Forms.Label labelDeviceTaskHost;
        private System.Windows.Forms.Label labelDeviceTaskName;
        private System.Windows.Forms.Label labelPortLabel1;
        private System.Windows.Forms.Label labelHostLabel1;
        private System.Windows.Forms.Label labelNameLabel1;
        private System.Windows.Forms.Label labelDeviceTaskTimespan;
        private System.Windows.Forms.Label labelTimeRangeLabel;
        private System.Windows.Forms.Button buttonDeviceTaskDetails;
        private System.Windows.Forms.Label labelDeviceTaskStatus;
        private System.Windows.Forms.Label labelStatusLabel;
        private System.Windows.Forms.ToolStripButton buttonDeleteCompletedTasks;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Label labelCurrentFile1;
        private System.Windows.Forms.Label labelCurrentFile2;
        private System.Windows.Forms.Label labelCurrentFileLabel;
        private System.Windows.Forms.ProgressBar progressBarCurrentFile;
        private System.Windows.Forms.ToolStripButton toolStripButtonOptions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Label txtOutput;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button btnConvertFiles;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Label txtDownloadFolder;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label txtDragDropHere;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel2;
    }
}
