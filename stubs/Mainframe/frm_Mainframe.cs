// Stand-in for the hospital system's main program (the mainframe) that hosts GalviVik:
// its argument, the user name, stands in for the sign-in; it only does the host's part.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonVariables;
using Entities;
using GalviVik;
using ISevicesLib.Factories;
using Worker;

namespace Mainframe
{
    public class frm_Mainframe : Form, IApplicationControler
    {
        private UserEntity user;
        private frm_MainForm chat;
        private Label lbl_User = new Label();

        public frm_Mainframe(UserEntity user)
        {
            this.user = user;
            Text = "Đa Khoa Số";
            lbl_User.SetBounds(12, 12, 300, 20);
            Button bt_Chat = new Button();
            bt_Chat.SetBounds(12, 40, 160, 30);
            bt_Chat.Text = "Danh sách tài khoản";
            bt_Chat.Click += delegate { chat.Show(); chat.Activate(); };
            Controls.Add(lbl_User);
            Controls.Add(bt_Chat);
            EnvironmentVars.getEnvironmentVars().OnUserChanged += delegate (UserEntity lastUser, UserEntity newUser)
            {
                lbl_User.Text = newUser == null ? "Đã đăng xuất" : newUser.Employee.FullName + " (" + newUser.UserName + ")";
            };
        }

        public frm_MainForm Chat
        {
            get { return chat; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            chat = frm_MainForm.Init(this);
            EnvironmentVars.setHandleMainframe(this);
            EnvironmentVars.getEnvironmentVars().setUser(user);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            chat.CloseForm();
            base.OnFormClosing(e);
        }

        public UserEntity getUser()
        {
            return EnvironmentVars.getEnvironmentVars().getUser();
        }

        public void HardLogOut()
        {
            EnvironmentVars.getEnvironmentVars().setUser(null);
        }

        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            List<UserEntity> users = AbstractServiceFactory.getServiceFactory().CreatePermissionServices().SelectUserByUserName(args.Length > 0 ? args[0] : "");
            if (users.Count == 0)
            {
                MessageBox.Show("Tài khoản không tồn tại.", "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            Application.Run(new frm_Mainframe(users[0]));
            return 0;
        }
    }
}
