/*
 * Sending side of a file transfer over UDP port 1234. Pressing Send reads the whole file into
 * memory and sends a type-4 offer with the file length, this machine's first IP and the sender's
 * name. When the peer accepts, ProcessReply streams the bytes on a background thread as type-6
 * datagrams of up to 60000 bytes. It then sends a type-7 message with this machine's IP and the
 * file name, and status text is posted back to the UI thread.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace GalviVik
{
    public partial class frm_FileSend : Form
    {
        string IP, UserName, MyName, FileName;
        byte[] FileBytes;

        public frm_FileSend(string ip, string userName, string myName)
        {
            InitializeComponent();
            IP = ip;
            UserName = userName;
            MyName = myName;
            lbl_Info.Text = "Chọn file để gửi đến " + UserName;
        }

        private void Send(byte[] data, string ip)
        {
            // A new socket is used for each datagram and closed right away; nothing is received on
            // it.
            UdpClient udpc = new UdpClient();
            udpc.Send(data, data.Length, new IPEndPoint(IPAddress.Parse(ip), 1234));
            udpc.Close();
        }

        private void bt_Browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
                txt_FilePath.Text = dialog.FileName;
        }

        private void txt_FilePath_TextChanged(object sender, EventArgs e)
        {
            // Only emptiness is checked; an unreadable path surfaces later as an exception caught
            // in bt_Send_Click.
            bt_Send.Enabled = txt_FilePath.Text != "";
        }

        private void bt_Send_Click(object sender, EventArgs e)
        {
            #region sdata = "4" + id + fileLength + "*" + myIp + "*" + myName;
            try
            {
                FileBytes = File.ReadAllBytes(txt_FilePath.Text);
                FileName = Path.GetFileName(txt_FilePath.Text);
                byte[] data = Encoding.UTF8.GetBytes(FileBytes.Length + "*" + Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString() + "*" + MyName);
                Send(CommonFunction.CommonFunction.MessageFormat(this.Tag.ToString(), "4", data.Length, data), IP);

                txt_FilePath.Enabled = bt_Browse.Enabled = bt_Send.Enabled = false;
                lbl_Info.Text = "Đang chờ " + UserName + " nhận file " + FileName + "...";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
        }

        public void ProcessReply(string senderIP, string senderName)
        {
            #region sdata = "6" + id + bytes; sdata = "7" + id + myIp + "*" + fileName;
            // The id is read once, so the worker thread uses a captured string instead of the
            // form's Tag.
            string id = this.Tag.ToString();
            this.BeginInvoke(new NonParam(delegate { lbl_Info.Text = senderName + " đã đồng ý nhận file. Đang gửi..."; }));

            Thread sender = new Thread(delegate ()
            {
                // A 130000-byte file goes out as chunks of 60000, 60000 and 10000 bytes, at
                // offsets 0, 60000 and 120000.
                for (int offset = 0; offset < FileBytes.Length; offset += 60000)
                {
                    int length = Math.Min(60000, FileBytes.Length - offset);
                    byte[] part = new byte[length];
                    Array.Copy(FileBytes, offset, part, 0, length);
                    Send(CommonFunction.CommonFunction.MessageFormat(id, "6", length, part), senderIP);
                    // The 20 ms pause spaces the datagrams out; UDP itself does no pacing or
                    // retransmission.
                    Thread.Sleep(20);
                }
                Send(Encoding.UTF8.GetBytes("7" + id + Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString() + "*" + FileName), senderIP);
                this.BeginInvoke(new NonParam(delegate { lbl_Info.Text = "Đã gửi file " + FileName + " đến " + senderName + "."; }));
            });
            // The thread runs in the background, so an unfinished send does not keep the process
            // alive at exit.
            sender.IsBackground = true;
            sender.Start();
            #endregion
        }
    }
}
