/*
 * Receiving side of a peer-to-peer file transfer. The form shows the offer, lets the user pick a
 * folder and, on acceptance, replies through the main form with a type-5 message. That message
 * carries the transfer id, this machine's first IP and the user's display name. Incoming chunks
 * are added to an in-memory buffer, and progress is posted to the UI thread. The end notice writes
 * the whole buffer to the chosen folder, and closing the form unregisters it from the main form by
 * its Tag id.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using CommonVariables;
using Entities;

namespace GalviVik
{
    public partial class frm_FileReceiveForm : Form
    {
        frm_MainForm MainForm;
        string SenderIP, Sender, SavePath;
        int FileLength;
        MemoryStream ReceiveData = new MemoryStream();

        public frm_FileReceiveForm(frm_MainForm mainform, string senderIP, string fileLength, string sender)
        {
            InitializeComponent();
            MainForm = mainform;
            SenderIP = senderIP;
            Sender = sender;
            // The length arrives as text from the offer message, so a non-numeric value makes
            // Convert.ToInt32 throw before the form opens.
            FileLength = Convert.ToInt32(fileLength);
            pb_Receive.Maximum = FileLength;
            lbl_Info.Text = Sender + " gửi cho bạn một file " + FileLength + " byte. Chọn nơi lưu rồi bấm Nhận file.";
            txt_SavePath.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        }

        private void bt_Browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = txt_SavePath.Text;
            if (dialog.ShowDialog(this) == DialogResult.OK)
                txt_SavePath.Text = dialog.SelectedPath;
        }

        private void bt_Accept_Click(object sender, EventArgs e)
        {
            #region sdata = "5" + id + myIp + "*" + myName;
            SavePath = txt_SavePath.Text;
            UserEntity user = EnvironmentVars.getEnvironmentVars().getUser();
            MainForm.SetDataToChatForm("5" + this.Tag.ToString() + Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString() + "*" + user.Employee.FullName + " (" + user.UserName + ")", SenderIP);

            // The controls stay disabled after accepting, so the save folder cannot change while
            // data is arriving.
            txt_SavePath.Enabled = bt_Browse.Enabled = bt_Accept.Enabled = false;
            lbl_Info.Text = "Đang nhận file từ " + Sender + "...";
            #endregion
        }

        public void ReceiveDataProcess(byte[] data)
        {
            ReceiveData.Write(data, 0, data.Length);
            // The length is captured on the calling thread, so the UI update shows the count as of
            // this chunk.
            int received = (int)ReceiveData.Length;
            this.BeginInvoke(new NonParam(delegate
            {
                // The value is clamped because data beyond the announced length would exceed the
                // progress bar's Maximum, and setting Value above Maximum throws.
                pb_Receive.Value = Math.Min(received, FileLength);
                lbl_Info.Text = "Đã nhận " + received + "/" + FileLength + " byte từ " + Sender + ".";
            }));
        }

        public void ReceiveEndData(string fileName)
        {
            // Path.GetFileName drops any directory part from the sender's name, so the file is
            // written directly into SavePath.
            File.WriteAllBytes(Path.Combine(SavePath, Path.GetFileName(fileName)), ReceiveData.ToArray());
            this.BeginInvoke(new NonParam(delegate { lbl_Info.Text = "Đã lưu file " + fileName + " vào " + SavePath + "."; }));
        }

        private void frm_FileReceiveForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MainForm.RemoveFileReceive(this.Tag.ToString());
        }
    }
}
