namespace Telrino.OnTime.Stopwatch
{
    partial class FrmSettings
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

        private void InitializeComponent()
        {
            this.lblRounding = new System.Windows.Forms.Label();
            this.cboRounding = new System.Windows.Forms.ComboBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.nudInterval = new System.Windows.Forms.NumericUpDown();
            this.lblTimeUnit = new System.Windows.Forms.Label();
            this.cboTimeUnit = new System.Windows.Forms.ComboBox();
            this.chkAllowConcurrentTimers = new System.Windows.Forms.CheckBox();
            this.chkShowConcurrentTimersWarning = new System.Windows.Forms.CheckBox();
            this.chkUseMonthFirstDates = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRounding
            // 
            this.lblRounding.AutoSize = true;
            this.lblRounding.Location = new System.Drawing.Point(12, 15);
            this.lblRounding.Name = "lblRounding";
            this.lblRounding.Text = "Rounding:";
            // 
            // cboRounding
            // 
            this.cboRounding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRounding.Location = new System.Drawing.Point(175, 12);
            this.cboRounding.Name = "cboRounding";
            this.cboRounding.Size = new System.Drawing.Size(150, 21);
            this.cboRounding.TabIndex = 0;
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(12, 42);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Text = "Rounding interval (minutes):";
            // 
            // nudInterval
            // 
            this.nudInterval.Location = new System.Drawing.Point(175, 39);
            this.nudInterval.Maximum = new decimal(new int[] { 480, 0, 0, 0 });
            this.nudInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Size = new System.Drawing.Size(150, 20);
            this.nudInterval.TabIndex = 1;
            this.nudInterval.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // lblTimeUnit
            // 
            this.lblTimeUnit.AutoSize = true;
            this.lblTimeUnit.Location = new System.Drawing.Point(12, 68);
            this.lblTimeUnit.Name = "lblTimeUnit";
            this.lblTimeUnit.Text = "Default time unit:";
            // 
            // cboTimeUnit
            // 
            this.cboTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimeUnit.Location = new System.Drawing.Point(175, 65);
            this.cboTimeUnit.Name = "cboTimeUnit";
            this.cboTimeUnit.Size = new System.Drawing.Size(150, 21);
            this.cboTimeUnit.TabIndex = 2;
            // 
            // chkAllowConcurrentTimers
            // 
            this.chkAllowConcurrentTimers.AutoSize = true;
            this.chkAllowConcurrentTimers.Location = new System.Drawing.Point(15, 96);
            this.chkAllowConcurrentTimers.Name = "chkAllowConcurrentTimers";
            this.chkAllowConcurrentTimers.TabIndex = 3;
            this.chkAllowConcurrentTimers.Text = "Allow more than one timer to run at a time";
            // 
            // chkShowConcurrentTimersWarning
            // 
            this.chkShowConcurrentTimersWarning.AutoSize = true;
            this.chkShowConcurrentTimersWarning.Location = new System.Drawing.Point(15, 119);
            this.chkShowConcurrentTimersWarning.Name = "chkShowConcurrentTimersWarning";
            this.chkShowConcurrentTimersWarning.TabIndex = 4;
            this.chkShowConcurrentTimersWarning.Text = "Warn before a running timer is stopped by another";
            // 
            // chkUseMonthFirstDates
            // 
            this.chkUseMonthFirstDates.AutoSize = true;
            this.chkUseMonthFirstDates.Location = new System.Drawing.Point(15, 142);
            this.chkUseMonthFirstDates.Name = "chkUseMonthFirstDates";
            this.chkUseMonthFirstDates.TabIndex = 5;
            this.chkUseMonthFirstDates.Text = "Show dates month first (MM/dd/yyyy)";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(169, 175);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(250, 175);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmSettings
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(337, 210);
            this.Controls.Add(this.lblRounding);
            this.Controls.Add(this.cboRounding);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.nudInterval);
            this.Controls.Add(this.lblTimeUnit);
            this.Controls.Add(this.cboTimeUnit);
            this.Controls.Add(this.chkAllowConcurrentTimers);
            this.Controls.Add(this.chkShowConcurrentTimersWarning);
            this.Controls.Add(this.chkUseMonthFirstDates);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OnTime Stopwatch Settings";
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblRounding;
        private System.Windows.Forms.ComboBox cboRounding;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.NumericUpDown nudInterval;
        private System.Windows.Forms.Label lblTimeUnit;
        private System.Windows.Forms.ComboBox cboTimeUnit;
        private System.Windows.Forms.CheckBox chkAllowConcurrentTimers;
        private System.Windows.Forms.CheckBox chkShowConcurrentTimersWarning;
        private System.Windows.Forms.CheckBox chkUseMonthFirstDates;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
