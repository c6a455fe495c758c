/*
 * Sends one chat line to several users at once. The constructor copies the given list items, with
 * the name as text and the target address in Tag, into a checkable list. Each send passes a type-2
 * message with this machine's first IP and the text to the main form once for each checked user.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;

namespace GalviVik
{
    public partial class frm_MutiChatForm : Form
    {
        frm_MainForm MainForm;
        string MyName;

        public frm_MutiChatForm(frm_MainForm mainform, string myName, List<ListViewItem> users)
        {
            InitializeComponent();
            MainForm = mainform;
            MyName = myName;

            for (int i = 0; i < users.Count; i++)
            {
                // New items are built instead of reusing the originals, because a ListViewItem can
                // belong to only one ListView at a time.
                ListViewItem _Item = new ListViewItem(users[i].Text);
                _Item.Tag = users[i].Tag;
                lv_User.Items.Add(_Item);
            }
        }

        private void frm_MutiChatForm_Load(object sender, EventArgs e)
        {
            lbl_MyName.Text = MyName;
        }

        private void bt_MessageSend_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lv_User.CheckedItems.Count; i++)
            {
                MainForm.SetDataToChatForm("2" + Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString() + "*" + txt_Send.Text, lv_User.CheckedItems[i].Tag.ToString());
            }
            txt_Send.Clear();
            txt_Send.Focus();
        }

        private void SendStateChanged(object sender, EventArgs e)
        {
            // Send is enabled only when there is text and at least one recipient is checked.
            bt_MessageSend.Enabled = txt_Send.Text != "" && lv_User.CheckedItems.Count > 0;
        }
    }
}
