/*
 * Starts the mainframe form on its own STA thread with a message loop and blocks until the form is
 * shown. Tests then reach it through OnUi, which marshals calls onto that thread, and WaitFor,
 * which polls through OnUi. Send delivers UDP packets to the own address on port 1234, and Get
 * reads private fields by reflection. Parallel test runs are turned off for the assembly, and the
 * collection definition makes every "Mainframe" test class share one instance, closed once at the
 * end.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ConfigSupport;
using Entities;
using Entities.SystemInfoEntities;
using ISevicesLib.Factories;
using Mainframe;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalviVik.Tests
{
    // The mainframe stand-in, logged in as "lan", running on its own UI thread as the program does.
    public class MainframeFixture : IDisposable
    {
        public frm_Mainframe Mainframe;
        /// <summary>
        /// Index 0 throws if the account is missing.
        /// </summary>
        public UserEntity User = AbstractServiceFactory.getServiceFactory().CreatePermissionServices().SelectUserByUserName("lan")[0];
        public string MyIP = Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString();
        public string ColleagueIP = Dns.GetHostEntry("host2").AddressList[0].ToString();
        /// <summary>
        /// Derived from the database server's address via IdStringCut and put into presence packets
        /// by the tests.
        /// </summary>
        public string ServerId = CommonFunction.CommonFunction.IdStringCut(
            Dns.GetHostByName(((DBInfoEntity)ConfigManager.getConfiguration().getConfig("DB_INFO")).Server).AddressList[0].ToString());

        public MainframeFixture()
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread ui = new Thread(delegate ()
            {
                Application.EnableVisualStyles();
                Mainframe = new frm_Mainframe(User);
                Mainframe.Shown += delegate { shown.Set(); };
                // Blocks this thread in the message loop until the form closes.
                Application.Run(Mainframe);
            });
            // Windows Forms needs a single-threaded apartment, and the background flag lets the
            // process end while the loop still runs.
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            // Construction fails if the form is not shown within 30 seconds.
            Assert.True(shown.WaitOne(30000));
        }

        public frm_MainForm MainForm
        {
            get { return Mainframe.Chat; }
        }

        public T OnUi<T>(Func<T> func)
        {
            // Invoke blocks until the delegate has run on the UI thread and returns its result
            // boxed.
            return (T)Mainframe.Invoke(func);
        }

        public void OnUi(Action action)
        {
            Mainframe.Invoke(action);
        }

        // Polls on the UI thread until func gives a value other than null/false.
        public T WaitFor<T>(Func<T> func)
        {
            // At most 100 tries 100 ms apart, about 10 seconds plus call time, before
            // TimeoutException.
            for (int i = 0; i < 100; i++)
            {
                T value = OnUi(func);
                // For bool, a boxed false equals false, so a false result keeps polling; for other
                // types only null does.
                if (value != null && !value.Equals(false))
                    return value;
                Thread.Sleep(100);
            }
            throw new TimeoutException();
        }

        public void Send(string packet)
        {
            byte[] data = Encoding.UTF8.GetBytes(packet);
            // Sent to the program's own listening address, as a packet from the network would be.
            using (UdpClient udpc = new UdpClient())
                udpc.Send(data, data.Length, new IPEndPoint(IPAddress.Parse(MyIP), 1234));
        }

        public ListViewItem Contact(string ip)
        {
            // Must run on the UI thread; items hold the contact's address in Tag, and no match
            // gives null.
            return Get<ListView>(MainForm, "lv_User").Items.Cast<ListViewItem>().FirstOrDefault(i => i.Tag.ToString() == ip);
        }

        // Picks the contact and its context menu item: 0 "Gửi tin", 1 "Gửi file".
        public void ContactMenu(string ip, int menuItem)
        {
            WaitFor(() => Contact(ip));
            OnUi(() =>
            {
                Contact(ip).Selected = true;
                Get<ContextMenuStrip>(MainForm, "cms_FileSend").Items[menuItem].PerformClick();
            });
        }

        public T OpenForm<T>(Func<T, bool> match) where T : Form
        {
            // Disposed forms are skipped, and the first live match is returned.
            return WaitFor(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => !f.IsDisposed && match(f)));
        }

        public static T Get<T>(object o, string field)
        {
            // Finds only non-public instance fields declared on the runtime type; for an unknown
            // name GetField returns null and GetValue then fails.
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        public void Dispose()
        {
            // Closing the form on the UI thread ends Application.Run.
            OnUi(() => Mainframe.Close());
        }
    }

    [CollectionDefinition("Mainframe")]
    public class MainframeCollection : ICollectionFixture<MainframeFixture>
    {
    }
}
