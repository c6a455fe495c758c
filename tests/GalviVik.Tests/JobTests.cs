/*
 * Drives the running mainframe end to end through the shared fixture: each test injects UDP
 * packets, clicks buttons found by private field name, and polls on the UI thread until the
 * expected window, contact or text appears. Packets start with a digit code followed by addresses
 * and a "*"-separated name or message. The tests show that "9" lists a contact, "2" delivers a
 * chat line, and "1" with the own name from another address logs the user out. The logout test
 * logs the user back in at its end, since every test shares one mainframe.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonVariables;
using Xunit;

namespace GalviVik.Tests
{
    [Collection("Mainframe")]
    public class JobTests
    {
        /// <summary>
        /// Shared across the collection, so contacts and windows left by one test are still there
        /// in the next.
        /// </summary>
        MainframeFixture lan;

        public JobTests(MainframeFixture fixture)
        {
            lan = fixture;
        }

        /// <summary>
        /// Reads the whole text of the chat window's conversation editor, where lines appear as
        /// "name: text".
        /// </summary>
        string Conversation(frm_ChatForm chat)
        {
            return MainframeFixture.Get<Design.Editor>(chat, "txt_message").BodyText;
        }

        /// <summary>
        /// Counts non-overlapping literal matches; escaping stops characters such as "(" in names
        /// from being read as regex syntax, so "a (x): b" found twice gives 2.
        /// </summary>
        int Count(string text, string part)
        {
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }

        [Fact]
        public void PresenceListsAColleagueUnderHisGroup()
        {
            // host3 resolves to a sender address that the contact list is expected to ignore.
            string strangerIP = System.Net.Dns.GetHostEntry("host3").AddressList[0].ToString();
            lan.Send("9" + lan.ServerId + strangerIP + "*Người Lạ (nobody)");
            lan.Send("9" + lan.ServerId + lan.ColleagueIP + "*Nguyễn Văn Hùng (hung)");

            ListViewItem item = lan.WaitFor(() => lan.Contact(lan.ColleagueIP));
            Assert.Equal("Nguyễn Văn Hùng (hung)", item.Text);
            Assert.Equal("Khoa Nội", lan.OnUi(() => item.Group.Header));
            // Checked once, without polling, because WaitFor only returns on a non-null value and
            // would time out on an expected absence.
            Assert.Null(lan.OnUi(() => lan.Contact(strangerIP)));
        }

        [Fact]
        public void ChatMessagesComeInAndGoOut()
        {
            lan.Send("9" + lan.ServerId + lan.ColleagueIP + "*Nguyễn Văn Hùng (hung)");
            lan.WaitFor(() => lan.Contact(lan.ColleagueIP));
            lan.Send("2" + lan.ColleagueIP + "*Chào <b>Lan</b>");
            // The incoming line opens a chat window tagged with the sender's address, and the test
            // finds it by that tag.
            frm_ChatForm chat = lan.OpenForm<frm_ChatForm>(f => f.Tag.ToString() == lan.ColleagueIP);
            // Markup in the message is expected verbatim in the conversation text.
            lan.WaitFor(() => Conversation(chat).Contains("Nguyễn Văn Hùng (hung): Chào <b>Lan</b>"));

            // A message that comes in while the user sends one is shown as it came.
            lan.OnUi(() =>
            {
                lan.Send("2" + lan.ColleagueIP + "*Kết quả đã có");
                // This runs inside Invoke, so the sleep blocks the UI thread. Whatever the packet
                // triggers on that thread waits until after the click below.
                System.Threading.Thread.Sleep(500);
                MainframeFixture.Get<TextBox>(chat, "txt_Send").Text = "Cảm ơn anh";
                MainframeFixture.Get<Button>(chat, "bt_MessageSend").PerformClick();
            });
            lan.WaitFor(() => Conversation(chat).Contains("Nguyễn Văn Hùng (hung): Kết quả đã có"));

            // A chat with the own address: what the window sends comes back as a "2" packet.
            lan.ContactMenu(lan.MyIP, 0);
            frm_ChatForm self = lan.OpenForm<frm_ChatForm>(f => f.Tag.ToString() == lan.MyIP);
            lan.OnUi(() =>
            {
                MainframeFixture.Get<TextBox>(self, "txt_Send").Text = "Xin chào";
                MainframeFixture.Get<Button>(self, "bt_MessageSend").PerformClick();
            });
            // Two copies are expected: one written when the message is sent and one when the
            // echoed packet arrives.
            lan.WaitFor(() => Count(Conversation(self), "Lê Thị Lan (lan): Xin chào") == 2);
        }

        [Fact]
        public void MessageToManyGoesToEachTickedColleague()
        {
            // The own contact must be listed before the many-recipient window can tick it.
            lan.WaitFor(() => lan.Contact(lan.MyIP));
            lan.OnUi(() => { lan.MainForm.Show(); MainframeFixture.Get<Button>(lan.MainForm, "bt_SendMutil").PerformClick(); });
            frm_MutiChatForm many = lan.OpenForm<frm_MutiChatForm>(f => true);
            Button send = MainframeFixture.Get<Button>(many, "bt_MessageSend");
            TextBox text = MainframeFixture.Get<TextBox>(many, "txt_Send");
            // Recipients are matched by the address stored in each item's Tag.
            lan.OnUi(() => MainframeFixture.Get<ListView>(many, "lv_User").Items.Cast<ListViewItem>().First(i => i.Tag.ToString() == lan.MyIP).Checked = true);
            // A ticked recipient with empty text still leaves sending disabled.
            Assert.False(lan.OnUi(() => send.Enabled));

            lan.OnUi(() => { text.Text = "Họp giao ban lúc 7 giờ"; send.PerformClick(); });
            // A chat window for the own address, possibly left open by an earlier test, receives
            // the message.
            frm_ChatForm self = lan.OpenForm<frm_ChatForm>(f => f.Tag.ToString() == lan.MyIP);
            lan.WaitFor(() => Conversation(self).Contains("Lê Thị Lan (lan): Họp giao ban lúc 7 giờ"));
            // After sending, the button is disabled again.
            Assert.False(lan.OnUi(() => send.Enabled));
            // Closed so the window does not stay open in the shared mainframe.
            lan.OnUi(() => many.Close());
        }

        [Fact]
        public void FileArrivesByteForByte()
        {
            // A fresh random folder keeps runs apart, and the received copy goes to its "in"
            // subfolder, apart from the source file of the same name.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "in"));
            byte[] content = new byte[150000];
            // Seed 1 makes the 150000 bytes the same on every run.
            new System.Random(1).NextBytes(content);
            File.WriteAllBytes(Path.Combine(folder, "xet-nghiem.bin"), content);

            // Menu item 1 opens the file send window for the own address, so the same process both
            // sends and receives.
            lan.ContactMenu(lan.MyIP, 1);
            frm_FileSend send = lan.OpenForm<frm_FileSend>(f => true);
            lan.OnUi(() =>
            {
                MainframeFixture.Get<TextBox>(send, "txt_FilePath").Text = Path.Combine(folder, "xet-nghiem.bin");
                MainframeFixture.Get<Button>(send, "bt_Send").PerformClick();
            });
            // The receive window carries the same Tag as the send window, which pairs the two.
            frm_FileReceiveForm receive = lan.OpenForm<frm_FileReceiveForm>(f => f.Tag.ToString() == send.Tag.ToString());
            lan.OnUi(() =>
            {
                MainframeFixture.Get<TextBox>(receive, "txt_SavePath").Text = Path.Combine(folder, "in");
                MainframeFixture.Get<Button>(receive, "bt_Accept").PerformClick();
            });
            lan.WaitFor(() => File.Exists(Path.Combine(folder, "in", "xet-nghiem.bin")));
            // The byte-for-byte compare checks the whole transfer, not just that the file exists.
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(folder, "in", "xet-nghiem.bin")));
        }

        [Fact]
        public void SameAccountOnAnotherMachineLogsOut()
        {
            lan.Send("9" + lan.ServerId + lan.ColleagueIP + "*Nguyễn Văn Hùng (hung)");
            // Chat windows with the colleague and the own address are opened so the logout can be
            // seen to close them.
            lan.ContactMenu(lan.ColleagueIP, 0);
            lan.ContactMenu(lan.MyIP, 0);
            lan.OpenForm<frm_ChatForm>(f => f.Tag.ToString() == lan.MyIP);

            // The own name arriving from the colleague's address should raise a modal message box.
            lan.Send("1" + lan.ServerId + lan.ColleagueIP + "*Lê Thị Lan (lan)");
            Form message = lan.OpenForm<Form>(f => f.Modal);
            lan.OnUi(() => message.Close());
            // Once the message is closed, the current user is expected to become null.
            lan.WaitFor(() => lan.Mainframe.getUser() == null);
            // Every chat window that is not disposed counts as still open and fails the test.
            Assert.Empty(lan.OnUi(() => Application.OpenForms.OfType<frm_ChatForm>().Where(f => !f.IsDisposed).ToList()));

            // Logs the fixture's user back in so later tests in the shared mainframe find a
            // current user.
            lan.OnUi(() => EnvironmentVars.getEnvironmentVars().setUser(lan.User));
        }
    }
}
