namespace GalviVik
{
    partial class frm_MutiChatForm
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
            this.lbl_Title = new System.Windows.Forms.Label();
            this.lv_User = new System.Windows.Forms.ListView();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_MyName = new System.Windows.Forms.Label();
            this.txt_Send = new System.Windows.Forms.TextBox();
            this.bt_MessageSend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(3, 8);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(200, 25);
            this.lbl_Title.Text = "Chọn người nhận";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lv_User
            // 
            this.lv_User.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lv_User.CheckBoxes = true;
            this.lv_User.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_User.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lv_User.Location = new System.Drawing.Point(3, 36);
            this.lv_User.Name = "lv_User";
            this.lv_User.Size = new System.Drawing.Size(200, 264);
            this.lv_User.TabIndex = 1;
            this.lv_User.UseCompatibleStateImageBehavior = false;
            this.lv_User.View = System.Windows.Forms.View.List;
            this.lv_User.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.SendStateChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(209, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 25);
            this.label2.Text = "Gửi từ:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_MyName
            // 
            this.lbl_MyName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbl_MyName.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_MyName.ForeColor = System.Drawing.Color.White;
            this.lbl_MyName.Location = new System.Drawing.Point(261, 8);
            this.lbl_MyName.Name = "lbl_MyName";
            this.lbl_MyName.Size = new System.Drawing.Size(180, 25);
            this.lbl_MyName.Text = "User Name";
            this.lbl_MyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_Send
            // 
            this.txt_Send.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txt_Send.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Send.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.txt_Send.Location = new System.Drawing.Point(209, 36);
            this.txt_Send.Multiline = true;
            this.txt_Send.Name = "txt_Send";
            this.txt_Send.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Send.Size = new System.Drawing.Size(232, 226);
            this.txt_Send.TabIndex = 0;
            this.txt_Send.TextChanged += new System.EventHandler(this.SendStateChanged);
            // 
            // bt_MessageSend
            // 
            this.bt_MessageSend.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bt_MessageSend.BackColor = System.Drawing.SystemColors.ControlLight;
            this.bt_MessageSend.Enabled = false;
            this.bt_MessageSend.Image = GalviVik.Properties.Resources.md_06_05_logo_on;
            this.bt_MessageSend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_MessageSend.Location = new System.Drawing.Point(374, 268);
            this.bt_MessageSend.Name = "bt_MessageSend";
            this.bt_MessageSend.Size = new System.Drawing.Size(67, 32);
            this.bt_MessageSend.TabIndex = 2;
            this.bt_MessageSend.Text = "Gửi tin";
            this.bt_MessageSend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_MessageSend.UseVisualStyleBackColor = false;
            this.bt_MessageSend.Click += new System.EventHandler(this.bt_MessageSend_Click);
            // 
            // frm_MutiChatForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(445, 305);
            this.Controls.Add(this.bt_MessageSend);
            this.Controls.Add(this.txt_Send);
            this.Controls.Add(this.lbl_MyName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lv_User);
            this.Controls.Add(this.lbl_Title);
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "frm_MutiChatForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gửi tin cho nhiều người";
            this.Load += new System.EventHandler(this.frm_MutiChatForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.ListView lv_User;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_MyName;
        private System.Windows.Forms.TextBox txt_Send;
        private System.Windows.Forms.Button bt_MessageSend;
    }
}
