/*
 * Starts the Windows Forms application: it loads the system settings, chooses the UI culture from
 * the saved language setting, and then runs the main form. The culture is set on the thread before
 * the form is created, so resource lookups that pass no explicit culture use the chosen language.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace CanLinePc
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // システム設定読込
            SystemSetting.LoadFromFile();

            // 言語設定（カルチャを設定する）
            switch (SystemSetting.SysData.Language)
            {
                case SystemSetting.LANG_JAPANESE:
                    // 日本語
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja");
                    break;
                case SystemSetting.LANG_ENGLISH:
                    // 英語
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                    break;
                // Any other language value falls back to the installed OS UI language: Japanese if
                // its two-letter code is "ja", otherwise English.
                default:
                    // システム言語に合わせる
                    if (CultureInfo.InstalledUICulture.TwoLetterISOLanguageName == "ja")
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja");
                    }
                    else
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                    }
                    break;
            }

            // メイン画面表示
            Application.Run(new frmMain());
        }
    }
}
