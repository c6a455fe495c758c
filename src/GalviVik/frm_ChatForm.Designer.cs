namespace GalviVik
{
    partial class frm_ChatForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_ChatForm));
            this.txt_Send = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txt_message = new Design.Editor();
            this.lbl_MyName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_MessageSend = new System.Windows.Forms.Button();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.pb_R = new System.Windows.Forms.PictureBox();
            this.pb_S = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bt_Picturehide = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_S)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_Send
            // 
            this.txt_Send.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txt_Send.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Send.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.txt_Send.Location = new System.Drawing.Point(3, 36);
            this.txt_Send.Multiline = true;
            this.txt_Send.Name = "txt_Send";
            this.txt_Send.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Send.Size = new System.Drawing.Size(358, 56);
            this.txt_Send.TabIndex = 0;
            this.txt_Send.TextChanged += new System.EventHandler(this.txt_Send_TextChanged);
            this.txt_Send.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Send_KeyDown);
            this.txt_Send.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Send_KeyUp);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.splitContainer1.Location = new System.Drawing.Point(3, 36);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.splitContainer1.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.splitContainer1.Panel1.Controls.Add(this.txt_message);
            this.splitContainer1.Panel1MinSize = 50;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.splitContainer1.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.splitContainer1.Panel2.Controls.Add(this.lbl_MyName);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.txt_Send);
            this.splitContainer1.Panel2.Controls.Add(this.bt_MessageSend);
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Size = new System.Drawing.Size(441, 264);
            this.splitContainer1.SplitterDistance = 160;
            this.splitContainer1.TabIndex = 0;
            // 
            // txt_message
            // 
            this.txt_message.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txt_message.AutoScroll = true;
            this.txt_message.BackColor = System.Drawing.Color.White;
            this.txt_message.BodyHtml = null;
            this.txt_message.BodyText = null;
            this.txt_message.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_message.Cursor = System.Windows.Forms.Cursors.Default;
            this.txt_message.DocumentText = resources.GetString("txt_message.DocumentText");
            this.txt_message.EditorBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txt_message.EditorForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.txt_message.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_message.FontSize = Design.FontSize.Three;
            this.txt_message.Location = new System.Drawing.Point(3, 4);
            this.txt_message.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_message.Name = "txt_message";
            this.txt_message.ReadOnly = true;
            this.txt_message.Size = new System.Drawing.Size(435, 147);
            this.txt_message.TabIndex = 0;
            this.txt_message.ToolbarState = false;
            // 
            // lbl_MyName
            // 
            this.lbl_MyName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbl_MyName.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lbl_MyName.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_MyName.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lbl_MyName.Location = new System.Drawing.Point(54, 8);
            this.lbl_MyName.Name = "lbl_MyName";
            this.lbl_MyName.Size = new System.Drawing.Size(384, 25);
            this.lbl_MyName.TabIndex = 2;
            this.lbl_MyName.Text = "User Name";
            this.lbl_MyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(6, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 25);
            this.label2.TabIndex = 2;
            this.label2.Text = "Gửi từ:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bt_MessageSend
            // 
            this.bt_MessageSend.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bt_MessageSend.Enabled = false;
            this.bt_MessageSend.Image = GalviVik.Properties.Resources.md_06_05_logo_on;
            this.bt_MessageSend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_MessageSend.Location = new System.Drawing.Point(367, 60);
            this.bt_MessageSend.Name = "bt_MessageSend";
            this.bt_MessageSend.Size = new System.Drawing.Size(67, 32);
            this.bt_MessageSend.TabIndex = 1;
            this.bt_MessageSend.Text = "Gửi tin";
            this.bt_MessageSend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_MessageSend.UseVisualStyleBackColor = true;
            this.bt_MessageSend.Click += new System.EventHandler(this.bt_MessageSend_Click);
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbl_UserName.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_UserName.ForeColor = System.Drawing.Color.White;
            this.lbl_UserName.Location = new System.Drawing.Point(32, 12);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(388, 21);
            this.lbl_UserName.TabIndex = 2;
            this.lbl_UserName.Text = "User Name";
            this.lbl_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pb_R
            // 
            this.pb_R.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pb_R.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pb_R.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_R.Location = new System.Drawing.Point(450, 11);
            this.pb_R.Name = "pb_R";
            this.pb_R.Size = new System.Drawing.Size(100, 130);
            this.pb_R.TabIndex = 3;
            this.pb_R.TabStop = false;
            // 
            // pb_S
            // 
            this.pb_S.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.pb_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_S.Location = new System.Drawing.Point(450, 170);
            this.pb_S.Name = "pb_S";
            this.pb_S.Size = new System.Drawing.Size(100, 130);
            this.pb_S.TabIndex = 3;
            this.pb_S.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = GalviVik.Properties.Resources.md_02_02_logo_on;
            this.pictureBox1.Location = new System.Drawing.Point(5, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // bt_Picturehide
            // 
            this.bt_Picturehide.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bt_Picturehide.Image = GalviVik.Properties.Resources.photoshare;
            this.bt_Picturehide.Location = new System.Drawing.Point(419, 11);
            this.bt_Picturehide.Name = "bt_Picturehide";
            this.bt_Picturehide.Size = new System.Drawing.Size(24, 24);
            this.bt_Picturehide.TabIndex = 4;
            this.bt_Picturehide.UseVisualStyleBackColor = true;
            this.bt_Picturehide.Click += new System.EventHandler(this.bt_Picturehide_Click);
            // 
            // frm_ChatForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(554, 309);
            this.Controls.Add(this.bt_Picturehide);
            this.Controls.Add(this.pb_R);
            this.Controls.Add(this.pb_S);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbl_UserName);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frm_ChatForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "User Name";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_ChatForm_FormClosing);
            this.Load += new System.EventHandler(this.frm_ChatForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_S)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox txt_Send;
        private System.Windows.Forms.Button bt_MessageSend;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lbl_MyName;
        private Design.Editor txt_message;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_UserName;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pb_S;
        private System.Windows.Forms.PictureBox pb_R;
        private System.Windows.Forms.Button bt_Picturehide;
    }
}
