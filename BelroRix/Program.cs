using System;
using System.Windows.Forms;

namespace BelroRix
{
    public static class Program
    {
        /// <summary>
        /// The login window: device search and connection. Replies from the device are handed to
        /// its thread.
        /// </summary>
        public static LoginForm LOGINFORM;

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LOGINFORM = new LoginForm();
            Application.Run(LOGINFORM);
        }
    }
}
