using System;
using System.IO;
using System.Windows.Forms;

using log4net;

using VSDSupport;

namespace FX_Generator
{
    static class Program
    {
        /// <summary>
        /// The static constructor runs before Main, so the logger is configured from the per-user
        /// config file before the first log line is written.
        /// </summary>
        static Program()
        {
            Program.Log = LogManager.GetLogger(
                   System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            // path to log config file
            string path = Environment.GetEnvironmentVariable("APPDATA") + @"\ShowDirector\";

            // configure log
            log4net.Config.XmlConfigurator.Configure(new FileInfo(path + @"FXGen.log.config"));
        }
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        
        private static readonly ILog Log;

        [STAThread]
        static void Main()
        {
            // If the config file was missing or unreadable, the repository stays unconfigured; the
            // basic console configuration keeps the startup lines from being dropped.
            if (!LogManager.GetRepository().Configured)
                log4net.Config.BasicConfigurator.Configure();
            Log.Info("================================================================================");
            Log.Info("FX Generator (8.4.6)  Startup");
            Log.Info("================================================================================");

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // Form1 receives the same logger that Program configured.
                Application.Run(new Form1(Log));
            }
            catch (ObjectDisposedException)
            {
                // Mono disposes a maximized form that closes in its Load event before showing it
            }
        }
    }
}
