/*
 * Holds the application's settings as one shared instance, read from and written to
 * SystemSetting.xml beside the executable with XmlSerializer. LoadFromFile replaces the instance
 * behind SysData only after a successful read, so references taken from SysData before loading
 * keep the old object. SaveToFile writes whatever that instance holds at the time. Both methods
 * retry failed file access before showing an error box.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Threading;

/// <summary>
/// The public read/write properties are what XmlSerializer stores, and the public parameterless
/// constructor lets Deserialize build a new instance.
/// </summary>
public class SystemSetting
{
    /// <summary>
    /// Language holds one of these values, with LANG_AUTO (0) as the default.
    /// </summary>
    public const int LANG_AUTO = 0;
    public const int LANG_JAPANESE = 1;
    public const int LANG_ENGLISH = 2;

    // Private
    private static SystemSetting sysData = new SystemSetting();
    public static SystemSetting SysData {
        get { return sysData; }
    }
    /// <summary>
    /// The path is fixed next to the executable, so the settings live in the install folder.
    /// </summary>
    private static string FileName { get; set; } = Path.GetDirectoryName(Application.ExecutablePath) + "\\SystemSetting.xml";


    public static bool FileExists() {
        return File.Exists(FileName);
    }
    //XMLファイルを読込み
    public static bool LoadFromFile() {
        // A missing file returns false with no message and leaves the current values, which are
        // the property defaults on first run.
        if (File.Exists(FileName)) {
            int cnt = 0;
            while (true) {
                try {
                    using (var sr = new FileStream(FileName, FileMode.Open, FileAccess.Read)) {
                        var serializer = new XmlSerializer(typeof(SystemSetting));
                        // sysData is assigned only after Deserialize succeeds, so a failed read
                        // leaves the previous settings in place.
                        sysData = (SystemSetting)serializer.Deserialize(sr);
                    }
                    return true;
                } catch (Exception ex) {
                    cnt++;
                    // Three attempts in all, one second apart, before the error box is shown.
                    if (cnt > 2) {
                        MessageBox.Show(CanLinePc.Properties.Resources.MsgSystemSettingLoadError + "\r\n" + ex.Message, CanLinePc.Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                    Thread.Sleep(1000);
                }
            }
        }
        return false;
    }
    //XMLファイルを保存
    public static bool SaveToFile() {
        int cnt = 0;
        while (true) {
            try {
                // FileMode.Create creates the file or truncates it on each attempt.
                using (var sw = new FileStream(FileName, FileMode.Create)) {
                    var serializer = new XmlSerializer(typeof(SystemSetting));
                    var ns = new XmlSerializerNamespaces();
                    // An empty prefix and namespace pair stops the serializer from writing xsi and
                    // xsd namespace declarations on the root element.
                    ns.Add(string.Empty, string.Empty);
                    serializer.Serialize(sw, sysData, ns);
                }
                return true;
            } catch (Exception ex) {
                cnt++;
                // Like loading, three attempts one second apart before the error box.
                if (cnt > 2) {
                    MessageBox.Show(CanLinePc.Properties.Resources.MsgSystemSettingSaveError + "\r\n" + ex.Message, CanLinePc.Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
                Thread.Sleep(1000);
            }
        }
    }



    //-------------------------------------------
    // Task Settings
    //-------------------------------------------
    public bool PidOpen { get; set; } = false;

    //-------------------------------------------
    // Product Option
    //-------------------------------------------
    public string ProductID { get; set; } = "";

    //-------------------------------------------
    // Project File
    //-------------------------------------------
    public string ProjectFile { get; set; } = "";

    //-------------------------------------------
    // 起動オプション
    //-------------------------------------------
    public bool MsgWindow1 { get; set; } = true;
    public bool MsgWindow2 { get; set; } = true;

    //-------------------------------------------
    // Graph
    //-------------------------------------------
    public int GraphView { get; set; } = 0;

    //-------------------------------------------
    // 画面状態
    //-------------------------------------------
    public bool MainWinMax { get; set; } = false;

    //-------------------------------------------
    // Language Option
    //-------------------------------------------
    public int Language { get; set; } = LANG_AUTO;
}
