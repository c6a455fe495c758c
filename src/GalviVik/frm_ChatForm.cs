/*
 * A chat window for one conversation partner. Incoming lines come through SetDataToMainForm, which
 * strips the type character and the sender address, HTML-encodes the text and stores it in sdata,
 * then runs AddItem on the UI thread. Sending, by button or by Enter, builds "2" + local address +
 * "*" + text, hands it to the owning main form keyed by Tag, and echoes the line locally through
 * the same sdata/AddItem path. Tag must be set before sending or closing, because closing also
 * unregisters the window by Tag. On load, the form shows the user's own picture and looks up the
 * partner's picture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Design;
using GalviVik.CommonFunction;
using System.Net;
using Entities;
using ISevicesLib.Factories;
using ISevicesLib;

namespace GalviVik
{
    public partial class frm_ChatForm : Form
    {
        frm_MainForm MainForm;
        string UserName, MyName;
        bool FormLoad, pb_state;
        /// <summary>
        /// Holds the HTML fragment for the next AddItem call; each caller sets it immediately
        /// before calling AddItem.
        /// </summary>
        string sdata = "";
        /// <summary>
        /// Leaves MainForm null, and Load and the send handlers dereference it. Only the
        /// three-argument constructor sets it.
        /// </summary>
        public frm_ChatForm()
        {
            InitializeComponent();
            MyName = "Le Thi Lan";
        }

        public frm_ChatForm(frm_MainForm mainform, string userName, string myName)
        {
            InitializeComponent();
            MainForm = mainform;
            UserName = userName;
            MyName = myName;
            FormLoad = true;
            pb_state = true;

        }

        public void SetDataToMainForm(string data)
        {
            sdata = data.Substring(1, data.Length - 1);
            sdata = CommonFunction.CommonFunction.HotNameStringCut(sdata);
            // Encoding happens before wrapping, so markup characters in the name or text show as
            // literal text. The partner's name is red here, while the user's own name is blue in
            // the send handlers.
            sdata = "<STRONG><FONT face=Tahoma color=#ff0000>" + WebUtility.HtmlEncode(UserName) + ": </FONT></STRONG>" + WebUtility.HtmlEncode(sdata).Replace("\n", "</br>");
            // Invoke runs AddItem on the UI thread and blocks until it finishes, so this method
            // can be called from another thread.
            this.Invoke(new NonParam(AddItem));
        }


        public void AddItem()
        {
            // The first message replaces the whole document; later messages append to the existing
            // body HTML.
            if (txt_message.BodyText == "" || txt_message.BodyText == null)
                txt_message.DocumentText = sdata + "</br>";
            else
                txt_message.BodyHtml = txt_message.BodyHtml + sdata + "</br>";
        }

        private void frm_ChatForm_Load(object sender, EventArgs e)
        { 
            splitContainer1.GotFocus+=new EventHandler(splitContainer1_GotFocus);
            txt_message.GotFocus+=new EventHandler(txt_message_GotFocus);
            lbl_MyName.Text = MyName;
            lbl_UserName.Text = UserName;
            // Pictures at least 100×130 (the box size) are stretched; smaller ones are centered
            // without scaling.
            if (MainForm.UserImage != null && MainForm.UserImage.Length > 0)
            {

                System.IO.MemoryStream imgStreams = new System.IO.MemoryStream(MainForm.UserImage);
                System.Drawing.Image im = new Bitmap(imgStreams);

                if (im.Width >= 100 && im.Height >= 130)
                {
                    pb_S.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    pb_S.SizeMode = PictureBoxSizeMode.CenterImage;
                }
                pb_S.BorderStyle = BorderStyle.None;
                pb_S.Image = im;
            }

            // Finds the partner's login through UserNameStringCut and uses the first match. Any
            // failure (no match, service error or bad image data) is swallowed and leaves the
            // default bordered box.
            try
            {
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                IPermissionServices Service = serviceFactory.CreatePermissionServices();
                UserEntity Entity = Service.SelectUserByUserName(CommonFunction.CommonFunction.UserNameStringCut(UserName))[0];
                if (Entity.Employee.Picture != null && Entity.Employee.Picture.Length > 0)
                {

                    System.IO.MemoryStream imgStreams = new System.IO.MemoryStream(Entity.Employee.Picture);
                    System.Drawing.Image im = new Bitmap(imgStreams);

                    if (im.Width >= 100 && im.Height >= 130)
                    {
                        pb_R.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {
                        pb_R.SizeMode = PictureBoxSizeMode.CenterImage;
                    }
                    pb_R.Image = im;
                    pb_R.BorderStyle = BorderStyle.None;
                }
            }
            catch
            { 
            }

        }

        /// <summary>
        /// The history pane is read-only, so focus is sent back to the input box.
        /// </summary>
        private void txt_message_GotFocus(object sender, EventArgs e)
        {
            txt_Send.Focus();
        }

        private void splitContainer1_GotFocus(object sender, EventArgs e)
        {
            txt_Send.Focus();
        }
        private void bt_MessageSend_Click(object sender, EventArgs e)
        {
            MainForm.SetDataToChatForm("2" + Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString() + "*" + txt_Send.Text, this.Tag.ToString());
            sdata = "<STRONG><FONT face=Tahoma color=#0000ff>" + WebUtility.HtmlEncode(MyName) + ": </FONT></STRONG>" + WebUtility.HtmlEncode(txt_Send.Text).Replace("\n", "</br>");
            this.AddItem();
            txt_Send.Clear();
            txt_Send.Focus();
            // Scrolls the history down by the control height so the new line is visible.
            txt_message.Document.Body.ScrollTop += txt_message.Height;
        }

        private void txt_Send_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Enter is not handled here, so the multiline box inserts a newline.
            if ((e.KeyCode == Keys.Return) && (!e.Control))
            {
                MainForm.SetDataToChatForm("2" + Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString() + "*" + txt_Send.Text, this.Tag.ToString());                
                sdata = "<STRONG><FONT face=Tahoma color=#0000ff>" + WebUtility.HtmlEncode(MyName) + ": </FONT></STRONG>" + WebUtility.HtmlEncode(txt_Send.Text).Replace("\n", "</br>");
                this.AddItem();
                txt_Send.Clear();
                txt_Send.Focus();
                txt_message.Document.Body.ScrollTop += txt_message.Height;
            }
        }

        /// <summary>
        /// After KeyDown clears the box, the Enter keystroke still inserts its newline; clearing
        /// again on KeyUp removes it.
        /// </summary>
        private void txt_Send_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && (!e.Control))
                txt_Send.Clear();
        }

        private void frm_ChatForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MainForm.RemoveListForm(this.Tag.ToString());
        }

        /// <summary>
        /// Toggles the picture column. Moving the button and resizing the split area by 105 px
        /// covers the 100 px box plus its spacing.
        /// </summary>
        private void bt_Picturehide_Click(object sender, EventArgs e)
        {
            if (pb_state)
            {
                this.Controls.Remove(pb_R);
                this.Controls.Remove(pb_S);
                pb_state = false;
                Point p = new Point(bt_Picturehide.Location.X + 105, bt_Picturehide.Location.Y);
                bt_Picturehide.Location = p;
                splitContainer1.Width += 105;
            }
            else
            {
                this.Controls.Add(pb_R);
                this.Controls.Add(pb_S);
                pb_state = true;
                Point p = new Point(bt_Picturehide.Location.X - 105, bt_Picturehide.Location.Y);
                bt_Picturehide.Location = p;
                splitContainer1.Width -= 105;
            }
        }

        private void txt_Send_TextChanged(object sender, EventArgs e)
        {
            // The button is enabled only while there is text to send.
            if (txt_Send.Text == "") bt_MessageSend.Enabled = false;
            else bt_MessageSend.Enabled = true;
        }

    }
}
