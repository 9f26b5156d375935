/*
 * Static helpers for a Windows Forms tool. They convert text to numbers with fallback defaults,
 * filter key presses for numeric text boxes, check serial ports and file locks, and play sound
 * cues. They also paste into a grid, pair redraw messages, launch processes, pack integers into
 * byte buffers and quote or split CSV fields. The *Def converters wrap TryParse calls and return
 * the supplied default on any failure. The double and decimal versions go through TryParseDouble
 * and TryParseDecimal, so they read '.' as the decimal point whatever the culture, while the
 * others follow the current culture. The methods share no state, so they can be called in any
 * order.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.IO;
using System.IO.Ports;
using System.Globalization;
using System.Diagnostics;
using System.Text;


//-------------------------------------------------------------------
//汎用関数クラス
//-------------------------------------------------------------------
static class GFuncs
{
    //-------------------------------------------------------------------
    //文字列から数値への変換
    //値が変換不能な場合、指定した値にする
    //-------------------------------------------------------------------
    public static int ToIntDef(string value, int def) {
        // A null, empty, malformed or out-of-range string makes TryParse fail, so def comes back;
        // ToIntDef("12a", -1) gives -1.
        if (int.TryParse(value, out var temp)) return temp; else return def;
    }
    public static uint ToUInt32Def(string value, uint def) {
        if (uint.TryParse(value, out var temp)) return temp; else return def;
    }
    public static float ToFloatDef(string value, float def) {
        if (float.TryParse(value, out var temp)) return temp; else return def;
    }
    public static double ToDoubleDef(string value, double def) {
        if (TryParseDouble(value, out var temp)) {
            return temp;
        } else return def;
    }
    public static decimal ToDecimalDef(string value, decimal def) {
        if (TryParseDecimal(value, out var temp)) {
            return temp;
        } else return def;
    }
    public static bool ToBoolDef(string value, bool def) {
        if (bool.TryParse(value, out var temp)) return temp; else return def;
    }
    public static byte ToByteDef(string value, byte def) {
        if (byte.TryParse(value, out var temp)) return temp; else return def;
    }
    
    /// <summary>
    /// HexStrToUInt32Def("ff", 0) gives 255, while "0xff" fails the digit check and gives def.
    /// </summary>
    public static uint HexStrToUInt32Def(string value, uint def) {
        if (UInt32TryParseHex(value, out var temp)) return temp; else return def;
    }
    public static byte HexStrToByteDef(string value, byte def) {
        if (ByteTryParseHex(value, out var temp)) return temp; else return def;
    }

    /// <summary>
    /// Every character must be a hex digit before conversion, so "0x1F", "-1", spaces and embedded
    /// blanks all fail with result left at 0. Values above FFFFFFFF overflow inside Convert and are
    /// caught as false.
    /// </summary>
    public static bool UInt32TryParseHex(string value, out uint result) {
        result = 0;
        try {
            if (string.IsNullOrEmpty(value)) return false;
            foreach (var ch in value) {
                if (!Uri.IsHexDigit(ch)) return false;
            }
            result = Convert.ToUInt32(value.Trim(), 16);
            return true;
        } catch {
            return false;
        }
    }
    /// <summary>
    /// Same rule as UInt32TryParseHex for a single byte: "FF" gives 255, while "100" passes the
    /// digit check but overflows in Convert and returns false.
    /// </summary>
    public static bool ByteTryParseHex(string value, out byte result) {
        result = 0;
        try {
            if (string.IsNullOrEmpty(value)) return false;
            foreach (var ch in value) {
                if (!Uri.IsHexDigit(ch)) return false;
            }
            result = Convert.ToByte(value.Trim(), 16);
            return true;
        } catch {
            return false;
        }
    }

    //-------------------------------------------------------------------
    //キー押下が数値かどうかの判定
    //-------------------------------------------------------------------
    public static bool IsKeyCharFloat(KeyPressEventArgs e) {
        // Only the pressed character is examined, not the text already in the box: digits,
        // backspace (char 8), '.' and '-' are accepted.
        if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8 ||  e.KeyChar == '.' || e.KeyChar == '-') {
            return true;
        } else {
            return false;
        }
    }
    /// <summary>
    /// Same as IsKeyCharFloat without '-'.
    /// </summary>
    public static bool IsKeyCharUFloat(KeyPressEventArgs e) {
        if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8 || e.KeyChar == '.') {
            return true;
        } else {
            return false;
        }
    }
    /// <summary>
    /// Digits and backspace only.
    /// </summary>
    public static bool IsKeyCharUInt(KeyPressEventArgs e) {
        if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8) {
            return true;
        }
        else {
            return false;
        }
    }

    //-------------------------------------------------------------------
    //COMポートのチェック
    //-------------------------------------------------------------------
    public static bool IsComPort(string sCom) {
        // Exact, case-sensitive match against the port names the system reports at this moment, so
        // "COM3" can match but "com3" never does.
        string[] sPorts = SerialPort.GetPortNames();
        foreach (string sPort in sPorts) {
            if (sCom == sPort) return true;
        }
        return false;
    }
    //-------------------------------------------------------------------
    //ファイル使用中の確認
    //-------------------------------------------------------------------
    public static bool IsFileLocked(string path) {
        FileStream stream = null;
        try {
            // Opening for read-write with no sharing fails if another handle has the file open;
            // any failure, including a missing file or denied access, is reported as locked.
            stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
        } catch {
            return true;
        } finally {
            // The stream is closed at once so the check itself does not keep the file open.
            if (stream != null) stream.Close();
        }
        return false;
    }

    public static void BuzzerOK() {
        // The sound file is looked up beside the executable, and a missing file skips the sound
        // silently; Play returns at once while the sound plays asynchronously.
        string sWaveFile = Path.GetDirectoryName(Application.ExecutablePath) + "\\success.wav";
        if (File.Exists(sWaveFile)) {
            SoundPlayer sp = new SoundPlayer(sWaveFile);
            sp.Play();
        }
    }
    public static void BuzzerOK2() {
        string sWaveFile = Path.GetDirectoryName(Application.ExecutablePath) + "\\success2.wav";
        if (File.Exists(sWaveFile)) {
            SoundPlayer sp = new SoundPlayer(sWaveFile);
            sp.Play();
        }
    }
    public static void BuzzerNG() {
        string sWaveFile = Path.GetDirectoryName(Application.ExecutablePath) + "\\failure.wav";
        if (File.Exists(sWaveFile)) {
            SoundPlayer sp = new SoundPlayer(sWaveFile);
            sp.Play();
        }
    }

    public static string GridValue(ref DataGridView dgv, int col, int row) {
        // The indexer takes column first, then row. A null cell value becomes an empty string, and
        // the invariant culture formats numbers with '.'.
        return Convert.ToString(dgv[col, row].Value, CultureInfo.InvariantCulture).Trim();
    }


    public static void SuspendRedraw(System.Windows.Forms.Control control) {
        if (control.IsHandleCreated) {
            // Message 0x000B goes straight to the default window procedure, with wParam 0 here and
            // 1 in ResumeRedraw; nothing is sent before the control's handle exists.
            Message m = Message.Create(control.Handle, 0x000B, IntPtr.Zero, IntPtr.Zero);
            NativeWindow w = NativeWindow.FromHandle(control.Handle);
            w.DefWndProc(ref m);
        }
    }
    public static void ResumeRedraw(System.Windows.Forms.Control control) {
        if (control.IsHandleCreated) {
            Message m = Message.Create(control.Handle, 0x000B, (IntPtr)1, IntPtr.Zero);
            NativeWindow w = NativeWindow.FromHandle(control.Handle);
            w.DefWndProc(ref m);
            // Invalidate marks the whole control for repaint, so changes made between the two
            // calls get drawn.
            control.Invalidate();
        }
    }

    public static void ProcessStart(string sAppPath, string[] sArg) {
        ProcessStartInfo startInfo = new ProcessStartInfo();
        startInfo.FileName = sAppPath;
        string sArgs = "";
        // Each argument is wrapped in double quotes and followed by a space, so {"a b", "c"}
        // becomes "a b" "c" after the final Trim, keeping the space inside the first argument.
        foreach (var s in sArg) {
            sArgs += "\"" + s + "\" ";
        }
        startInfo.Arguments = sArgs.Trim();
        
        var ret = Process.Start(startInfo);
        // Process.Start can return null when no new process is started; disposing frees only this
        // Process object, not the started program.
        ret?.Dispose();

    }
    public static void UInt32ToByte(uint val, byte[] buf, int start) {
        // GetBytes uses the machine's byte order; on little-endian Windows 0x12345678 is stored as
        // 78 56 34 12 from start, and buf needs room for start+4 bytes or the indexing throws.
        var buf1 = BitConverter.GetBytes(val);
        buf[start++] = buf1[0];
        buf[start++] = buf1[1];
        buf[start++] = buf1[2];
        buf[start++] = buf1[3];
    }
    public static void UInt16ToByte(UInt16 val, byte[] buf, int start) {
        // Same as UInt32ToByte for two bytes.
        var buf1 = BitConverter.GetBytes(val);
        buf[start++] = buf1[0];
        buf[start++] = buf1[1];
    }
    /// <summary>
    /// Same as UInt32ToByte for eight bytes.
    /// </summary>
    public static void UInt64ToByte(UInt64 val, byte[] buf, int start) {
        var buf1 = BitConverter.GetBytes(val);
        buf[start++] = buf1[0];
        buf[start++] = buf1[1];
        buf[start++] = buf1[2];
        buf[start++] = buf1[3];
        buf[start++] = buf1[4];
        buf[start++] = buf1[5];
        buf[start++] = buf1[6];
        buf[start++] = buf1[7];
    }

    //-------------------------------------------------------------------
    //MdiClientを取得する
    //-------------------------------------------------------------------
    public static MdiClient GetMdiClient(Form f) {
        // Only direct children are searched; a form with no MdiClient child yields null.
        foreach (Control ctl in f.Controls) {
            if (ctl is MdiClient) {
                return (MdiClient)ctl;
            }
        }
        return null;
    }

    //-------------------------------------------------------------------
    //DataGridVewのPaste
    //-------------------------------------------------------------------
    public static void PasteText(DataGridView dgv, string clipboardText, Func<int, string, bool> columValidator) {

        // Fills the grid from the current cell: each line is one row and each tab-separated item
        // the next column. Any exception is swallowed, so cells already set stay set.
        try {
            if (dgv.CurrentCell == null) return;
            string clipboard = clipboardText ?? string.Empty;
            if (string.IsNullOrEmpty(clipboard)) return;
            int curRow = dgv.CurrentCell.RowIndex;

            // Turning CRLF and lone CR into LF lets text from any source split into lines the same
            // way.
            clipboard = clipboard.Replace("\r\n", "\n").Replace("\r", "\n");
            string[] lines = clipboard.Split('\n');
            foreach (string line in lines) {
                // Rows are never added; a paste running past the last row stops.
                if (dgv.RowCount <= curRow) break;
                // Each line starts again at the current cell's column.
                int curCol = dgv.CurrentCell.ColumnIndex;
                string text = (line ?? string.Empty).TrimEnd();
                // The first blank line ends the paste: "1\t2\r\n3\t4\r\n" pasted at row 5, column
                // 0 fills (0,5), (1,5), (0,6) and (1,6), then the empty third line stops it.
                // TrimEnd also drops trailing tabs, so empty fields at a line's end are ignored.
                if (text.Length == 0) break;
                string[] items = text.Split('\t');
                foreach (string item in items) {
                    if (dgv.ColumnCount <= curCol) break;
                    // A read-only column still uses up its item, so later items stay aligned with
                    // their columns.
                    if (dgv.Columns[curCol].ReadOnly) { curCol++; continue; }
                    
                    // A combo cell takes only a value already in the column's Items; other text is
                    // dropped.
                    if (dgv.Columns[curCol] is DataGridViewComboBoxColumn cbCol) {
                        if (cbCol.Items.Contains(item)) {
                            dgv[curCol, curRow].Value = item;
                        }
                    } else if (dgv.Columns[curCol] is DataGridViewCheckBoxColumn) {
                        // A check cell takes only "true" or "false" in any letter case; "1" or
                        // "yes" leaves the cell unchanged.
                        if (bool.TryParse(item, out var checkValue)) {
                            dgv[curCol, curRow].Value = checkValue;
                        }
                    } else if (dgv.Columns[curCol] is DataGridViewTextBoxColumn) {
                        // columValidator gets the column index and the raw text, and false skips
                        // the item. Other column types use up their item but are left unchanged.
                        if (columValidator == null || columValidator(curCol, item)) {
                            dgv[curCol, curRow].Value = item;
                        }
                    }
                    curCol++;
                }
                curRow++;
            }
        } catch { }
    }


    //-------------------------------------------------------------------
    //カルチャに依存しないdecimalのTryParse
    //-------------------------------------------------------------------
    public static bool TryParseDecimal(string value, out decimal result) {
        // NumberStyles.Float allows surrounding spaces, a leading sign, a '.' point and an
        // exponent but no thousands separator, so "1,000" fails and "1e3" gives 1000.
        return decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result);
    }
    public static bool TryParseDouble(string value, out double result) {
        return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result);
    }

    //-------------------------------------------------------------------
    //CSV fields
    //-------------------------------------------------------------------
    public static string CsvField(string value) {
        // A field with a comma or a double quote is written in double quotes, its quotes doubled,
        // so that it reads back as one field.
        if (value == null || value.IndexOfAny(new char[] { ',', '"' }) < 0) return value;
        // For example a"b,c becomes "a""b,c", while null and text without commas or quotes come
        // back unchanged.
        return "\"" + value.Replace("\"", "\"\"") + "\"";
    }
    public static string[] CsvSplit(string line) {
        // Splits on the commas outside double quotes. The quotes are dropped, and "" inside them
        // is one quote.
        var fields = new System.Collections.Generic.List<string>();
        StringBuilder sb = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < line.Length; i++) {
            char c = line[i];
            // Inside quotes, a doubled quote appends one quote and skips the second. A quote opens
            // quoting only when the field is still empty, so in x"y the quote is kept as text.
            if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"') {
                sb.Append(c);
                i++;
            } else if (c == '"' && (quoted || sb.Length == 0)) {
                quoted = !quoted;
            } else if (c == ',' && !quoted) {
                fields.Add(sb.ToString());
                sb.Clear();
            } else {
                sb.Append(c);
            }
        }
        // The last field is added after the loop, so an empty line gives one empty field and "a,"
        // gives "a" and "". The line a,"b,c","""" splits into three fields: a, then b,c, then a
        // single quote character.
        fields.Add(sb.ToString());
        return fields.ToArray();
    }
}
