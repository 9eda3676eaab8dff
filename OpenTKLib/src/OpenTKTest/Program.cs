/*
 * Starts the desktop application: loads language strings, stops with an error on a 32-bit OS,
 * decides whether the key check may be skipped, then shows a splash dialog and runs the main form.
 * The skip flag is set by a trimmed, case-insensitive "localtester" argument, by a startup folder
 * ending in "localtester", or by a true result from ha.isValidHaspExist. Only when none of these
 * holds and feature 1001 is not valid does it show an error and exit.
 */
using System;
using System.Windows.Forms;

namespace OpenTKTest
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // Created before any languageManager.getStr call below.
            new weltaRix.languageManager();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!Environment.Is64BitOperatingSystem)
            {
                MessageBox.Show(
                    weltaRix.languageManager.getStr(weltaRix.MessageResources.ThisApplicationRunsOnly64BitPC_en),
                    weltaRix.languageManager.getStr(weltaRix.MessageResources.Error_en),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //起動画面
            OpenTKLib.SplashScreen sp = new OpenTKLib.SplashScreen();
            bool noHaspCheckFlag = false;
            // GetCommandLineArgs also holds the executable path as element 0, unlike args, which
            // is never read.
            foreach(string arg in Environment.GetCommandLineArgs())
            {
                if (arg.Trim().ToLower() == "localtester")
                {
                    noHaspCheckFlag = true;
                    break;
                }
            }
            if (Application.StartupPath.EndsWith("localtester"))
            {
                noHaspCheckFlag = true;
            }

            weltaRix.HaspAuth ha = new weltaRix.HaspAuth();
            if (ha.isValidHaspExist(Application.StartupPath, Environment.GetCommandLineArgs()))
            {
                noHaspCheckFlag = true;
            }

            if (!HaspLib.Hasplib.isFeatureIdValid(1001) && !noHaspCheckFlag)
            {
                MessageBox.Show(weltaRix.languageManager.getStr(weltaRix.MessageResources.NoHasp_en),
                    weltaRix.languageManager.getStr(weltaRix.MessageResources.Error_en),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }

            // ShowDialog blocks, so the main form starts only after the splash closes.
            sp.ShowDialog();

            Application.Run(new OpenTKLib.IlsLiderProcessingMainForm ());
        }
    }
}
