using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Communication.Mainframe;
using GalviVik.CustomUIControls;
using ConfigSupport;
using CommonVariables;
using Entities;
using Entities.SystemInfoEntities;
using ISevicesLib;
using ISevicesLib.Factories;
using Worker;

namespace GalviVik
{
    /// <summary>
    /// The static handle holds the one instance created through Init; Stop and the login handler
    /// work through it.
    /// </summary>
    public class frm_MainForm : Form
    {
        private string SystemName;
        /// <summary>
        /// Local display name in the form "FullName (login)", sent in every announcement; it is set
        /// to "Null" on logout, a value receivers use to drop packets.
        /// </summary>
        private string UserName;
        private byte[] _UserImage;
        /// <summary>
        /// One UDP socket bound to port 1234 serves both multicast sending and all receiving; Stop
        /// closes it so the blocked receive thread wakes up.
        /// </summary>
        private Socket sock;
        private Thread receiver;
        private IPEndPoint multicastEndPoint;
        /// <summary>
        /// Open chat windows, each tagged with the peer IP string; every lookup takes the first
        /// window whose tag matches.
        /// </summary>
        private List<frm_ChatForm> listForm;
        private List<frm_Inform> listInform;
        /// <summary>
        /// Outgoing file windows are tagged with the id from IdFormat(fileId), and incoming ones
        /// with the 7-character id read from packet offset 1; file packets are routed by those
        /// tags.
        /// </summary>
        private List<frm_FileSend> listFileSend;
        private List<frm_FileReceiveForm> listFileReceive;
        /// <summary>
        /// While true, closing the window only hides it and a logout event is announced; CloseForm
        /// clears it for a real close.
        /// </summary>
        private bool closeState;
        /// <summary>
        /// Set by the receive thread on a "0" packet and consumed by ShowForm, which then shows a
        /// logout notice instead of opening a new chat window.
        /// </summary>
        private bool logout;
        private IApplicationControler controler;
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// IPs that answered the presence poll since the last timer tick; timer_Tick consumes one
        /// entry per listed user and removes users with no entry.
        /// </summary>
        private List<string> listIP;
        private TaskbarNotifier PopUpOnline;
        private TaskbarNotifier PopUpOffline;
        /// <summary>
        /// IPs of peers that announced a server id different from ours; while an IP is here, its
        /// text packets are skipped.
        /// </summary>
        private List<string> serverIp;

        private AutoResetEvent sys_reset = new AutoResetEvent(false);
        /// <summary>
        /// Text of the packet being handled. The receive thread writes it, and ShowForm, AddItem,
        /// AddItemNoPopup, RemoveItem, CheckItem and ShowFileReceiveForm read it inside Invoke
        /// calls, which block the receiver until they return.
        /// </summary>
        private string sdata = "";
        private EnvironmentVars environment = null;
        private frm_Inform popUp = null;
        private byte[] ReceiveData = null;
        /// <summary>
        /// Counter behind outgoing transfer ids; it is incremented before each new send window, so
        /// the first id is built from 1.
        /// </summary>
        private int fileId = 0;

        private static frm_MainForm handle = null;

        private delegate void NotParamAdItem();
        private delegate void NotParamRemoveItem();
        private delegate void NoParamShowForm();
        private delegate void LogoutDelegate();

        #region IDisposable Members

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

        #endregion

        public byte[] UserImage
        {
            get
            {
                return _UserImage;
            }
            set
            {
                _UserImage = value;
            }
        }

        public bool CloseState
        {
            get
            {
                return closeState;
            }
            set
            {
                closeState = value;
            }
        }

        /// <summary>
        /// Sets handle before LoadData runs, which is required because LoadData ends with
        /// handle.Show and handle.Hide.
        /// </summary>
        public static frm_MainForm Init(IApplicationControler _controler)
        {
            handle = new frm_MainForm();
            handle.controler = _controler;
            handle.LoadData();

            return handle;
        }

        /// <summary>
        /// Aborts the receive thread, stops polling and detaches from user-change events, then
        /// closes open chat windows; the single empty catch means an exception at any step silently
        /// skips the steps after it.
        /// </summary>
        private void _Stop()
        {
            #region _Stop()
            try
            {
                receiver.Abort();
                timer.Enabled = false;
                timer.Stop();
                environment.OnUserChanged -= new UserChangedHandler(environment_OnUserChanged);
                Thread.Sleep(1000);

                for (int i = 0; i < listForm.Count; i++)
                {
                    if (!listForm[i].IsDisposed)
                        listForm[i].Close();
                }
            }
            catch { }

            #endregion
        }

        /// <summary>
        /// Returns at once if Init was never called. The socket is closed first so a ReceiveFrom
        /// blocked in the receive thread returns before the thread is aborted.
        /// </summary>
        public static void Stop()
        {
            #region Stop()
            try
            {
                if (handle == null)
                {
                    return;
                }
                handle.sock.Close();
                try
                {
                    if (!handle.IsDisposed)
                    {
                        handle._Stop();
                        handle.Dispose();
                        handle.Close();
                    }
                }
                catch
                {

                }
            }
            catch
            {

            }
            #endregion
        }

        public frm_MainForm()
        {
            InitializeComponent();

            //Initialize multicastEndPoint
            try
            {
                // Falls back to a loopback endpoint only if parsing the group address throws.
                multicastEndPoint = new IPEndPoint(IPAddress.Parse("224.100.0.1"), 1234);
            }
            catch
            {
                multicastEndPoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 1234);
            }

            // Starts in hide-on-close mode with no pending logout notice.
            closeState = true;
            logout = false;
            SystemName = "Đa Khoa Số";

            environment = EnvironmentVars.getEnvironmentVars();
            // The form learns about logins and logouts only through this subscription, which _Stop
            // removes.
            environment.OnUserChanged += new UserChangedHandler(environment_OnUserChanged);
        }

