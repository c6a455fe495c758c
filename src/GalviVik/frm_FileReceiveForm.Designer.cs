namespace GalviVik
{
    partial class frm_FileReceiveForm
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

        private void InitializeComponent()
        {
            this.lbl_Info = new System.Windows.Forms.Label();
            this.txt_SavePath = new System.Windows.Forms.TextBox();
            this.bt_Browse = new System.Windows.Forms.Button();
            this.bt_Accept = new System.Windows.Forms.Button();
            this.pb_Receive = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lbl_Info
            // 
            this.lbl_Info.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Info.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Info.ForeColor = System.Drawing.Color.White;
            this.lbl_Info.Location = new System.Drawing.Point(6, 8);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(408, 42);
            this.lbl_Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_SavePath
            // 
            this.txt_SavePath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txt_SavePath.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SavePath.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.txt_SavePath.Location = new System.Drawing.Point(6, 56);
            this.txt_SavePath.Name = "txt_SavePath";
            this.txt_SavePath.Size = new System.Drawing.Size(374, 26);
            this.txt_SavePath.TabIndex = 0;
            // 
            // bt_Browse
            // 
            this.bt_Browse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bt_Browse.BackColor = System.Drawing.SystemColors.ControlLight;
            this.bt_Browse.Location = new System.Drawing.Point(386, 56);
            this.bt_Browse.Name = "bt_Browse";
            this.bt_Browse.Size = new System.Drawing.Size(28, 26);
            this.bt_Browse.TabIndex = 1;
            this.bt_Browse.Text = "...";
            this.bt_Browse.UseVisualStyleBackColor = false;
            this.bt_Browse.Click += new System.EventHandler(this.bt_Browse_Click);
            // 
            // bt_Accept
            // 
            this.bt_Accept.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bt_Accept.BackColor = System.Drawing.SystemColors.ControlLight;
            this.bt_Accept.Location = new System.Drawing.Point(330, 92);
            this.bt_Accept.Name = "bt_Accept";
            this.bt_Accept.Size = new System.Drawing.Size(84, 32);
            this.bt_Accept.TabIndex = 2;
            this.bt_Accept.Text = "Nhận file";
            this.bt_Accept.UseVisualStyleBackColor = false;
            this.bt_Accept.Click += new System.EventHandler(this.bt_Accept_Click);
            // 
            // pb_Receive
            // 
            this.pb_Receive.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pb_Receive.Location = new System.Drawing.Point(6, 98);
            this.pb_Receive.Name = "pb_Receive";
            this.pb_Receive.Size = new System.Drawing.Size(318, 20);
            // 
            // frm_FileReceiveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(420, 130);
            this.Controls.Add(this.pb_Receive);
            this.Controls.Add(this.bt_Accept);
            this.Controls.Add(this.bt_Browse);
            this.Controls.Add(this.txt_SavePath);
            this.Controls.Add(this.lbl_Info);
            this.MinimumSize = new System.Drawing.Size(300, 160);
            this.Name = "frm_FileReceiveForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nhận file";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_Info;
        private System.Windows.Forms.TextBox txt_SavePath;
        private System.Windows.Forms.Button bt_Browse;
        private System.Windows.Forms.Button bt_Accept;
        private System.Windows.Forms.ProgressBar pb_Receive;
    }
}
