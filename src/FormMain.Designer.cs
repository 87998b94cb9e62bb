namespace QUADETRA.DataOutIn
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.radioBtnOracleClientTo = new System.Windows.Forms.RadioButton();
            this.radioBtnMySqlDataTo = new System.Windows.Forms.RadioButton();
            this.btnExcute = new System.Windows.Forms.Button();
            this.pnlTo = new System.Windows.Forms.Panel();
            this.pnlFrom = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioBtnMySqlDataFrom = new System.Windows.Forms.RadioButton();
            this.radioBtnOracleClientFrom = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioBtnOracleClientTo
            // 
            this.radioBtnOracleClientTo.AutoSize = true;
            this.radioBtnOracleClientTo.Checked = true;
            this.radioBtnOracleClientTo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radioBtnOracleClientTo.Location = new System.Drawing.Point(0, 50);
            this.radioBtnOracleClientTo.Name = "radioBtnOracleClientTo";
            this.radioBtnOracleClientTo.Size = new System.Drawing.Size(104, 16);
            this.radioBtnOracleClientTo.TabIndex = 2;
            this.radioBtnOracleClientTo.TabStop = true;
            this.radioBtnOracleClientTo.Text = "导出到ORACLE";
            this.radioBtnOracleClientTo.UseVisualStyleBackColor = true;
            this.radioBtnOracleClientTo.CheckedChanged += new System.EventHandler(this.radioBtnOracleFromTo_CheckedChanged);
            // 
            // radioBtnMySqlDataTo
            // 
            this.radioBtnMySqlDataTo.AutoSize = true;
            this.radioBtnMySqlDataTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioBtnMySqlDataTo.Location = new System.Drawing.Point(0, 0);
            this.radioBtnMySqlDataTo.Name = "radioBtnMySqlDataTo";
            this.radioBtnMySqlDataTo.Size = new System.Drawing.Size(104, 16);
            this.radioBtnMySqlDataTo.TabIndex = 3;
            this.radioBtnMySqlDataTo.Text = "导出到MySql";
            this.radioBtnMySqlDataTo.UseVisualStyleBackColor = true;
            this.radioBtnMySqlDataTo.CheckedChanged += new System.EventHandler(this.radioBtnOracleFromTo_CheckedChanged);
            // 
            // btnExcute
            // 
            this.btnExcute.Location = new System.Drawing.Point(341, 197);
            this.btnExcute.Name = "btnExcute";
            this.btnExcute.Size = new System.Drawing.Size(75, 23);
            this.btnExcute.TabIndex = 4;
            this.btnExcute.Text = "执行";
            this.btnExcute.UseVisualStyleBackColor = true;
            this.btnExcute.Click += new System.EventHandler(this.btnExcute_Click);
            // 
            // pnlTo
            // 
            this.pnlTo.Location = new System.Drawing.Point(438, 12);
            this.pnlTo.Name = "pnlTo";
            this.pnlTo.Size = new System.Drawing.Size(320, 297);
            this.pnlTo.TabIndex = 7;
            // 
            // pnlFrom
            // 
            this.pnlFrom.Location = new System.Drawing.Point(12, 12);
            this.pnlFrom.Name = "pnlFrom";
            this.pnlFrom.Size = new System.Drawing.Size(309, 297);
            this.pnlFrom.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioBtnMySqlDataFrom);
            this.panel1.Controls.Add(this.radioBtnOracleClientFrom);
            this.panel1.Location = new System.Drawing.Point(27, 315);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 26);
            this.panel1.TabIndex = 9;
            // 
            // radioBtnMySqlDataFrom
            // 
            this.radioBtnMySqlDataFrom.AutoSize = true;
            this.radioBtnMySqlDataFrom.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioBtnMySqlDataFrom.Location = new System.Drawing.Point(59, 0);
            this.radioBtnMySqlDataFrom.Name = "radioBtnMySqlDataFrom";
            this.radioBtnMySqlDataFrom.Size = new System.Drawing.Size(53, 26);
            this.radioBtnMySqlDataFrom.TabIndex = 1;
            this.radioBtnMySqlDataFrom.Text = "MySql";
            this.radioBtnMySqlDataFrom.UseVisualStyleBackColor = true;
            this.radioBtnMySqlDataFrom.CheckedChanged += new System.EventHandler(this.radioBtnOracleFromTo_CheckedChanged);
            // 
            // radioBtnOracleClientFrom
            // 
            this.radioBtnOracleClientFrom.AutoSize = true;
            this.radioBtnOracleClientFrom.Checked = true;
            this.radioBtnOracleClientFrom.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioBtnOracleClientFrom.Location = new System.Drawing.Point(0, 0);
            this.radioBtnOracleClientFrom.Name = "radioBtnOracleClientFrom";
            this.radioBtnOracleClientFrom.Size = new System.Drawing.Size(59, 26);
            this.radioBtnOracleClientFrom.TabIndex = 0;
            this.radioBtnOracleClientFrom.TabStop = true;
            this.radioBtnOracleClientFrom.Text = "Oracle";
            this.radioBtnOracleClientFrom.UseVisualStyleBackColor = true;
            this.radioBtnOracleClientFrom.CheckedChanged += new System.EventHandler(this.radioBtnOracleFromTo_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioBtnOracleClientTo);
            this.panel2.Controls.Add(this.radioBtnMySqlDataTo);
            this.panel2.Location = new System.Drawing.Point(328, 98);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(104, 66);
            this.panel2.TabIndex = 10;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 354);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(770, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 11;
            this.progressBar1.Visible = false;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 377);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlFrom);
            this.Controls.Add(this.pnlTo);
            this.Controls.Add(this.btnExcute);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据导出工具";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        
        private System.Windows.Forms.RadioButton radioBtnOracleClientTo;
        private System.Windows.Forms.RadioButton radioBtnMySqlDataTo;
        private System.Windows.Forms.Button btnExcute;
        private System.Windows.Forms.Panel pnlTo;
        private System.Windows.Forms.Panel pnlFrom;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioBtnMySqlDataFrom;
        private System.Windows.Forms.RadioButton radioBtnOracleClientFrom;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