        /// <summary>
        /// Sizes the list column, creates the bookkeeping lists and both popups, opens the socket,
        /// starts the receiver thread and the poll timer, then creates the window handle.
        /// </summary>
        private void LoadData()
        {
            #region LoadData()
            lv_User.Columns[0].Width = 207;
            this.Text = SystemName;
            lbl_MyName.Text = UserName;

            // The lists are created before the receive thread starts, because that thread reads
            // them from its first packet onward.
            if (listForm == null)
                listForm = new List<frm_ChatForm>();
            if (listInform == null)
                listInform = new List<frm_Inform>();
            if (listFileSend == null)
                listFileSend = new List<frm_FileSend>();
            if (listFileReceive == null)
                listFileReceive = new List<frm_FileReceiveForm>();
            if (serverIp == null)
                serverIp = new List<string>();
            if (listIP == null)
                listIP = new List<string>();

            PopUpOnline = new TaskbarNotifier();
            // Magenta is passed as the transparent colour for the popup skins.
            PopUpOnline.SetBackgroundBitmap(global::GalviVik.Properties.Resources.skinonline, Color.FromArgb(255, 0, 255));
            PopUpOnline.SetCloseBitmap(global::GalviVik.Properties.Resources.close3, Color.FromArgb(255, 0, 255), new Point(199, 4));
            PopUpOnline.TitleRectangle = new Rectangle(0, 0, 0, 0);
            PopUpOnline.ContentRectangle = new Rectangle(25, 16, 190, 40);
            PopUpOnline.ContentClick += new EventHandler(PopUpOnline_ContentClick);

            PopUpOffline = new TaskbarNotifier();
            PopUpOffline.SetBackgroundBitmap(global::GalviVik.Properties.Resources.skinoffline, Color.FromArgb(255, 0, 255));
            PopUpOffline.SetCloseBitmap(global::GalviVik.Properties.Resources.close3, Color.FromArgb(255, 0, 255), new Point(199, 4));
            PopUpOffline.TitleRectangle = new Rectangle(0, 0, 0, 0);
            PopUpOffline.ContentRectangle = new Rectangle(25, 16, 190, 40);

            // Bound to every local interface on port 1234, the same port peers unicast to, so
            // multicast traffic and direct replies both arrive on this socket.
            sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Any, 1234);
            sock.Bind(localEndPoint);
            try
            {
                // Joins the chat group; if joining throws, it tries the loopback address instead.
                sock.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(IPAddress.Parse("224.100.0.1")));
            }
            catch
            {
                sock.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(IPAddress.Parse("127.0.0.1")));
            }

            receiver = new Thread(new ThreadStart(packetReceive));
            // A background thread does not keep the process alive after the last form closes.
            receiver.IsBackground = true;
            receiver.Start();

            ChatRefresh();
            // Showing then hiding creates the window handle; without a handle, the Invoke calls
            // made from the receive thread would fail before the form is first shown.
            handle.Show();
            handle.Hide();
            #endregion
        }

        /// <summary>
        /// Each call adds another Tick subscription, so calling this twice would make every tick
        /// run timer_Tick twice; LoadData calls it once.
        /// </summary>
        private void ChatRefresh()
        {
            if (timer == null)
                timer = new System.Windows.Forms.Timer();
            timer.Interval = 5000;
            timer.Enabled = true;
            timer.Start();
            timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// Reconciles the list against the poll replies collected since the last tick, then sends
        /// the next poll. Example: A and B are listed and only A answered, so listIP is [A]; A's
        /// entry is consumed and kept, and B is removed, with a logout notice sent to B's open chat
        /// window.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // With no users listed there is nothing to match, so any collected replies are
            // discarded.
            if (lv_User.Items.Count == 0)
            {
                listIP.Clear();
            }

            for (int i = 0; i < lv_User.Items.Count; i++)
            {
                bool isOffline = true;

                // A matched IP is removed, so each reply keeps its user for one tick only.
                for (int j = 0; j < listIP.Count; j++)
                {
                    if (listIP[j] == lv_User.Items[i].Tag.ToString())
                    {
                        listIP.Remove(listIP[j]);
                        isOffline = false;
                        break;
                    }
                }

                // No reply from this user since the last tick, so the user is treated as logged
                // out.
                if (isOffline)
                {
                    for (int j = 0; j < listForm.Count; j++)
                    {
                        if (listForm[j].Tag.ToString() == lv_User.Items[i].Tag.ToString())
                        {
                            // The "00*" prefix is the same logout-notice format that ShowForm
                            // builds.
                            listForm[j].SetDataToMainForm("00*" + lv_User.Items[i].Text + " đã đăng xuất ra khỏi hệ thống.");
                            break;
                        }
                    }
                    lv_User.Items[i].Remove();
                    // Steps back one index because Remove shifts the following items down.
                    i--;
                }
            }

            try
            {
                // Fills UserName from the controller if the login event has not set it yet.
                if (UserName == null && controler != null && controler.getUser() != null)
                {
                    UserName = controler.getUser().Employee.FullName + " (" + controler.getUser().UserName + ")";
                }
                // Multicasts the presence poll "8" + ourIp + "*" + name; each peer answers by
                // unicast with "9". The first DNS address of the host is used as our IP everywhere
                // in this class.
                Senddata("8" + Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString() + "*" + UserName);
            }
            catch { }
        }

        /// <summary>
        /// Handles two transitions. A login (no previous user, a new user) sets the name and
        /// picture and announces "1" to the group. A logout while closeState is true closes chat
        /// windows and announces "0".
        /// </summary>
        private void environment_OnUserChanged(UserEntity lastUser, UserEntity newUser)
        {
            if (lastUser == null && newUser != null)
            {
                if (handle == null)
                    handle = new frm_MainForm();

                UserName = newUser.Employee.FullName + " (" + newUser.UserName + ")";
                lbl_MyName.Text = UserName;
                UserImage = newUser.Employee.Picture;

                // Uses the employee photo at 40x50 if one is stored, otherwise the built-in logo
                // at 48x48.
                if (UserImage != null && UserImage.Length != 0)
                {
                    MemoryStream stream = new MemoryStream(UserImage);
                    Image image = new Bitmap(stream);
                    pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                    pictureBox1.Image = image;
                    pictureBox1.Size = new Size(40, 50);
                }
                else
                {
                    pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                    pictureBox1.Image = global::GalviVik.Properties.Resources.md_02_logo_on;
                    pictureBox1.Size = new Size(48, 48);
                }

                base.Show();

                try
                {
                    DBInfoEntity dbInfo = ConfigManager.getConfiguration().getConfig("DB_INFO") as DBInfoEntity;
                    if (dbInfo == null)
                        return;

                    string serverIP = Dns.GetHostByName(dbInfo.Server).AddressList[0].ToString();
                    // When the database host resolves to loopback, the host's own LAN address is
                    // used instead, so the id is derived from a LAN address.
                    if (serverIP == "127.0.0.1")
                        serverIP = Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString();

                    string serverId = CommonFunction.CommonFunction.IdStringCut(serverIP);
                    // The packet is "1" + serverId + ip + "*" + name; receivers cut characters 1
                    // to 3 as the server id, so IdStringCut must give exactly three characters for
                    // the rest of the packet to line up.
                    Senddata("1" + serverId + Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString() + "*" + UserName);
                }
                catch { }

                this.Hide();
            }

            // Skipped during a real close (closeState false), where FormClosing sends the "0"
            // itself.
            if (lastUser != null && newUser == null && closeState)
            {
                // Peers drop packets from a "Null" sender, except the "0" logout sent just below.
                UserName = "Null";

                // Iterates from the end so the remaining indices stay valid if a closing window
                // removes itself from listForm through RemoveListForm.
                for (int i = listForm.Count - 1; i >= 0; i--)
                {
                    if (!listForm[i].IsDisposed)
                        listForm[i].Close();
                }

                Senddata("0" + Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString() + "*" + UserName);
            }
        }

        /// <summary>
        /// Sends one UTF-8 datagram straight to ip:1234, the port every instance listens on; a
        /// failure shows a message box instead of throwing.
        /// </summary>
        public void SetDataToChatForm(string data, string ip)
        {
            UdpClient udpc = new UdpClient();

            byte[] sendByte = Encoding.UTF8.GetBytes(data);

            try
            {
                IPEndPoint peerEndPoint = new IPEndPoint(IPAddress.Parse(ip), 1234);
                udpc.Send(sendByte, sendByte.Length, peerEndPoint);
            }
            catch
            {
                MessageBox.Show("Không thể gửi tin được. Bạn xem lại kết nối của máy bạn với mạng lan.", "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens a new chat window for the listed user with this IP without checking listForm for
        /// an existing one; does nothing if the IP is not listed.
        /// </summary>
        public void ChatFormActivate(string ip)
        {
            for (int i = 0; i < lv_User.Items.Count; i++)
            {
                if (lv_User.Items[i].Tag.ToString() == ip)
                {
                    frm_ChatForm _Form = new frm_ChatForm(this, lv_User.Items[i].Text, UserName);

                    _Form.Tag = lv_User.Items[i].Tag;
                    _Form.Text = lv_User.Items[i].Text;

                    listForm.Add(_Form);
                    _Form.Show();

                    // Keeps a maximized window maximized and sets any other state to Normal.
                    if (_Form.WindowState == FormWindowState.Maximized)
                        _Form.WindowState = FormWindowState.Maximized;
                    else
                        _Form.WindowState = FormWindowState.Normal;
                    return;
                }
            }
        }

        /// <summary>
        /// Brings an existing chat window for the selected user to the front, or opens one. With
        /// nothing selected, SelectedItems[0] throws and the empty catch makes the double-click do
        /// nothing.
        /// </summary>
        private void lv_User_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < listForm.Count; i++)
                {
                    if (listForm[i].Tag.ToString() == lv_User.SelectedItems[0].Tag.ToString())
                    {
                        if (listForm[i].WindowState == FormWindowState.Minimized)
                            listForm[i].WindowState = FormWindowState.Normal;
                        listForm[i].Activate();
                        return;
                    }
                }

                frm_ChatForm _Form = new frm_ChatForm(this, lv_User.SelectedItems[0].Text, UserName);

                _Form.Tag = lv_User.SelectedItems[0].Tag;
                _Form.Text = lv_User.SelectedItems[0].Text;

                listForm.Add(_Form);
                _Form.Show();
                _Form.WindowState = FormWindowState.Normal;
            }
            catch { }
        }

        /// <summary>
        /// Delivers the packet in sdata to the chat window of its sender's IP, creating the window
        /// if needed. The sender name is looked up in the list and stays empty if the IP is not
        /// listed.
        /// </summary>
        public void ShowForm()
        {
            string data = sdata.Substring(1, sdata.Length - 1);
            string ip = CommonFunction.CommonFunction.IPStringCut(data);
            bool isFormMissing = true;
            string name = "";

            for (int i = 0; i < lv_User.Items.Count; i++)
            {
                if (lv_User.Items[i].Tag.ToString() == ip)
                {
                    name = lv_User.Items[i].Text;
                    break;
                }
            }

            for (int i = 0; i < listForm.Count; i++)
            {
                if (listForm[i].Tag.ToString() == ip)
                {
                    // On a logout packet, the window gets a "00*... logged out" notice instead of
                    // the raw packet, and the flag is cleared.
                    if (logout)
                    {
                        sdata = "00*" + name + " đã đăng xuất ra khỏi hệ thống.";
                        logout = false;
                    }
                    listForm[i].Show();
                    listForm[i].Activate();
                    if (listForm[i].WindowState == FormWindowState.Minimized)
                        listForm[i].WindowState = FormWindowState.Normal;
                    listForm[i].SetDataToMainForm(sdata);
                    isFormMissing = false;
                    break;
                }
            }

            // A logout for a user with no open window only clears the flag, so no window is opened
            // just to show the notice.
            if (isFormMissing)
            {
                if (!logout)
                {
                    frm_ChatForm _Form = new frm_ChatForm(this, name, UserName);

                    _Form.Tag = ip;
                    _Form.Text = name;
                    listForm.Add(_Form);
                    _Form.Show();
                    _Form.WindowState = FormWindowState.Normal;
                    _Form.SetDataToMainForm(sdata);
                }
                else
                    logout = false;
            }
        }

        /// <summary>
        /// Receive loop for the socket. Each datagram's first byte is the command; text commands
        /// pass a "Null" filter and a foreign-server filter, then each is dispatched to its
        /// handler. All exceptions are swallowed so the loop keeps running.
        /// </summary>
        private void packetReceive()
        {
            // ReceiveFrom needs an initial endpoint of the right family and overwrites it with the
            // sender's endpoint on each call.
            EndPoint remote = multicastEndPoint;
            byte[] buffer = new byte[60008];

            while (true)
            {
                try
                {
                    int length = sock.ReceiveFrom(buffer, ref remote);
                    string command = Encoding.UTF8.GetString(buffer, 0, 1);

                    // These commands carry text; "6" carries binary file data and is handled
                    // separately.
                    if (command == "0" || command == "1" || command == "2" || command == "3" || command == "4" ||
                        command == "5" || command == "7" || command == "8" || command == "9")
                    {
                        string received;

                        if (command == "1" || command == "9")
                        {
                            received = Encoding.UTF8.GetString(buffer, 0, length);
                            sdata = received.Substring(4, received.Length - 4);
                            // Announcements from a logged-out sender are ignored.
                            if (CommonFunction.CommonFunction.HotNameStringCut(sdata) == "Null")
                                continue;

                            sdata = received.Substring(0, 1) + sdata;
                            string senderServerId = received.Substring(1, 3);

                            DBInfoEntity dbInfo = ConfigManager.getConfiguration().getConfig("DB_INFO") as DBInfoEntity;
                            if (dbInfo == null)
                                continue;

                            string serverIP = Dns.GetHostByName(dbInfo.Server).AddressList[0].ToString();
                            if (serverIP == "127.0.0.1")
                                serverIP = Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString();
                            serverIP = CommonFunction.CommonFunction.IdStringCut(serverIP);

                            // A sender on another server is added to serverIp; a sender on our
                            // server has its first matching entry removed, so it is heard again.
                            if (senderServerId != serverIP)
                            {
                                serverIp.Add(CommonFunction.CommonFunction.IPStringCut(sdata.Substring(1, sdata.Length - 1)));
                            }
                            else
                            {
                                for (int i = 0; i < serverIp.Count; i++)
                                {
                                    if (serverIp[i] == CommonFunction.CommonFunction.IPStringCut(sdata.Substring(1, sdata.Length - 1)))
                                    {
                                        serverIp.Remove(serverIp[i]);
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            received = Encoding.UTF8.GetString(buffer, 0, length);
                            sdata = received;
                            // Drops packets from a "Null" sender, except "0", which a peer sends
                            // after renaming itself "Null" at logout.
                            if (CommonFunction.CommonFunction.HotNameStringCut(sdata) == "Null" && sdata.Substring(0, 1) != "0")
                                continue;
                        }

                        // Skips any text packet whose sender IP is in serverIp.
                        bool isOtherServer = false;
                        for (int i = 0; i < serverIp.Count; i++)
                        {
                            if (serverIp[i] == CommonFunction.CommonFunction.IPStringCut(sdata.Substring(1, sdata.Length - 1)))
                            {
                                isOtherServer = true;
                                break;
                            }
                        }
                        if (isOtherServer)
                            continue;
                    }
                    else
                    {
                        if (command == "6")
                        {
                            #region sdata = "6" + id + bytes;

                            // Layout is "6", a 7-byte id, then raw bytes; only the id is decoded
                            // as text. Math.Max keeps the array size at zero for packets shorter
                            // than 8 bytes. Example: length 1008 copies 1000 bytes, from offset 8
                            // to 1007.
                            string id = Encoding.UTF8.GetString(buffer, 1, 7);

                            byte[] contentFileByte = new byte[Math.Max(0, length - 8)];
                            for (int i = 8, j = 0; i < length; i++, j++)
                            {
                                contentFileByte[j] = buffer[i];
                            }

                            for (int i = 0; i < listFileReceive.Count; i++)
                            {
                                if (listFileReceive[i].Tag.ToString() == id)
                                {
                                    listFileReceive[i].ReceiveDataProcess(contentFileByte);
                                    break;
                                }
                            }

                            #endregion
                        }
                        // Command "6" and every unknown command end here without the text handling
                        // below.
                        continue;
                    }

                    if (command == "7")
                    {
                        #region sdata = "7" + id + name;

                        // "7" marks the end of a transfer: characters 1 to 7 are the id and the
                        // rest carries the file name.
                        string id = sdata.Substring(1, 7);
                        string fileName = sdata.Substring(8, sdata.Length - 8);

                        for (int i = 0; i < listFileReceive.Count; i++)
                        {
                            if (listFileReceive[i].Tag.ToString() == id)
                            {
                                listFileReceive[i].ReceiveEndData(CommonFunction.CommonFunction.HotNameStringCut(fileName));
                                break;
                            }
                        }

                        #endregion
                    }

                    if (command == "4")
                    {
                        #region sdata = "4" + id + "*" + fileLength + "*" + senderIP + "*" + HotenSender;

                        // Blocks until the UI thread has built the receive window from sdata.
                        this.Invoke(new NoParamShowForm(ShowFileReceiveForm));

                        #endregion
                    }

                    if (command == "5")
                    {
                        #region sdata = "5" + id + "*" + sender;

                        // "5" is the peer's answer to our file offer, routed to the send window
                        // whose tag equals the 7-character id.
                        string id = sdata.Substring(1, 7);
                        string sender = sdata.Substring(8, sdata.Length - 8);
                        string senderName = CommonFunction.CommonFunction.HotNameStringCut(sender);
                        string senderIP = CommonFunction.CommonFunction.IPStringCut(sender);

                        for (int i = 0; i < listFileSend.Count; i++)
                        {
                            if (listFileSend[i].Tag.ToString() == id)
                            {
                                listFileSend[i].ProcessReply(senderIP, senderName);
                                break;
                            }
                        }

                        #endregion
                    }

                    // Answers a presence poll by unicast to the poller's IP.
                    if (sdata.Substring(0, 1) == "8")
                    {
                        #region sdata = "8" + myIp + "*" + myName;

                        string requester = sdata.Substring(1, sdata.Length - 1);

                        DBInfoEntity dbInfo = ConfigManager.getConfiguration().getConfig("DB_INFO") as DBInfoEntity;
                        if (dbInfo == null)
                            return;

                        string serverIP = Dns.GetHostByName(dbInfo.Server).AddressList[0].ToString();
                        if (serverIP == "127.0.0.1")
                            serverIP = Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString();
                        string serverId = CommonFunction.CommonFunction.IdStringCut(serverIP);

                        // Two "9" replies are sent, the first with our 3-character server id and
                        // the second without it; the "9" branch cuts characters 1 to 3 as a server
                        // id.
                        SetDataToChatForm("9" + serverId + Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString() + "*" + UserName, CommonFunction.CommonFunction.IPStringCut(requester));
                        SetDataToChatForm("9" + Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString() + "*" + UserName, CommonFunction.CommonFunction.IPStringCut(requester));

                        #endregion
                    }

                    if (sdata.Substring(0, 1) == "9")
                    {
                        #region sdata = "9" + myIp + "*" + myName;

                        // After the earlier prefix cut, sdata holds "9" + ip + "*" + name.
                        string user = sdata.Substring(1, sdata.Length - 1);
                        bool isIpNew = true;

                        for (int i = 0; i < listIP.Count; i++)
                        {
                            if (listIP[i] == CommonFunction.CommonFunction.IPStringCut(user))
                            {
                                isIpNew = false;
                                break;
                            }
                        }

                        // Only the first reply from an IP is recorded per tick. AddItem adds the
                        // user to the list only if the IP is not listed yet.
                        if (isIpNew)
                        {
                            listIP.Add(CommonFunction.CommonFunction.IPStringCut(user));
                            lv_User.Invoke(new NotParamAdItem(AddItem));
                        }

                        #endregion
                    }

                    if (sdata.Substring(0, 1) == "2") //Ham xu ly tin nhan
                    {
                        #region Txt Messager Processing

                        // Command "2" is a chat message, delivered through ShowForm.
                        this.Invoke(new NoParamShowForm(ShowForm));

                        #endregion
                    }
                    else if (sdata.Substring(0, 1) == "1")
                    {
                        #region sdata = "1" + id + "*" + myName

                        // The same login name announced from another IP means this account signed
                        // in elsewhere, so the local session is logged out through the notifier;
                        // any other announcement adds the sender.
                        if (CommonFunction.CommonFunction.UserNameStringCut(UserName) == CommonFunction.CommonFunction.UserNameStringCut(sdata.Substring(1, sdata.Length - 1)) &&
                            Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString() != CommonFunction.CommonFunction.IPStringCut(sdata.Substring(1, sdata.Length - 1)))
                        {
                            MessageNotifier.CreateMessage(EnvironmentVars.getHandleMainframe(), new LogoutDelegate(Logout), null);
                        }
                        else
                        {
                            lv_User.Invoke(new NotParamAdItem(AddItem));
                        }

                        #endregion
                    }
                    else if (sdata.Substring(0, 1) == "3")
                    {
                        #region sdata = "3" + myIp + "*" + myName

                        // "3" is a peer's direct answer to our login announcement, so the sender
                        // is listed without the online popup.
                        lv_User.Invoke(new NotParamAdItem(AddItemNoPopup));

                        #endregion
                    }
                    else if (sdata.Substring(0, 1) == "0")
                    {
                        #region sdata = "0" + myIp + "*" + myName

                        // Sets the flag, then ShowForm and RemoveItem run one after the other on
                        // the UI thread; RemoveItem reads sdata as ShowForm leaves it.
                        logout = true;
                        this.Invoke(new NoParamShowForm(ShowForm));
                        lv_User.Invoke(new NotParamRemoveItem(RemoveItem));

                        #endregion
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Parses sdata ("4" + id + "*" + length + "*" + ip + "*" + name) and opens a receive
        /// window tagged with the id, so later "6" and "7" packets can find it.
        /// </summary>
        private void ShowFileReceiveForm()
        {
            #region sdata = "4" + id + "*" + fileLength + "*" + senderIP + "*" + HotenSender;

            string id = sdata.Substring(1, 7);
            string fileLength = CommonFunction.CommonFunction.CutFileLength(sdata);
            string senderInfo = CommonFunction.CommonFunction.CutSdata(sdata);
            string sender = CommonFunction.CommonFunction.HotNameStringCut(senderInfo);
            string senderIP = CommonFunction.CommonFunction.IPStringCut(senderInfo);
            frm_FileReceiveForm _Form = new frm_FileReceiveForm(this, senderIP, fileLength, sender);

            _Form.Tag = id;
            _Form.Text = "File được gửi từ " + sender;
            listFileReceive.Add(_Form);

            _Form.Show();

            #endregion
        }

        /// <summary>
        /// Removes the first receive window with this id; an unknown id is ignored.
        /// </summary>
        public void RemoveFileReceive(string id)
        {
            for (int i = 0; i < listFileReceive.Count; i++)
            {
                if (listFileReceive[i].Tag.ToString() == id)
                {
                    listFileReceive.Remove(listFileReceive[i]);
                    return;
                }
            }
        }

        /// <summary>
        /// Called through the notifier when the same account is seen on another machine.
        /// </summary>
        public void Logout()
        {
            controler.HardLogOut();
        }

        #region ==========Left_Form==========

        /// <summary>
        /// Removes the first chat window tagged with this IP; chat windows use this to leave
        /// listForm.
        /// </summary>
        public void RemoveListForm(string tag)
        {
            for (int i = 0; i < listForm.Count; i++)
            {
                if (listForm[i].Tag.ToString() == tag)
                {
                    listForm.Remove(listForm[i]);
                    return;
                }
            }
        }

        /// <summary>
        /// Removes the listed user whose IP matches the sender in sdata and shows the offline
        /// popup; nothing happens if the IP does not match any listed user.
        /// </summary>
        public void RemoveItem()
        {
            string ip = sdata.Substring(1, sdata.Length - 1);

            for (int i = 0; i < lv_User.Items.Count; i++)
            {
                string aip = lv_User.Items[i].Tag.ToString();

                if (aip == GalviVik.CommonFunction.CommonFunction.IPStringCut(ip))
                {
                    ShowPopUpForm(false, lv_User.Items[i].Text + " đăng xuất");
                    lv_User.Items[i].Remove();
                    break;
                }
            }
        }

        /// <summary>
        /// Adds the sender in sdata to the list without a popup. The user record comes from the
        /// permission service by login name; if that returns no rows, [0] throws and the catch
        /// leaves the list unchanged.
        /// </summary>
        public void AddItemNoPopup()
        {
            bool isExist = true;
            string ip = sdata.Substring(1, sdata.Length - 1);
            string aip = GalviVik.CommonFunction.CommonFunction.IPStringCut(ip);

            for (int i = 0; i < lv_User.Items.Count; i++)
            {
                if (lv_User.Items[i].Tag.ToString() == aip)
                {
                    isExist = false;
                    break;
                }
            }

            if (isExist)
            {
                try
                {
                    UserEntity user = new UserEntity();
                    ListViewItem _Item = new ListViewItem(GalviVik.CommonFunction.CommonFunction.HotNameStringCut(ip));
                    _Item.Tag = aip;

                    AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                    IPermissionServices services = serviceFactory.CreatePermissionServices();

                    string userName = GalviVik.CommonFunction.CommonFunction.UserNameStringCut(ip);
                    user = services.SelectUserByUserName(userName)[0];
                    if (user.Employee.Picture != null && user.Employee.Picture.Length > 0)
                    {
                        MemoryStream stream = new MemoryStream(user.Employee.Picture);
                        Image image = new Bitmap(stream);
                        // The photo is stored in the image list under the login name, and the item
                        // uses its index.
                        imageList1.Images.Add(userName, image);
                        _Item.ImageIndex = imageList1.Images.IndexOfKey(userName);
                    }
                    else
                    {
                        // Index 1 is the default logo in the image list.
                        _Item.ImageIndex = 1;
                    }

                    // Groups are keyed by the user's group Id and show its GroupName; a group is
                    // created the first time one of its members appears.
                    ListViewGroup group = null;

                    for (int i = 0; i < lv_User.Groups.Count; i++)
                    {
                        if (lv_User.Groups[i].Name == user.Group.Id.ToString())
                        {
                            group = lv_User.Groups[i];
                            break;
                        }
                    }

                    if (group == null)
                    {
                        group = new ListViewGroup(user.Group.GroupName);
                        group.Name = user.Group.Id.ToString();
                        lv_User.Groups.Add(group);
                    }
                    _Item.Group = group;

                    lv_User.Items.Add(_Item);
                }
                catch { }
            }
        }

        /// <summary>
        /// Like AddItemNoPopup, but it also answers the newcomer with "3" through CheckItem and
        /// shows the clickable online popup for the new user.
        /// </summary>
        public void AddItem()
        {
            #region IsUserInList
            bool isExist = true;
            string ip = sdata.Substring(1, sdata.Length - 1);
            string aip = CommonFunction.CommonFunction.IPStringCut(ip);
            string name = "";

            for (int i = 0; i < lv_User.Items.Count; i++)
            {
                if (lv_User.Items[i].Tag.ToString() == aip)
                {
                    isExist = false;
                    break;
                }
            }

            #endregion

            if (isExist)
            {
                try
                {
                    // Runs before the lookup, so the "3" answer is sent even if the lookup then
                    // fails.
                    CheckItem();

                    AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                    IPermissionServices services = serviceFactory.CreatePermissionServices();

                    string userName = CommonFunction.CommonFunction.UserNameStringCut(ip);
                    UserEntity user = services.SelectUserByUserName(userName)[0];
                    ListViewItem _Item = new ListViewItem(CommonFunction.CommonFunction.HotNameStringCut(ip));

                    if (user.Employee.Picture != null && user.Employee.Picture.Length > 0)
                    {
                        MemoryStream stream = new MemoryStream(user.Employee.Picture);
                        Image image = new Bitmap(stream);
                        imageList1.Images.Add(userName, image);
                        _Item.ImageIndex = imageList1.Images.IndexOfKey(userName);
                    }
                    else
                    {
                        _Item.ImageIndex = 1;
                    }
                    _Item.Tag = aip;

                    ListViewGroup group = null;

                    for (int i = 0; i < lv_User.Groups.Count; i++)
                    {
                        if (lv_User.Groups[i].Name == user.Group.Id.ToString())
                        {
                            group = lv_User.Groups[i];
                            break;
                        }
                    }

                    if (group == null)
                    {
                        group = new ListViewGroup(user.Group.GroupName);
                        group.Name = user.Group.Id.ToString();
                        lv_User.Groups.Add(group);
                    }
                    _Item.Group = group;

                    lv_User.Items.Add(_Item);

                    // Finds the item just added by its IP, to take its display name for the popup.
                    for (int i = 0; i < lv_User.Items.Count; i++)
                    {
                        if (lv_User.Items[i].Tag.ToString() == aip)
                        {
                            name = lv_User.Items[i].Text;
                            break;
                        }
                    }

                    // The popup keeps only the latest user added; its click handler opens chat
                    // with that user.
                    PopUpOnline.Tag = aip;
                    PopUpOnline.Text = name;
                    ShowPopUpForm(true, name + " đăng nhập");
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens or restores the chat window for the user shown in the last online popup.
        /// </summary>
        private void PopUpOnline_ContentClick(object sender, EventArgs e)
        {
            #region Open_Chat_Form
            try
            {
                for (int i = 0; i < listForm.Count; i++)
                {
                    if (listForm[i].Tag.ToString() == PopUpOnline.Tag.ToString())
                    {
                        if (listForm[i].WindowState == FormWindowState.Minimized)
                            listForm[i].WindowState = FormWindowState.Normal;
                        listForm[i].Activate();
                        return;
                    }
                }

                frm_ChatForm _Form = new frm_ChatForm(this, PopUpOnline.Text, UserName);

                _Form.Tag = PopUpOnline.Tag;
                _Form.Text = PopUpOnline.Text;

                listForm.Add(_Form);
                _Form.Show();
                _Form.WindowState = FormWindowState.Normal;
            }
            catch { }
            #endregion
        }

        /// <summary>
        /// The online popup has a clickable body that opens chat; the offline popup's body is not
        /// clickable.
        /// </summary>
        private void ShowPopUpForm(bool contentState, string content)
        {
            #region ShowPopUpForm()
            if (contentState)
            {
                PopUpOnline.CloseClickable = true;
                PopUpOnline.TitleClickable = false;
                PopUpOnline.ContentClickable = contentState;
                PopUpOnline.EnableSelectionRectangle = contentState;
                PopUpOnline.KeepVisibleOnMousOver = true;
                PopUpOnline.ReShowOnMouseOver = true;

                PopUpOnline.Show("", content, 600, 8000, 600);
            }
            else
            {
                PopUpOffline.CloseClickable = true;
                PopUpOffline.TitleClickable = false;
                PopUpOffline.ContentClickable = contentState;
                PopUpOffline.EnableSelectionRectangle = contentState;
                PopUpOffline.KeepVisibleOnMousOver = true;
                PopUpOffline.ReShowOnMouseOver = true;

                PopUpOffline.Show("", content, 600, 8000, 600);
            }
            #endregion
        }

        /// <summary>
        /// Unicasts "3" + ourIp + "*" + name to the sender in sdata so it lists us; it skips
        /// packets whose sender IP is our own.
        /// </summary>
        private void CheckItem()
        {
            #region Check_Item
            string ip = sdata.Substring(1, sdata.Length - 1);

            if (Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString() != GalviVik.CommonFunction.CommonFunction.IPStringCut(ip))
            {
                try
                {
                    UdpClient udpc = new UdpClient();
                    IPEndPoint sip = new IPEndPoint(IPAddress.Parse(GalviVik.CommonFunction.CommonFunction.IPStringCut(ip)), 1234);
                    byte[] sendByte = System.Text.Encoding.UTF8.GetBytes("3" + Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString() + "*" + UserName);
                    udpc.Send(sendByte, sendByte.Length, sip);
                }
                catch { }
            }
            #endregion
        }

        #endregion

        #region ==========frm_MainForm==========
        /// <summary>
        /// Multicasts one UTF-8 datagram to the group; send errors are swallowed.
        /// </summary>
        private void Senddata(string data)
        {
            #region Senddata(string data)
            try
            {
                byte[] _SendByte = System.Text.Encoding.UTF8.GetBytes(data);
                sock.SendTo(_SendByte, SocketFlags.None, multicastEndPoint);
            }
            catch { }
            #endregion
        }

        private void frm_MainForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Xử lý nút close trên list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_Close_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Clears CloseState so FormClosing lets the window really close; a disposed form is left
        /// alone.
        /// </summary>
        public void CloseForm()
        {
            if (!this.IsDisposed)
            {
                CloseState = false;
                Close();
            }
        }

        /// <summary>
        /// Called when home list is closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm_MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In hide-on-close mode the close is cancelled and the window hidden, so the receiver
            // and the timer keep running.
            if (CloseState)
            {
                e.Cancel = true;
                this.Hide();
                return;
            }

            // On a real close, peers are told we left.
            Senddata("0" + Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString() + "*" + UserName);

        }

        /// <summary>
        /// Hands every listed user, not only the selected one, to the multi-recipient chat window.
        /// </summary>
        private void bt_SendMutil_Click(object sender, EventArgs e)
        {
            #region Send Mult Messages
            List<ListViewItem> usrs = new List<ListViewItem>();
            for (int i = 0; i < lv_User.Items.Count; i++)
            {
                usrs.Add(lv_User.Items[i]);
            }

            frm_MutiChatForm _Form = new frm_MutiChatForm(this, UserName, usrs);
            _Form.WindowState = FormWindowState.Normal;

            _Form.Show();
            #endregion
        }

        private void it_MessageSend_Click(object sender, EventArgs e)
        {
            lv_User_DoubleClick(sender, e);
        }

        private void it_FileSend_Click(object sender, EventArgs e)
        {
            FileSendFormActivate();
        }

        /// <summary>
        /// Opens a send window for the selected user; any error, including having nothing selected,
        /// is shown in a message box.
        /// </summary>
        private void FileSendFormActivate()
        {
            try
            {
                for (int i = 0; i < listFileSend.Count; i++)
                {
                    if (listFileSend[i].Tag.ToString() == lv_User.SelectedItems[0].Tag.ToString())
                    {
                        if (listFileSend[i].WindowState == FormWindowState.Minimized)
                            listFileSend[i].WindowState = FormWindowState.Normal;
                        listFileSend[i].Activate();
                        return;
                    }
                }

                fileId++;
                frm_FileSend _Form = new frm_FileSend(lv_User.SelectedItems[0].Tag.ToString(), lv_User.SelectedItems[0].Text, UserName);

                // Routing compares this tag with characters 1 to 7 of incoming packets, so it only
                // matches if IdFormat gives those exact seven characters.
                _Form.Tag = CommonFunction.CommonFunction.IdFormat(fileId);
                _Form.Text = "File gửi đến " + lv_User.SelectedItems[0].Text;

                listFileSend.Add(_Form);
                _Form.Show();
                _Form.WindowState = FormWindowState.Normal;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The context menu items start disabled and are enabled only while a user is selected.
        /// </summary>
        private void lv_User_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (lv_User.SelectedItems.Count > 0)
            {
                for (int i = 0; i < cms_FileSend.Items.Count; i++)
                {
                    cms_FileSend.Items[i].Enabled = true;
                }
            }
            else
            {
                for (int i = 0; i < cms_FileSend.Items.Count; i++)
                {
                    cms_FileSend.Items[i].Enabled = false;
                }
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_MainForm));
            lv_User = new System.Windows.Forms.ListView();
            Acount = new System.Windows.Forms.ColumnHeader();
            cms_FileSend = new System.Windows.Forms.ContextMenuStrip(this.components);
            it_MessageSend = new System.Windows.Forms.ToolStripMenuItem();
            it_FileSend = new System.Windows.Forms.ToolStripMenuItem();
            imageList1 = new System.Windows.Forms.ImageList(this.components);
            label1 = new System.Windows.Forms.Label();
            toolTip = new System.Windows.Forms.ToolTip(this.components);
            lbl_MyName = new System.Windows.Forms.Label();
            pictureBox3 = new System.Windows.Forms.PictureBox();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            bt_SendMutil = new System.Windows.Forms.Button();
            bt_Close = new System.Windows.Forms.Button();
            cms_FileSend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lv_User
            // 
            lv_User.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            lv_User.AutoArrange = false;
            lv_User.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.Acount});
            lv_User.ContextMenuStrip = cms_FileSend;
            lv_User.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lv_User.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            lv_User.FullRowSelect = true;
            lv_User.Location = new System.Drawing.Point(4, 80);
            lv_User.MultiSelect = false;
            lv_User.Name = "lv_User";
            lv_User.Size = new System.Drawing.Size(211, 435);
            lv_User.SmallImageList = this.imageList1;
            lv_User.TabIndex = 0;
            lv_User.UseCompatibleStateImageBehavior = false;
            lv_User.View = System.Windows.Forms.View.Details;
            lv_User.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lv_User_ItemSelectionChanged);
            lv_User.DoubleClick += new System.EventHandler(this.lv_User_DoubleClick);
            // 
            // Acount
            // 
            Acount.Text = "";
            Acount.Width = 207;
            // 
            // cms_FileSend
            // 
            cms_FileSend.BackColor = System.Drawing.Color.WhiteSmoke;
            cms_FileSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            cms_FileSend.Font = new System.Drawing.Font("Times New Roman", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cms_FileSend.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.it_MessageSend,
                this.it_FileSend});
            cms_FileSend.Name = "cms_FileSend";
            cms_FileSend.Size = new System.Drawing.Size(120, 48);
            // 
            // it_MessageSend
            // 
            it_MessageSend.Enabled = false;
            it_MessageSend.Name = "it_MessageSend";
            it_MessageSend.Size = new System.Drawing.Size(119, 22);
            it_MessageSend.Text = "Gửi &tin";
            it_MessageSend.Click += new System.EventHandler(this.it_MessageSend_Click);
            // 
            // it_FileSend
            // 
            it_FileSend.Enabled = false;
            it_FileSend.Name = "it_FileSend";
            it_FileSend.Size = new System.Drawing.Size(119, 22);
            it_FileSend.Text = "Gửi &file";
            it_FileSend.Click += new System.EventHandler(this.it_FileSend_Click);
            // 
            // imageList1
            // 
            imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "online.gif");
            imageList1.Images.SetKeyName(1, "md_02_02_logo_on.png");
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(32, 62);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(143, 19);
            label1.TabIndex = 1;
            label1.Text = "Danh sách tài khoản";
            // 
            // toolTip
            // 
            toolTip.ShowAlways = true;
            // 
            // lbl_MyName
            // 
            lbl_MyName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            lbl_MyName.Font = new System.Drawing.Font("Times New Roman", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_MyName.ForeColor = System.Drawing.Color.White;
            lbl_MyName.Location = new System.Drawing.Point(51, 14);
            lbl_MyName.Name = "lbl_MyName";
            lbl_MyName.Size = new System.Drawing.Size(151, 32);
            lbl_MyName.TabIndex = 5;
            lbl_MyName.Text = "Tên nhân viên";
            lbl_MyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox3
            // 
            pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            pictureBox3.Image = global::GalviVik.Properties.Resources.liveChat;
            pictureBox3.Location = new System.Drawing.Point(4, 517);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(173, 40);
            pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox3.TabIndex = 7;
            pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            pictureBox2.Image = global::GalviVik.Properties.Resources.abook;
            pictureBox2.Location = new System.Drawing.Point(4, 57);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(24, 24);
            pictureBox2.TabIndex = 6;
            pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = global::GalviVik.Properties.Resources.md_02_logo_on;
            pictureBox1.Location = new System.Drawing.Point(4, 5);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(48, 48);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 4;
            pictureBox1.TabStop = false;
            // 
            // bt_SendMutil
            // 
            bt_SendMutil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            bt_SendMutil.Image = global::GalviVik.Properties.Resources.Continue;
            bt_SendMutil.Location = new System.Drawing.Point(195, 60);
            bt_SendMutil.Name = "bt_SendMutil";
            bt_SendMutil.Size = new System.Drawing.Size(20, 20);
            bt_SendMutil.TabIndex = 2;
            toolTip.SetToolTip(bt_SendMutil, "Gửi tin cho nhiều người");
            bt_SendMutil.UseVisualStyleBackColor = true;
            bt_SendMutil.Click += new System.EventHandler(this.bt_SendMutil_Click);
            // 
            // bt_Close
            // 
            bt_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            bt_Close.Image = global::GalviVik.Properties.Resources.md_login_02_logo_on;
            bt_Close.Location = new System.Drawing.Point(176, 516);
            bt_Close.Name = "bt_Close";
            bt_Close.Size = new System.Drawing.Size(40, 40);
            bt_Close.TabIndex = 3;
            toolTip.SetToolTip(bt_Close, "Thoát");
            bt_Close.UseVisualStyleBackColor = true;
            bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // frm_MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(219, 553);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lbl_MyName);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.bt_SendMutil);
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lv_User);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(227, 340);
            this.Name = "frm_MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Danh sách tài khoản ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_MainForm_FormClosing);
            this.Load += new System.EventHandler(this.frm_MainForm_Load);
            cms_FileSend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Each item's Text is the display name and its Tag the peer IP string; every lookup in
        /// this class matches on that Tag.
        /// </summary>
        private System.Windows.Forms.ListView lv_User;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_SendMutil;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button bt_Close;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbl_MyName;
        private System.Windows.Forms.ContextMenuStrip cms_FileSend;
        private System.Windows.Forms.ToolStripMenuItem it_MessageSend;
        private System.Windows.Forms.ToolStripMenuItem it_FileSend;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ColumnHeader Acount;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox pictureBox3;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
