namespace QUADETRA.DataOutIn.LoginControls
{
    partial class LoginControlOracleClient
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbDataLoginInfo = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtPassWord = new System.Windows.Forms.TextBox();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDataBase = new System.Windows.Forms.TextBox();
            this.txtService = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbDataLoginInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDataLoginInfo
            // 
            this.gbDataLoginInfo.Controls.Add(this.label5);
            this.gbDataLoginInfo.Controls.Add(this.txtPort);
            this.gbDataLoginInfo.Controls.Add(this.txtPassWord);
            this.gbDataLoginInfo.Controls.Add(this.txtUserId);
            this.gbDataLoginInfo.Controls.Add(this.label3);
            this.gbDataLoginInfo.Controls.Add(this.label4);
            this.gbDataLoginInfo.Controls.Add(this.txtDataBase);
            this.gbDataLoginInfo.Controls.Add(this.txtService);
            this.gbDataLoginInfo.Controls.Add(this.label2);
            this.gbDataLoginInfo.Controls.Add(this.label1);
            this.gbDataLoginInfo.Location = new System.Drawing.Point(10, 11);
            this.gbDataLoginInfo.Name = "gbDataLoginInfo";
            this.gbDataLoginInfo.Size = new System.Drawing.Size(284, 173);
            this.gbDataLoginInfo.TabIndex = 38;
            this.gbDataLoginInfo.TabStop = false;
            this.gbDataLoginInfo.Text = "数据库登录信息(Oracle)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 45;
            this.label5.Text = "端  口:";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(91, 78);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(161, 21);
            this.txtPort.TabIndex = 44;
            this.txtPort.Text = "1521";
            // 
            // txtPassWord
            // 
            this.txtPassWord.Location = new System.Drawing.Point(91, 128);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.Size = new System.Drawing.Size(161, 21);
            this.txtPassWord.TabIndex = 43;
            this.txtPassWord.Text = "tiger";
            // 
            // txtUserId
            // 
            this.txtUserId.Location = new System.Drawing.Point(91, 103);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(161, 21);
            this.txtUserId.TabIndex = 42;
            this.txtUserId.Text = "scott";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 41;
            this.label3.Text = "密  码：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 40;
            this.label4.Text = "用户名:";
            // 
            // txtDataBase
            // 
            this.txtDataBase.Location = new System.Drawing.Point(91, 53);
            this.txtDataBase.Name = "txtDataBase";
            this.txtDataBase.Size = new System.Drawing.Size(161, 21);
            this.txtDataBase.TabIndex = 39;
            this.txtDataBase.Text = "orcl";
            // 
            // txtService
            // 
            this.txtService.Location = new System.Drawing.Point(91, 28);
            this.txtService.Name = "txtService";
            this.txtService.Size = new System.Drawing.Size(161, 21);
            this.txtService.TabIndex = 38;
            this.txtService.Text = "127.0.0.1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 37;
            this.label2.Text = "服务名";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 36;
            this.label1.Text = "服务器:";
            // 
            // LoginControlOracleClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbDataLoginInfo);
            this.Name = "LoginControlOracleClient";
            this.Size = new System.Drawing.Size(305, 275);
            this.Load += new System.EventHandler(this.LoginControlOracleClient_Load);
            this.Controls.SetChildIndex(this.gbDataLoginInfo, 0);
            this.gbDataLoginInfo.ResumeLayout(false);
            this.gbDataLoginInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbDataLoginInfo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TextBox txtPassWord;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDataBase;
        private System.Windows.Forms.TextBox txtService;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
