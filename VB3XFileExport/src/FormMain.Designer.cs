namespace VB3XFileExport
{
    partial class FormMain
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
            this.labelNameLabel = new System.Windows.Forms.Label();
            this.labelHostLabel = new System.Windows.Forms.Label();
            this.labelPortLabel = new System.Windows.Forms.Label();
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.labelDeviceHost = new System.Windows.Forms.Label();
            this.labelDevicePort = new System.Windows.Forms.Label();
            this.labelFromLabel = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.labelToLabel = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.buttonFind = new System.Windows.Forms.Button();
            this.listBoxFiles = new System.Windows.Forms.ListBox();
            this.labelCurrentFile = new System.Windows.Forms.Label();
            this.buttonDownload = new System.Windows.Forms.Button();
            this.progressBarCurrentFile = new System.Windows.Forms.ProgressBar();
            this.listBoxResults = new System.Windows.Forms.ListBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelNameLabel
            // 
            this.labelNameLabel.AutoSize = true;
            this.labelNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNameLabel.Location = new System.Drawing.Point(12, 15);
            this.labelNameLabel.Name = "labelNameLabel";
            this.labelNameLabel.Size = new System.Drawing.Size(14, 13);
            this.labelNameLabel.TabIndex = 0;
            this.labelNameLabel.Text = "Name:";
            // 
            // labelHostLabel
            // 
            this.labelHostLabel.AutoSize = true;
            this.labelHostLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHostLabel.Location = new System.Drawing.Point(12, 38);
            this.labelHostLabel.Name = "labelHostLabel";
            this.labelHostLabel.Size = new System.Drawing.Size(14, 13);
            this.labelHostLabel.TabIndex = 1;
            this.labelHostLabel.Text = "Host:";
            // 
            // labelPortLabel
            // 
            this.labelPortLabel.AutoSize = true;
            this.labelPortLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPortLabel.Location = new System.Drawing.Point(12, 61);
            this.labelPortLabel.Name = "labelPortLabel";
            this.labelPortLabel.Size = new System.Drawing.Size(14, 13);
            this.labelPortLabel.TabIndex = 2;
            this.labelPortLabel.Text = "Port:";
            // 
            // labelDeviceName
            // 
            this.labelDeviceName.AutoSize = true;
            this.labelDeviceName.Location = new System.Drawing.Point(70, 15);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.Size = new System.Drawing.Size(14, 13);
            this.labelDeviceName.TabIndex = 3;
            this.labelDeviceName.Text = "#";
            // 
            // labelDeviceHost
            // 
            this.labelDeviceHost.AutoSize = true;
            this.labelDeviceHost.Location = new System.Drawing.Point(70, 38);
            this.labelDeviceHost.Name = "labelDeviceHost";
            this.labelDeviceHost.Size = new System.Drawing.Size(14, 13);
            this.labelDeviceHost.TabIndex = 4;
            this.labelDeviceHost.Text = "#";
            // 
            // labelDevicePort
            // 
            this.labelDevicePort.AutoSize = true;
            this.labelDevicePort.Location = new System.Drawing.Point(70, 61);
            this.labelDevicePort.Name = "labelDevicePort";
            this.labelDevicePort.Size = new System.Drawing.Size(14, 13);
            this.labelDevicePort.TabIndex = 5;
            this.labelDevicePort.Text = "#";
            // 
            // labelFromLabel
            // 
            this.labelFromLabel.AutoSize = true;
            this.labelFromLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFromLabel.Location = new System.Drawing.Point(12, 92);
            this.labelFromLabel.Name = "labelFromLabel";
            this.labelFromLabel.Size = new System.Drawing.Size(14, 13);
            this.labelFromLabel.TabIndex = 6;
            this.labelFromLabel.Text = "From:";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(70, 88);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(130, 20);
            this.dateTimePickerFrom.TabIndex = 7;
            // 
            // labelToLabel
            // 
            this.labelToLabel.AutoSize = true;
            this.labelToLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelToLabel.Location = new System.Drawing.Point(215, 92);
            this.labelToLabel.Name = "labelToLabel";
            this.labelToLabel.Size = new System.Drawing.Size(14, 13);
            this.labelToLabel.TabIndex = 8;
            this.labelToLabel.Text = "To:";
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(245, 88);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(130, 20);
            this.dateTimePickerTo.TabIndex = 9;
            // 
            // buttonFind
            // 
            this.buttonFind.Location = new System.Drawing.Point(397, 87);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(75, 23);
            this.buttonFind.TabIndex = 10;
            this.buttonFind.Text = "Find";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // listBoxFiles
            // 
            this.listBoxFiles.FormattingEnabled = true;
            this.listBoxFiles.Location = new System.Drawing.Point(15, 120);
            this.listBoxFiles.Name = "listBoxFiles";
            this.listBoxFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxFiles.Size = new System.Drawing.Size(457, 121);
            this.listBoxFiles.TabIndex = 11;
            // 
            // labelCurrentFile
            // 
            this.labelCurrentFile.AutoEllipsis = true;
            this.labelCurrentFile.Location = new System.Drawing.Point(12, 253);
            this.labelCurrentFile.Name = "labelCurrentFile";
            this.labelCurrentFile.Size = new System.Drawing.Size(379, 13);
            this.labelCurrentFile.TabIndex = 12;
            // 
            // buttonDownload
            // 
            this.buttonDownload.Location = new System.Drawing.Point(397, 248);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new System.Drawing.Size(75, 23);
            this.buttonDownload.TabIndex = 13;
            this.buttonDownload.Text = "Download";
            this.buttonDownload.UseVisualStyleBackColor = true;
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
            // 
            // progressBarCurrentFile
            // 
            this.progressBarCurrentFile.Location = new System.Drawing.Point(15, 277);
            this.progressBarCurrentFile.Name = "progressBarCurrentFile";
            this.progressBarCurrentFile.Size = new System.Drawing.Size(457, 18);
            this.progressBarCurrentFile.TabIndex = 14;
            // 
            // listBoxResults
            // 
            this.listBoxResults.FormattingEnabled = true;
            this.listBoxResults.Location = new System.Drawing.Point(15, 303);
            this.listBoxResults.Name = "listBoxResults";
            this.listBoxResults.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxResults.Size = new System.Drawing.Size(457, 69);
            this.listBoxResults.TabIndex = 15;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoEllipsis = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 380);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(460, 13);
            this.labelStatus.TabIndex = 16;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 402);
            this.Controls.Add(this.labelNameLabel);
            this.Controls.Add(this.labelHostLabel);
            this.Controls.Add(this.labelPortLabel);
            this.Controls.Add(this.labelDeviceName);
            this.Controls.Add(this.labelDeviceHost);
            this.Controls.Add(this.labelDevicePort);
            this.Controls.Add(this.labelFromLabel);
            this.Controls.Add(this.dateTimePickerFrom);
            this.Controls.Add(this.labelToLabel);
            this.Controls.Add(this.dateTimePickerTo);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.listBoxFiles);
            this.Controls.Add(this.labelCurrentFile);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.progressBarCurrentFile);
            this.Controls.Add(this.listBoxResults);
            this.Controls.Add(this.labelStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Download";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelNameLabel;
        private System.Windows.Forms.Label labelHostLabel;
        private System.Windows.Forms.Label labelPortLabel;
        private System.Windows.Forms.Label labelDeviceName;
        private System.Windows.Forms.Label labelDeviceHost;
        private System.Windows.Forms.Label labelDevicePort;
        private System.Windows.Forms.Label labelFromLabel;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label labelToLabel;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Button buttonFind;
        private System.Windows.Forms.ListBox listBoxFiles;
        private System.Windows.Forms.Label labelCurrentFile;
        private System.Windows.Forms.Button buttonDownload;
        private System.Windows.Forms.ProgressBar progressBarCurrentFile;
        private System.Windows.Forms.ListBox listBoxResults;
        private System.Windows.Forms.Label labelStatus;
    }
}
