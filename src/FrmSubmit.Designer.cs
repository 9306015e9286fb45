namespace Telrino.OnTime.Stopwatch {
	partial class FrmSubmit {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSubmit));
			this.gbWorklogInfo = new System.Windows.Forms.GroupBox();
			this.lblRemainingEstimateUnit = new System.Windows.Forms.Label();
			this.remainingEstimatetxt = new System.Windows.Forms.TextBox();
			this.chkRemainingEstimate = new System.Windows.Forms.CheckBox();
			this.lblTimerLog = new System.Windows.Forms.Label();
			this.txtTimerLog = new System.Windows.Forms.RichTextBox();
			this.chkTimerLog = new System.Windows.Forms.CheckBox();
			this.cboTimeUnits = new System.Windows.Forms.ComboBox();
			this.lblItemId = new System.Windows.Forms.Label();
			this.lblItemType = new System.Windows.Forms.Label();
			this.lblItemTypeStatic = new System.Windows.Forms.Label();
			this.lblItemIdStatic = new System.Windows.Forms.Label();
			this.txtTimeSpent = new System.Windows.Forms.TextBox();
			this.lblTimeSpent = new System.Windows.Forms.Label();
			this.txtWorklogDescription = new System.Windows.Forms.RichTextBox();
			this.cboWorklogType = new System.Windows.Forms.ComboBox();
			this.lblWorklogDescriptionStatic = new System.Windows.Forms.Label();
			this.lblWorklogTypeStatic = new System.Windows.Forms.Label();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnlUserInfo = new System.Windows.Forms.Panel();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.gbWorklogInfo.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbWorklogInfo
			// 
			this.gbWorklogInfo.Controls.Add(this.lblRemainingEstimateUnit);
			this.gbWorklogInfo.Controls.Add(this.remainingEstimatetxt);
			this.gbWorklogInfo.Controls.Add(this.chkRemainingEstimate);
			this.gbWorklogInfo.Controls.Add(this.lblTimerLog);
			this.gbWorklogInfo.Controls.Add(this.txtTimerLog);
			this.gbWorklogInfo.Controls.Add(this.chkTimerLog);
			this.gbWorklogInfo.Controls.Add(this.cboTimeUnits);
			this.gbWorklogInfo.Controls.Add(this.lblItemId);
			this.gbWorklogInfo.Controls.Add(this.lblItemType);
			this.gbWorklogInfo.Controls.Add(this.lblItemTypeStatic);
			this.gbWorklogInfo.Controls.Add(this.lblItemIdStatic);
			this.gbWorklogInfo.Controls.Add(this.txtTimeSpent);
			this.gbWorklogInfo.Controls.Add(this.lblTimeSpent);
			this.gbWorklogInfo.Controls.Add(this.txtWorklogDescription);
			this.gbWorklogInfo.Controls.Add(this.cboWorklogType);
			this.gbWorklogInfo.Controls.Add(this.lblWorklogDescriptionStatic);
			this.gbWorklogInfo.Controls.Add(this.lblWorklogTypeStatic);
			this.gbWorklogInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbWorklogInfo.Location = new System.Drawing.Point(0, 0);
			this.gbWorklogInfo.Name = "gbWorklogInfo";
			this.gbWorklogInfo.Size = new System.Drawing.Size(453, 273);
			this.gbWorklogInfo.TabIndex = 0;
			this.gbWorklogInfo.TabStop = false;
			this.gbWorklogInfo.Text = "Worklog Info";
			// 
			// lblRemainingEstimateUnit
			// 
			this.lblRemainingEstimateUnit.AutoSize = true;
			this.lblRemainingEstimateUnit.Location = new System.Drawing.Point(328, 239);
			this.lblRemainingEstimateUnit.Name = "lblRemainingEstimateUnit";
			this.lblRemainingEstimateUnit.Size = new System.Drawing.Size(0, 13);
			this.lblRemainingEstimateUnit.TabIndex = 10;
			// 
			// remainingEstimatetxt
			// 
			this.remainingEstimatetxt.Location = new System.Drawing.Point(285, 235);
			this.remainingEstimatetxt.Name = "remainingEstimatetxt";
			this.remainingEstimatetxt.Size = new System.Drawing.Size(37, 20);
			this.remainingEstimatetxt.TabIndex = 9;
			// 
			// chkRemainingEstimate
			// 
			this.chkRemainingEstimate.AutoSize = true;
			this.chkRemainingEstimate.Checked = true;
			this.chkRemainingEstimate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRemainingEstimate.Location = new System.Drawing.Point(122, 235);
			this.chkRemainingEstimate.Name = "chkRemainingEstimate";
			this.chkRemainingEstimate.Size = new System.Drawing.Size(157, 17);
			this.chkRemainingEstimate.TabIndex = 7;
			this.chkRemainingEstimate.Text = "Update Remaining Estimate";
			this.toolTip.SetToolTip(this.chkRemainingEstimate, "Update the time remaining estimate for the OnTime item this work log is for.");
			this.chkRemainingEstimate.UseVisualStyleBackColor = true;
			this.chkRemainingEstimate.CheckedChanged += new System.EventHandler(this.chkRemainingEstimate_CheckedChanged);
			// 
			// lblTimerLog
			// 
			this.lblTimerLog.AutoSize = true;
			this.lblTimerLog.Location = new System.Drawing.Point(61, 177);
			this.lblTimerLog.Name = "lblTimerLog";
			this.lblTimerLog.Size = new System.Drawing.Size(57, 13);
			this.lblTimerLog.TabIndex = 0;
			this.lblTimerLog.Text = "Timer Log:";
			this.toolTip.SetToolTip(this.lblTimerLog, "Date and time log created by the timer.");
			// 
			// txtTimerLog
			// 
			this.txtTimerLog.Location = new System.Drawing.Point(124, 174);
			this.txtTimerLog.Name = "txtTimerLog";
			this.txtTimerLog.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
			this.txtTimerLog.Size = new System.Drawing.Size(317, 45);
			this.txtTimerLog.TabIndex = 6;
			this.txtTimerLog.Text = "";
			this.toolTip.SetToolTip(this.txtTimerLog, "Date and time log created by the timer.");
			// 
			// chkTimerLog
			// 
			this.chkTimerLog.AutoSize = true;
			this.chkTimerLog.Checked = true;
			this.chkTimerLog.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTimerLog.Location = new System.Drawing.Point(124, 151);
			this.chkTimerLog.Name = "chkTimerLog";
			this.chkTimerLog.Size = new System.Drawing.Size(231, 17);
			this.chkTimerLog.TabIndex = 5;
			this.chkTimerLog.Text = "Append Timer Log to Work Log Description";
			this.toolTip.SetToolTip(this.chkTimerLog, "Append the Timer Log to the Work Log Description.");
			this.chkTimerLog.UseVisualStyleBackColor = true;
			this.chkTimerLog.CheckedChanged += new System.EventHandler(this.chkTimerLog_CheckedChanged);
			// 
			// cboTimeUnits
			// 
			this.cboTimeUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTimeUnits.FormattingEnabled = true;
			this.cboTimeUnits.Location = new System.Drawing.Point(230, 46);
			this.cboTimeUnits.Name = "cboTimeUnits";
			this.cboTimeUnits.Size = new System.Drawing.Size(211, 21);
			this.cboTimeUnits.TabIndex = 2;
			this.toolTip.SetToolTip(this.cboTimeUnits, "Time unit for the time spent.");
			this.cboTimeUnits.SelectedIndexChanged += new System.EventHandler(this.cboTimeUnits_SelectedIndexChanged);
			// 
			// lblItemId
			// 
			this.lblItemId.AutoSize = true;
			this.lblItemId.Location = new System.Drawing.Point(121, 16);
			this.lblItemId.Name = "lblItemId";
			this.lblItemId.Size = new System.Drawing.Size(31, 13);
			this.lblItemId.TabIndex = 0;
			this.lblItemId.Text = "1234";
			this.toolTip.SetToolTip(this.lblItemId, "The item Id for the OnTime item this work log is for.");
			// 
			// lblItemType
			// 
			this.lblItemType.AutoSize = true;
			this.lblItemType.Location = new System.Drawing.Point(121, 31);
			this.lblItemType.Name = "lblItemType";
			this.lblItemType.Size = new System.Drawing.Size(44, 13);
			this.lblItemType.TabIndex = 0;
			this.lblItemType.Text = "Defects";
			this.toolTip.SetToolTip(this.lblItemType, "The item type for the OnTime item this work log is for.");
			// 
			// lblItemTypeStatic
			// 
			this.lblItemTypeStatic.AutoSize = true;
			this.lblItemTypeStatic.Location = new System.Drawing.Point(61, 31);
			this.lblItemTypeStatic.Name = "lblItemTypeStatic";
			this.lblItemTypeStatic.Size = new System.Drawing.Size(57, 13);
			this.lblItemTypeStatic.TabIndex = 0;
			this.lblItemTypeStatic.Text = "Item Type:";
			this.toolTip.SetToolTip(this.lblItemTypeStatic, "The item type for the OnTime item this work log is for.");
			// 
			// lblItemIdStatic
			// 
			this.lblItemIdStatic.AutoSize = true;
			this.lblItemIdStatic.Location = new System.Drawing.Point(76, 16);
			this.lblItemIdStatic.Name = "lblItemIdStatic";
			this.lblItemIdStatic.Size = new System.Drawing.Size(42, 13);
			this.lblItemIdStatic.TabIndex = 0;
			this.lblItemIdStatic.Text = "Item Id:";
			this.toolTip.SetToolTip(this.lblItemIdStatic, "The item Id for the OnTime item this work log is for.");
			// 
			// txtTimeSpent
			// 
			this.txtTimeSpent.Location = new System.Drawing.Point(124, 47);
			this.txtTimeSpent.Name = "txtTimeSpent";
			this.txtTimeSpent.Size = new System.Drawing.Size(100, 20);
			this.txtTimeSpent.TabIndex = 1;
			this.toolTip.SetToolTip(this.txtTimeSpent, "The amount of time spent working on the OnTime item this work log is for.");
			// 
			// lblTimeSpent
			// 
			this.lblTimeSpent.AutoSize = true;
			this.lblTimeSpent.Location = new System.Drawing.Point(54, 50);
			this.lblTimeSpent.Name = "lblTimeSpent";
			this.lblTimeSpent.Size = new System.Drawing.Size(64, 13);
			this.lblTimeSpent.TabIndex = 0;
			this.lblTimeSpent.Text = "Time Spent:";
			this.toolTip.SetToolTip(this.lblTimeSpent, "The amount of time spent working on the OnTime item this work log is for.");
			// 
			// txtWorklogDescription
			// 
			this.txtWorklogDescription.Location = new System.Drawing.Point(124, 99);
			this.txtWorklogDescription.Name = "txtWorklogDescription";
			this.txtWorklogDescription.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
			this.txtWorklogDescription.Size = new System.Drawing.Size(317, 45);
			this.txtWorklogDescription.TabIndex = 4;
			this.txtWorklogDescription.Text = "";
			this.toolTip.SetToolTip(this.txtWorklogDescription, "Description of this work log.");
			// 
			// cboWorklogType
			// 
			this.cboWorklogType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cboWorklogType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboWorklogType.FormattingEnabled = true;
			this.cboWorklogType.Items.AddRange(new object[] {
			"",
			"Billable",
			"NonBillable"});
			this.cboWorklogType.Location = new System.Drawing.Point(124, 73);
			this.cboWorklogType.Name = "cboWorklogType";
			this.cboWorklogType.Size = new System.Drawing.Size(317, 21);
			this.cboWorklogType.TabIndex = 3;
			this.toolTip.SetToolTip(this.cboWorklogType, "Type of this work log.");
			// 
			// lblWorklogDescriptionStatic
			// 
			this.lblWorklogDescriptionStatic.AutoSize = true;
			this.lblWorklogDescriptionStatic.Location = new System.Drawing.Point(55, 102);
			this.lblWorklogDescriptionStatic.Name = "lblWorklogDescriptionStatic";
			this.lblWorklogDescriptionStatic.Size = new System.Drawing.Size(63, 13);
			this.lblWorklogDescriptionStatic.TabIndex = 0;
			this.lblWorklogDescriptionStatic.Text = "Description:";
			this.toolTip.SetToolTip(this.lblWorklogDescriptionStatic, "Description of this work log.");
			// 
			// lblWorklogTypeStatic
			// 
			this.lblWorklogTypeStatic.AutoSize = true;
			this.lblWorklogTypeStatic.Location = new System.Drawing.Point(84, 76);
			this.lblWorklogTypeStatic.Name = "lblWorklogTypeStatic";
			this.lblWorklogTypeStatic.Size = new System.Drawing.Size(34, 13);
			this.lblWorklogTypeStatic.TabIndex = 0;
			this.lblWorklogTypeStatic.Text = "Type:";
			this.toolTip.SetToolTip(this.lblWorklogTypeStatic, "Type of this work log.");
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnOk);
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 273);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(453, 29);
			this.pnlButtons.TabIndex = 9;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnOk.Location = new System.Drawing.Point(285, 3);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 10;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.Location = new System.Drawing.Point(366, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// pnlUserInfo
			// 
			this.pnlUserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlUserInfo.Location = new System.Drawing.Point(0, 0);
			this.pnlUserInfo.Name = "pnlUserInfo";
			this.pnlUserInfo.Size = new System.Drawing.Size(453, 46);
			this.pnlUserInfo.TabIndex = 3;
			// 
			// FrmSubmit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(453, 302);
			this.Controls.Add(this.gbWorklogInfo);
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.pnlUserInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSubmit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "OnTime Stopwatch: Submit Work Log";
			this.gbWorklogInfo.ResumeLayout(false);
			this.gbWorklogInfo.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.GroupBox gbWorklogInfo;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox cboWorklogType;
		private System.Windows.Forms.Label lblWorklogDescriptionStatic;
		private System.Windows.Forms.Label lblWorklogTypeStatic;
		private System.Windows.Forms.RichTextBox txtWorklogDescription;
		private System.Windows.Forms.Label lblTimeSpent;
		private System.Windows.Forms.TextBox txtTimeSpent;
		private System.Windows.Forms.Label lblItemId;
		private System.Windows.Forms.Label lblItemType;
		private System.Windows.Forms.Label lblItemTypeStatic;
		private System.Windows.Forms.Label lblItemIdStatic;
		private System.Windows.Forms.Panel pnlUserInfo;
		private System.Windows.Forms.ComboBox cboTimeUnits;
		private System.Windows.Forms.CheckBox chkRemainingEstimate;
		private System.Windows.Forms.Label lblTimerLog;
		private System.Windows.Forms.RichTextBox txtTimerLog;
		private System.Windows.Forms.CheckBox chkTimerLog;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.TextBox remainingEstimatetxt;
		private System.Windows.Forms.Label lblRemainingEstimateUnit;
	}
}
