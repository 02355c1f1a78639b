/*
 * Runs Form1 as the main window of a Windows Forms app, writing any exception that escapes its
 * message loop to the console and log4net.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.Threading;

namespace ReadY
{
    static class Program
    {
        static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set during static initialization, which happens on the thread entering Main, so it holds
        /// the UI thread.
        /// </summary>
        public static Thread mainThread= Thread.CurrentThread;
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.Run(new Form1());
            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
                log.Error("Programın açılışında sorun oluştu" + e.StackTrace + e.Message);
            }
        }


    }
}
