/*
 * Shows a fixed warning on the main window's UI thread that the account signed in elsewhere and
 * will be logged out, then runs the callback with its arguments.
 */
using System;
using System.Windows.Forms;

namespace Communication.Mainframe
{
    public class MessageNotifier
    {
        public static void CreateMessage(Form mainframe, Delegate callback, object[] args)
        {
            mainframe.BeginInvoke(new MethodInvoker(delegate
            {
                MessageBox.Show(mainframe, "Tài khoản của bạn vừa đăng nhập trên một máy khác. Chương trình sẽ đăng xuất.", "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                callback.DynamicInvoke(args);
            }));
        }
    }
}
