namespace GalviVik
{
    partial class frm_FileSend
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
            this.txt_FilePath = new System.Windows.Forms.TextBox();
            this.bt_Browse = new System.Windows.Forms.Button();
            this.bt_Send = new System.Windows.Forms.Button();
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
            // txt_FilePath
            // 
            this.txt_FilePath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txt_FilePath.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_FilePath.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.txt_FilePath.Location = new System.Drawing.Point(6, 56);
            this.txt_FilePath.Name = "txt_FilePath";
            this.txt_FilePath.Size = new System.Drawing.Size(374, 26);
            this.txt_FilePath.TabIndex = 0;
            this.txt_FilePath.TextChanged += new System.EventHandler(this.txt_FilePath_TextChanged);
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
            // bt_Send
            // 
            this.bt_Send.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bt_Send.BackColor = System.Drawing.SystemColors.ControlLight;
            this.bt_Send.Enabled = false;
            this.bt_Send.Location = new System.Drawing.Point(330, 92);
            this.bt_Send.Name = "bt_Send";
            this.bt_Send.Size = new System.Drawing.Size(84, 32);
            this.bt_Send.TabIndex = 2;
            this.bt_Send.Text = "Gửi file";
            this.bt_Send.UseVisualStyleBackColor = false;
            this.bt_Send.Click += new System.EventHandler(this.bt_Send_Click);
            // 
            // frm_FileSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(420, 130);
            this.Controls.Add(this.bt_Send);
            this.Controls.Add(this.bt_Browse);
            this.Controls.Add(this.txt_FilePath);
            this.Controls.Add(this.lbl_Info);
            this.MinimumSize = new System.Drawing.Size(300, 160);
            this.Name = "frm_FileSend";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gửi file";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_Info;
        private System.Windows.Forms.TextBox txt_FilePath;
        private System.Windows.Forms.Button bt_Browse;
        private System.Windows.Forms.Button bt_Send;
    }
}
