/*
 * A tabbed WinForms diagnostic window that does four jobs: it opens a shell search for a file
 * pattern, it reports machine, network-adapter and virtual-machine indicators, it hashes 24 game
 * install files against fixed MD5 values, and it shows the hash report. But_Analyze_Click picks
 * the job from the selected tab index, and the slow jobs run on two BackgroundWorkers: bkW1 for
 * system information and bkW2 for the file hashes. Worker code never writes to controls directly;
 * each write goes through this.Invoke to AddInfoText or SetCheck. The page numbers those helpers
 * take are not tab indexes. bkW2_DoWork checks List_Files rows by fixed position, so the row order
 * built by ClearListFiles is part of the contract.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Drawing;

namespace BelvaVel
{
    /// <summary>
    /// Closing only hides this window, so one instance keeps its list contents between showings.
    /// Two report lists are filled: EXE_ALL on the System Information tab and GTA_Exe_List on the
    /// OGG REPORT tab.
    /// </summary>
    public class Scan_All : Form
    {
        /// <summary>
        /// Full path of the executable itself, not its folder, because GTASA_ANALYZE hashes exactly
        /// this string. The file-list scan does not use it; that scan reads TB_GTAPath instead.
        /// </summary>
        public string GTAPath;

        private System.ComponentModel.IContainer components;
        private TabControl Tabs_ALL;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage4;
        private ListBox EXE_ALL;
        private Button But_Analyze;
        private TabPage GTA_EXE;
        private ListBox GTA_Exe_List;
        private Label label1;
        private TextBox TB_Format;
        private CheckedListBox List_Files;
        private TextBox TB_GTAPath;
        private Label label2;
        private Label label3;
        /// <summary>
        /// Runs bkW1_DoWork, the network and virtual-machine part of the System Information report.
        /// It has no completion handler, so nothing is restored when it finishes.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bkW1;
        /// <summary>
        /// Runs bkW2_DoWork, the 24-file hash check. Its completion handler re-enables the controls
        /// that SCAN_GTA disabled.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bkW2;
        private Label LoadingStatusLabel;
        private Label label4;
        private Label GTAEXE_InfoLabel;

        /// <summary>
        /// InitializeComponent must run first because it creates List_Files. ClearListFiles then
        /// replaces the designer's 25-row list, which starts with a folder caption row, with the 24
        /// file rows whose positions bkW2_DoWork relies on.
        /// </summary>
        public Scan_All()
        {
            InitializeComponent();
            ClearListFiles();
        }

        /// <summary>
        /// Returns the uppercase hex MD5 of a file, or a one-character code on failure: "0" for I/O
        /// errors, "1" for access violations and "2" for anything else. Each failure also adds a
        /// line to the report list, through Invoke, as bkW2 calls this as well as the UI thread.
        /// </summary>
        private string MD5Checksum(string path)
        {
            try
            {
                using (var md5 = new MD5CryptoServiceProvider())
                {
                    using (var stream = File.OpenRead(path))
                    {
                        // The whole file is loaded into one array sized from its length, so memory
                        // use matches the file size; the large .img archives in the list are
                        // hashed in one piece.
                        byte[] buffer = new byte[stream.Length];
                        stream.Read(buffer, 0, (int)stream.Length);
                        // BitConverter gives pairs like "0A-1B-…"; removing the dashes leaves 32
                        // uppercase hex characters, the same form as the constants compared in
                        // CompareFiles and GTASA_ANALYZE.
                        return BitConverter.ToString(md5.ComputeHash(buffer)).Replace("-", string.Empty);
                    }
                }
            }
            catch (IOException)
            {
                // Invoke blocks until the UI thread has added the line, so the report keeps the
                // order of the files even when this runs on bkW2.
                this.Invoke(new Action(() => { AddInfoText(4, "Exception IO Md5: path: " + path); }));
                return "0";
            }
            catch (AccessViolationException)
            {
                this.Invoke(new Action(() => { AddInfoText(4, "Exception AccesViolation Md5: path: " + path); }));
                return "1";
            }
            catch
            {
                this.Invoke(new Action(() => { AddInfoText(4, "Exception Md5: path: " + path); }));
                return "2";
            }
        }

        /// <summary>
        /// Rows 0 to 7 are bare file names and rows 8 to 23 are paths relative to the game folder.
        /// Row n here must be the file that bkW2_DoWork hashes before calling SetCheck(n, …).
        /// Rebuilding the list also clears every check and drops any extra rows added through
        /// AddInfoText(3, …).
        /// </summary>
        private void ClearListFiles()
        {
            List_Files.Items.Clear();
            List_Files.Items.Insert(0, "gta_sa.exe");
            List_Files.Items.Insert(1, "samp.exe");
            List_Files.Items.Insert(2, "bass.dll");
            List_Files.Items.Insert(3, "eax.dll");
            List_Files.Items.Insert(4, "ogg.dll");
            List_Files.Items.Insert(5, "version.dll");
            List_Files.Items.Insert(6, "vorbis.dll");
            List_Files.Items.Insert(7, "vorbisFile.dll");
            List_Files.Items.Insert(8, @"\" + "data" + @"\" + "gta.dat");
            List_Files.Items.Insert(9, @"\" + "data" + @"\" + "melee.dat");
            List_Files.Items.Insert(10, @"\" + "data" + @"\" + "weapon.dat");
            List_Files.Items.Insert(11, @"\" + "data" + @"\" + "vehicles.ide");
            List_Files.Items.Insert(12, @"\" + "data" + @"\" + "peds.ide");
            List_Files.Items.Insert(13, @"\" + "models" + @"\" + "coll" + @"\" + "peds.col");
            List_Files.Items.Insert(14, @"\" + "models" + @"\" + "coll" + @"\" + "vehicles.col");
            List_Files.Items.Insert(15, @"\" + "models" + @"\" + "coll" + @"\" + "weapons.col");
            List_Files.Items.Insert(16, @"\" + "models" + @"\" + "effects.fxp");
            List_Files.Items.Insert(17, @"\" + "models" + @"\" + "effectsPC.txd");
            List_Files.Items.Insert(18, @"\" + "models" + @"\" + "gta_int.img");
            List_Files.Items.Insert(19, @"\" + "models" + @"\" + "gta3.img");
            List_Files.Items.Insert(20, @"\" + "models" + @"\" + "hud.txd");
            List_Files.Items.Insert(21, @"\" + "models" + @"\" + "misc.txd");
            List_Files.Items.Insert(22, @"\" + "models" + @"\" + "particle.txd");
            List_Files.Items.Insert(23, @"\" + "models" + @"\" + "player.img");
        }

        /// <summary>
        /// Page numbers are not tab indexes: 0 shows a message box (Global Search has no list), 1
        /// writes to EXE_ALL, 3 to List_Files and 4 to GTA_Exe_List. Page 2 passes the range check
        /// and returns true without writing. Values outside 0 to 4 return false.
        /// </summary>
        private bool AddInfoText(int Page, string Text)
        {
            if (Page < 0 || Page > 4)
            {
                return false;
            }
            switch (Page)
            {
                case 0: MessageBox.Show(Text); break;
                case 1: EXE_ALL.Items.Add(Text); break;
                case 3: List_Files.Items.Add(Text); break;
                // On page 4 the list's InvalidOperationException is turned into a false return
                // rather than propagating into the worker that invoked this.
                case 4: 
                    try
                    {
                        GTA_Exe_List.Items.Add(Text);
                    }
                    catch (InvalidOperationException) { return false; }
                    break;
                default: break;
            }
            return true;
        }
        /// <summary>
        /// Replaces a row in place: the old row at position Type is removed and the new text is
        /// inserted at the same position, so the rows after it keep their places. Only pages 1 and
        /// 4 are handled; every other page in range returns true without any change.
        /// </summary>
        private bool SetInfoText(int Page, int Type, string Text)
        {
            if (Page < 0 || Page > 4)
                return false;
            switch (Page)
            {
                case 1:
                    if (EXE_ALL.Items.Count >= Type)
                        EXE_ALL.Items.RemoveAt(Type);
                    EXE_ALL.Items.Insert(Type, Text);
                    break;
                case 4:
                    if (GTA_Exe_List.Items.Count >= Type)
                        GTA_Exe_List.Items.RemoveAt(Type);
                    GTA_Exe_List.Items.Insert(Type, Text);
                    break;
                default: break;
            }
            return true;
        }
        /// <summary>
        /// Only page 1 (EXE_ALL) and page 4 (GTA_Exe_List) are cleared. Pages 0, 2 and 3 return
        /// true and leave everything as it is.
        /// </summary>
        private bool ClearInfoText(int Page)
        {
            if (Page < 0 || Page > 4)
            {
                return false;
            }
            switch (Page)
            {
                case 1: EXE_ALL.Items.Clear(); break;
                case 4: GTA_Exe_List.Items.Clear(); break;
                default: break;
            }
            return true;
        }
        /// <summary>
        /// index is a List_Files row. The error text for a bad index is added as a new row of
        /// List_Files itself.
        /// </summary>
        private void SetCheck(int index, bool isChecked)
        {
            if (List_Files.Items.Count >= index)
            { List_Files.SetItemChecked(index, isChecked); }
            else
            {
                AddInfoText(3, "ERROR_AT_INDEX: " + index);
            }
        }

        /// <summary>
        /// FileName carries a leading backslash and is appended to GamePath as is. For example,
        /// "C:\Games\GTA" plus "\samp.exe" gives "C:\Games\GTA\samp.exe". The method returns true
        /// only when the hash equals the constant for that name. Every match except version.dll
        /// adds the hash to the report; every mismatch adds a line naming the file and its hash.
        /// </summary>
        private bool CompareFiles(string FileName, string GamePath)
        {
            string TestMD5 = MD5Checksum(GamePath + FileName);
            // MD5Checksum's failure codes are one character long and a real hash is 32, so this
            // test separates them. An unreadable file therefore gets the access message and false,
            // and never reaches the hash mismatch line.
            if (TestMD5.Length < 2)
            {
                this.Invoke(new Action(() => { AddInfoText(4, "Не удалось получить доступ к файлу: " + FileName); }));
                return false;
            }
            // The cases use the same backslash-prefixed strings that bkW2_DoWork passes. A name
            // with no case falls to default and is reported as a mismatch.
            switch (FileName)
            {
                case @"\" + "gta_sa.exe":
                    if (TestMD5 == "170B3A9108687B26DA2D8901C6948A18")
                    { this.Invoke(new Action(() => { AddInfoText(4, "gta_sa.exe " + TestMD5); })); return true; }
                    break;
                case @"\" + "samp.exe":
                    if (TestMD5 == "C06568D52FECD2F97B7AAAB911A83959")
                    { this.Invoke(new Action(() => { AddInfoText(4, "samp " + TestMD5); })); return true; }
                    break;
                case @"\" + "bass.dll":
                    if (TestMD5 == "8F5B9B73D33E8C99202B5058CB6DCE51")
                    { this.Invoke(new Action(() => { AddInfoText(4, "bass " + TestMD5); })); return true; }
                    break;
                case @"\" + "eax.dll":
                    if (TestMD5 == "309D860FC8137E5FE9E7056C33B4B8BE")
                    { this.Invoke(new Action(() => { AddInfoText(4, "eax " + TestMD5); })); return true; }
                    break;
                case @"\" + "ogg.dll":
                    if (TestMD5 == "0602F672BA595716E64EC4040E6DE376")
                    { this.Invoke(new Action(() => { AddInfoText(4, "ogg " + TestMD5); })); return true; }
                    break;
                // A version.dll match returns true without adding a report line, unlike the other
                // files.
                case @"\" + "version.dll":
                    //Проверяем на версию 0.3e
                    if (TestMD5 == "B11D7AD62FA693D32E75FFB603F973BB")
                    { return true; }
                    for (int i = 1; i < 10; ++i)
                    {
                        if (TestMD5 == Convert.ToString(i))
                        { return true; }
                    }
                    break;
                case @"\" + "vorbis.dll":
                    if (TestMD5 == "2840F08DD9753A5B13C60D6D1C165C9A")
                    { this.Invoke(new Action(() => { AddInfoText(4, "vorbis " + TestMD5); })); return true; }
                    break;
                case @"\" + "vorbisFile.dll":
                    if (TestMD5 == "2B7B803311D2B228F065C45D13E1AEB2")
                    { this.Invoke(new Action(() => { AddInfoText(4, "vorbisFile " + TestMD5); })); return true; }
                    break;
                //DATA
                case @"\" + "data" + @"\" + "gta.dat":
                    if (TestMD5 == "2D2E4F7F05E2D82B25C88707096D3393")
                    { this.Invoke(new Action(() => { AddInfoText(4, "gta " + TestMD5); })); return true; }
                    break;
                case @"\" + "data" + @"\" + "melee.dat":
                    if (TestMD5 == "B2F05657980E4A693F8FF5EADCBAD8F8")
                    { this.Invoke(new Action(() => { AddInfoText(4, "melee " + TestMD5); })); return true; }
                    break;
                case @"\" + "data" + @"\" + "weapon.dat":
                    if (TestMD5 == "0A9BB49003680364F9F9768E9BCEA982")
                    { this.Invoke(new Action(() => { AddInfoText(4, "weapon " + TestMD5); })); return true; }
                    break;
                case @"\" + "data" + @"\" + "vehicles.ide":
                    if (TestMD5 == "BDC3A0FCED2402C5BC61585714457D4B")
                    { this.Invoke(new Action(() => { AddInfoText(4, "vehicles " + TestMD5); })); return true; }
                    break;
                case @"\" + "data" + @"\" + "peds.ide":
                    if (TestMD5 == "F7DEA69FA6AB973479B9EF0CF05D3D98")
                    { this.Invoke(new Action(() => { AddInfoText(4, "peds " + TestMD5); })); return true; }
                    break;
                //MODELS
                //COL
                case @"\" + "models" + @"\" + "coll" + @"\" + "peds.col":
                    if (TestMD5 == "74288CBDD843C3CFB77B036A5614AE9D")
                    { this.Invoke(new Action(() => { AddInfoText(4, "peds.col " + TestMD5); })); return true; }
                    break;
                case @"\" + "models" + @"\" + "coll" + @"\" + "vehicles.col":
                    if (TestMD5 == "C84C1A1B67D5FAD3DF75DD8D45FC576B")
                    { this.Invoke(new Action(() => { AddInfoText(4, "vehicles " + TestMD5); })); return true; }
                    break;
                case @"\" + "models" + @"\" + "coll" + @"\" + "weapons.col":
                    if (TestMD5 == "510E74E32B323EEE54DD7A243B073808")
                    { this.Invoke(new Action(() => { AddInfoText(4, "weapons " + TestMD5); })); return true; }
                    break;
                case @"\" + "models" + @"\" + "effects.fxp":
                    if (TestMD5 == "6143A72E8FF2974DB14F65DF65D952B0")
                    { this.Invoke(new Action(() => { AddInfoText(4, "effects " + TestMD5); })); return true; }
                    break;
                case @"\" + "models" + @"\" + "effectsPC.txd":
                    if (TestMD5 == "0802650DFEA37ED516E1C0F12CCB77D7")
                    { this.Invoke(new Action(() => { AddInfoText(4, "effectsPC " + TestMD5); })); return true; }
                    break;
                case @"\" + "models" + @"\" + "gta_int.img":
                    if (TestMD5 == "DBE7E372D55914C39EB1D565E8707C8C")
                    { this.Invoke(new Action(() => { AddInfoText(4, "gta_int " + TestMD5); })); return true; }
                    break;
                case @"\" + "models" + @"\" + "gta3.img":
                    if (TestMD5 == "9282E0DF8D7EEE3C4A49B44758DD694D")
                    { this.Invoke(new Action(() => { AddInfoText(4, "gta3 " + TestMD5); })); return true; }
                    break;
                case @"\" + "models" + @"\" + "hud.txd":
                    if (TestMD5 == "18D2ABD58E28C06B721197A0458D4405")
                    { this.Invoke(new Action(() => { AddInfoText(4, "hud " + TestMD5); })); return true; }
                    break;
                case @"\" + "models" + @"\" + "misc.txd":
                    if (TestMD5 == "5BA1AA955CF55240B6DD6E0A25D28B57")
                    { this.Invoke(new Action(() => { AddInfoText(4, "misc " + TestMD5); })); return true; }
                    break;
                case @"\" + "models" + @"\" + "particle.txd":
                    if (TestMD5 == "585F47ABB0A6EA6C17D5A7638A1A07D9")
                    { this.Invoke(new Action(() => { AddInfoText(4, "particle " + TestMD5); })); return true; }
                    break;
                case @"\" + "models" + @"\" + "player.img":
                    if (TestMD5 == "B06073200F58E220DCD5915EA646B468")
                    { this.Invoke(new Action(() => { AddInfoText(4, "player " + TestMD5); })); return true; }
                    break;
                default: break;
            }
            // Reached by every file whose hash did not match its constant, and by any name not in
            // the switch.
            this.Invoke(new Action(() => { AddInfoText(4, "Несоответствие хэшей: " + FileName + " | " + TestMD5); }));
            return false;
        }

        /// <summary>
        /// Runs on the UI thread for tab 0. It opens a shell search using the quoted pattern typed
        /// in TB_Format, which defaults to "*.cs". Errors go to page 0, so they appear as message
        /// boxes because that tab has no list.
        /// </summary>
        private void SCAN_CLEO()
        {
            try
            {
                string location = Uri.EscapeDataString(Environment.GetFolderPath(Environment.SpecialFolder.MyComputer));
                string name = '"' + Uri.EscapeDataString(TB_Format.Text) + '"';
                // The search: URI is passed to Process.Start so the shell, not this program, runs
                // and shows the search.
                Process.Start(new ProcessStartInfo(string.Format("search:query={0}&crumb=location:{1}", name, location)));
            }
            catch (IOException)
            {
                AddInfoText(0, "ERROR: Unable to get access");
            }
            catch (UnauthorizedAccessException)
            {
                AddInfoText(0, "ERROR: Unable to get access");
            }
            catch
            {
                AddInfoText(0, "UNKNOWN ERROR");
            }
        }

        /// <summary>
        /// Runs on the UI thread for tab 1 after But_Analyze_Click has cleared EXE_ALL. These first
        /// lines are written directly; bkW1 then adds its lines below them.
        /// </summary>
        private void SCAN_EXE()
        {
            AddInfoText(1, "Основная информация о системе (два клика по строке, чтобы скопировать):");
            AddInfoText(1, "Имя компьютера: " + Environment.MachineName);
            #region ОС
            // The " x64" or " x32" suffix comes from whether the operating system is 64-bit, not
            // whether this process is.
            if(Environment.Is64BitOperatingSystem == true)
            {
                AddInfoText(1, "Версия системы: " + Environment.OSVersion + " x64");
            }
            else
            {
                AddInfoText(1, "Версия системы: " + Environment.OSVersion + " x32");
            }
            AddInfoText(1, "Вход в систему произведён под пользователем " + Environment.UserName);
            AddInfoText(1, "Число ядер процессора: " + Environment.ProcessorCount);
            #endregion ОС

            //Выполнение фонового процесса
            try
            {
                // RunWorkerAsync throws InvalidOperationException while bkW1 is still busy. The
                // catch lets the running report go on below the lines written above.
                bkW1.RunWorkerAsync();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Opens a shell search scoped to the user's Downloads folder with an empty quoted file
        /// name. Every AddInfoText call here uses page 2, which writes nowhere, so neither the path
        /// nor the error text is displayed.
        /// </summary>
        private void SCAN_LOADS()
        {
            try
            {
                string Path = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                AddInfoText(2, Path + "\\Downloads\\");
                string location = Uri.EscapeDataString(Path + "\\Downloads\\");
                string name = '"' + Uri.EscapeDataString("") + '"';
                Process.Start(new ProcessStartInfo(string.Format("search:query=filename:{0}&crumb=location:{1}", name, location)));
            }
            catch (IOException)
            {
                AddInfoText(2, "ERROR: Unable to get access to Downloads");
            }
            catch (UnauthorizedAccessException)
            {
                AddInfoText(2, "ERROR: Unable to get access to Downloads ");
            }
            catch
            {
                AddInfoText(2, "UNKNOWN ERROR");
            }
            
        }
        private void SCAN_GTA()
        {
            // Invoke called from the UI thread runs at once. The list is therefore empty before
            // bkW2 starts, and the worker's first lines are not wiped.
            this.Invoke(new Action(() => { ClearInfoText(4); }));
            try
            {
                // If bkW2 is still busy, RunWorkerAsync throws and the catch drops the request,
                // while the running scan goes on writing to the list that was just cleared.
                bkW2.RunWorkerAsync();
            }
            catch (Exception) { }
            // These controls stay locked until bkW2_RunWorkerCompleted. Disabling TB_GTAPath also
            // stops TextChanged from unchecking rows during the scan.
            LoadingStatusLabel.Visible = true;
            But_Analyze.Enabled = false;
            TB_GTAPath.Enabled = false;
            
        }

        /// <summary>
        /// Runs on the UI thread for tab 3 and appends to GTA_Exe_List without clearing it. A match
        /// adds two lines. A mismatch adds four lines: the reference hash and then the current
        /// hash, which is computed a second time. If the file cannot be read, the current hash line
        /// shows MD5Checksum's one-character failure code, after its error line.
        /// </summary>
        private void GTASA_ANALYZE()
        {
            string TestMD5 = MD5Checksum(GTAPath);
            if (TestMD5 == "942379B10E73129F9DF40FFE3859D13E")
            {
                AddInfoText(4, "Хэш суммы стандартной gta_sa.exe и текущей совпадают (двойной клик, чтобы скопировать строку):");
                AddInfoText(4, TestMD5);
            }
            else
            {
                AddInfoText(4, "Несоответствие хэш сумм gta_sa.exe. Хэш сумма гта нормального человека  (двойной клик, чтобы скопировать строку):");
                AddInfoText(4, "942379B10E73129F9DF40FFE3859D13E");
                AddInfoText(4, "Хэш сумма gta_sa.exe курильщика:");
                AddInfoText(4, MD5Checksum(GTAPath));
            }



        }


        /// <summary>
        /// Tab indexes follow the order in which InitializeComponent adds the pages: 0 Global
        /// Search, 1 System Information, 2 OTHER GTA GAMES, 3 OGG REPORT.
        /// </summary>
        private void But_Analyze_Click(object sender, EventArgs e)
        {
            // The tab index is passed as a page number, so only tab 1 actually clears a list
            // (EXE_ALL). Tabs 0 and 2 match no case, and tab 3 is skipped, so the OGG REPORT list
            // is cleared only by SCAN_GTA.
            if (Tabs_ALL.SelectedIndex != 3)
                ClearInfoText(Tabs_ALL.SelectedIndex);
            switch (Tabs_ALL.SelectedIndex)
            {
                case 0:
                    SCAN_CLEO();
                    break;
                case 1:
                    SCAN_EXE();
                    break;
                case 2:
                    // The rows are reset before the worker starts, so the check marks it sets by
                    // index land on the 24 file rows.
                    ClearListFiles();
                    SCAN_GTA();

                    break;
                case 3:
                    GTASA_ANALYZE();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shared by EXE_ALL and GTA_Exe_List, so it reads the list from sender. With nothing
        /// selected, string.Concat yields an empty string, which Clipboard.SetText rejects with an
        /// exception that the empty catch swallows.
        /// </summary>
        private void GTA_Exe_List_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(string.Concat(((ListBox)sender).SelectedItem));
            }
            catch { }
        }

        private void List_Files_ItemCheck(object sender, ItemCheckEventArgs e)
        {
        }

        private void Scan_All_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding keeps the instance, its lists and its workers alive
            // for the next time it is shown.
            e.Cancel = true;
            this.Hide();
        }

        private void LOADS_ALL_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on bkW1's thread, so every report line is marshalled with Invoke, and Invoke's
        /// blocking keeps the lines in the order they are produced.
        /// </summary>
        private void bkW1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int i = 0;
            ManagementObjectSearcher win32Proc = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
            // The registry check repeats once for each processor object the WMI query returns, so
            // a machine reporting two processors gets the line twice.
            foreach (ManagementObject obj in win32Proc.Get())
            {
                RegistryKey registry = Registry.LocalMachine;
                try
                {
                    // The key returned here is discarded. This call matters only if it throws,
                    // which adds an extra "no" line before the null test below runs.
                    registry.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\PCI\VEN_5333&DEV_8811&SUBSYS_00000000&REV_00");
                }
                catch
                {
                    this.Invoke(new Action(() => { AddInfoText(1, "Виртуальная машина (проверка 1): нет"); }));
                }
                if (registry.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\PCI\VEN_5333&DEV_8811&SUBSYS_00000000&REV_00") == null)
                {
                    this.Invoke(new Action(() => { AddInfoText(1, "Виртуальная машина (проверка 1): нет"); }));
                }
                else
                {
                    this.Invoke(new Action(() => { AddInfoText(1, "Виртуальная машина (проверка 1): да"); }));
                }

            }



            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            // There is one slot per interface, indexed by i. i advances for every interface (see
            // the end of the loop), including offline ones, so slot i always belongs to the
            // current nic.
            String[] macAddresses = new string[networkInterfaces.Length];

            this.Invoke(new Action(() => { AddInfoText(1, ""); }));
            this.Invoke(new Action(() => { AddInfoText(1, "Сетевое оборудование:"); }));
            this.Invoke(new Action(() => { AddInfoText(1, ""); }));


            foreach (NetworkInterface nic in networkInterfaces)
            {

                // The lambdas below read nic, i and macAddresses[i] when they run. Invoke waits
                // for them, so they see the current values before i++.
                this.Invoke(new Action(() => { AddInfoText(1, "-------------------------------------------------------------------"); }));
                this.Invoke(new Action(() => { AddInfoText(1, "(Драйвер): " + nic.Name); }));

                if (nic.OperationalStatus == OperationalStatus.Up)
                {
                    try
                    {
                        // The slot starts as null, and null += string yields the string alone.
                        // PhysicalAddress.ToString gives hex digits with no separators, for
                        // example "000C29AABBCC".
                        macAddresses[i] += nic.GetPhysicalAddress().ToString();
                        this.Invoke(new Action(() => { AddInfoText(1, "Статус: онлайн"); }));
                    }
                    catch (Exception ex)
                    {
                        this.Invoke(new Action(() => { AddInfoText(1, "Ошибка определения статуса (#1): " + ex.HResult); }));
                    }
                    try
                    {
                        // Adapters without a hardware address give an empty string, so they get no
                        // MAC line at all, only their name and status.
                        if (macAddresses[i].Length > 6)
                        {
                            // Remove(6) keeps the first six hex digits, the vendor prefix. For
                            // example, "000C29AABBCC" becomes "000C29", which selects the first
                            // label. Several prefixes share each label.
                            switch (macAddresses[i].Remove(6))
                            {
                                case @"000569":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [VMware]: " + macAddresses[i]); }));
                                    break;
                                case @"000C29":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [VMware]: " + macAddresses[i]); }));
                                    break;
                                case @"001C14":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [VMware]: " + macAddresses[i]); }));
                                    break;
                                case @"005056":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [VMware]: " + macAddresses[i]); }));
                                    break;
                                case @"0003FF":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Microsoft (Virtual PC)]: " + macAddresses[i]); }));
                                    break;
                                case @"000D3A":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Microsoft (Virtual PC)]: " + macAddresses[i]); }));
                                    break;
                                case @"0050F2":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Microsoft (Virtual PC)]: " + macAddresses[i]); }));
                                    break;
                                case @"7C1E52":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Microsoft (Virtual PC)]: " + macAddresses[i]); }));
                                    break;
                                case @"00125A":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Microsoft (Virtual PC)]: " + macAddresses[i]); }));
                                    break;
                                case @"00155D":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Microsoft (Virtual PC)]: " + macAddresses[i]); }));
                                    break;
                                case @"0017FA":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Microsoft (Virtual PC)]: " + macAddresses[i]); }));
                                    break;
                                case @"281878":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Microsoft (Virtual PC)]: " + macAddresses[i]); }));
                                    break;
                                case @"7CED8D":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Microsoft (Virtual PC)]: " + macAddresses[i]); }));
                                    break;
                                case @"001DD8":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Microsoft (Virtual PC)]: " + macAddresses[i]); }));
                                    break;
                                case @"002248":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Microsoft (Virtual PC)]: " + macAddresses[i]); }));
                                    break;
                                case @"0025AE":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Microsoft (Virtual PC)]: " + macAddresses[i]); }));
                                    break;
                                case @"6045BD":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Microsoft (Virtual PC)]: " + macAddresses[i]); }));
                                    break;
                                case @"DCB4C4":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Microsoft (Virtual PC)]: " + macAddresses[i]); }));
                                    break;
                                case @"080020":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Oracle (VirtualBox)]: " + macAddresses[i]); }));
                                    break;
                                case @"0A0027":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Oracle (VirtualBox)]: " + macAddresses[i]); }));
                                    break;
                                case @"001C42":
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Parallels (Parallels Workstation)]: " + macAddresses[i]); }));
                                    break;
                                default:
                                    // There is no space before the address in this label, so it
                                    // reads "[Non-VM]000C…".
                                    this.Invoke(new Action(() => { AddInfoText(1, "MAC Адрес: [Non-VM]" + macAddresses[i]); }));
                                    break;
                            }

                        }


                    }
                    catch (Exception ex)
                    {
                        this.Invoke(new Action(() => { AddInfoText(1, "Невозможно выполнить тестирование MAC для устройства (#1): " + ex.HResult); }));
                    }
                }
                else
                {
                    // Offline adapters get only a status line. Their slot stays null and is never
                    // read.
                    this.Invoke(new Action(() => { AddInfoText(1, "Статус: оффлайн"); }));
                }

                i++;
            }
            this.Invoke(new Action(() => { AddInfoText(1, "-------------------------------------------------------------------"); }));
            this.Invoke(new Action(() => { AddInfoText(1, ""); }));

            //VM_FRAMES_FLAGS
            Process[] VirtualBoxes;
            // GetProcessesByName matches the process name without its extension. Each check below
            // reports only the first match, under the label written in its text, even if several
            // processes share the name.
            VirtualBoxes = Process.GetProcessesByName("VBoxTray");



            //VM_ALERT
            if (VirtualBoxes.Length != 0)
            {
                this.Invoke(new Action(() => { AddInfoText(1, "Возможный VirtualBox: " + VirtualBoxes[0].ProcessName); }));
            }
            VirtualBoxes = Process.GetProcessesByName("VBoxService");
            //VM_ALERT
            if (VirtualBoxes.Length != 0)
            {
                this.Invoke(new Action(() => { AddInfoText(1, "Возможный VirtualBox: " + VirtualBoxes[0].ProcessName); }));
            }

            VirtualBoxes = Process.GetProcessesByName("prl_cc");
            //VM_ALERT
            if (VirtualBoxes.Length != 0)
            {
                this.Invoke(new Action(() => { AddInfoText(1, "Возможный Parallels Workstation: " + VirtualBoxes[0].ProcessName); }));
            }
            VirtualBoxes = Process.GetProcessesByName("prl_tools");
            //VM_ALERT
            if (VirtualBoxes.Length != 0)
            {
                this.Invoke(new Action(() => { AddInfoText(1, "Возможный Parallels Workstation: " + VirtualBoxes[0].ProcessName); }));
            }
            VirtualBoxes = Process.GetProcessesByName("SharedIntApp");
            //VM_ALERT
            if (VirtualBoxes.Length != 0)
            {
                this.Invoke(new Action(() => { AddInfoText(1, "Возможный Parallels Workstation: " + VirtualBoxes[0].ProcessName); }));
            }

            VirtualBoxes = Process.GetProcessesByName("vmusrvc");
            //VM_ALERT
            if (VirtualBoxes.Length != 0)
            {
                this.Invoke(new Action(() => { AddInfoText(1, "Возможный Virtual PC: " + VirtualBoxes[0].ProcessName); }));
            }
            VirtualBoxes = Process.GetProcessesByName("vmsrvc");
            //VM_ALERT
            if (VirtualBoxes.Length != 0)
            {
                this.Invoke(new Action(() => { AddInfoText(1, "Возможный Virtual PC: " + VirtualBoxes[0].ProcessName); }));
            }



            VirtualBoxes = Process.GetProcessesByName("vmtoolsd");
            //VM_ALERT
            if (VirtualBoxes.Length != 0)
            {
                this.Invoke(new Action(() => { AddInfoText(1, "Возможный VMware Workstation: " + VirtualBoxes[0].ProcessName); }));
            }

            VirtualBoxes = Process.GetProcessesByName("OscarEditor");
            //VM_ALERT
            if (VirtualBoxes.Length != 0)
            {
                this.Invoke(new Action(() => { AddInfoText(1, "Возможный макро: " + VirtualBoxes[0].ProcessName); }));
            }
        }

        /// <summary>
        /// Every edit of the path unchecks all 24 rows, so marks from a previous path do not stand
        /// for the new one. Rows past the list's end would produce ERROR_AT_INDEX rows instead.
        /// </summary>
        private void TB_GTAPath_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < 24; i++)
            { SetCheck(i, false); }
        }

        /// <summary>
        /// Runs on bkW2's thread. The 24 files are hashed one after another in row order, and each
        /// result is marshalled with Invoke to SetCheck at the row with the same index. Mismatches
        /// and read errors land in GTA_Exe_List through CompareFiles and MD5Checksum.
        /// </summary>
        private void bkW2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Strips a trailing executable name so the box can hold either the folder or the file.
            // For example, "C:\Games\GTA\gta_sa.exe" becomes "C:\Games\GTA", and each relative
            // name is then appended to that.
            string GPath = TB_GTAPath.Text.Replace(@"\" + "gta_sa.exe", "");
            if (CompareFiles(@"\" + "gta_sa.exe", GPath))
            { this.Invoke(new Action(() => { SetCheck(0, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(0, false); })); }

            if (CompareFiles(@"\" + "samp.exe", GPath))
            { this.Invoke(new Action(() => { SetCheck(1, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(1, false); })); }

            if (CompareFiles(@"\" + "bass.dll", GPath))
            { this.Invoke(new Action(() => { SetCheck(2, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(2, false); })); }

            if (CompareFiles(@"\" + "eax.dll", GPath))
            { this.Invoke(new Action(() => { SetCheck(3, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(3, false); })); }

            if (CompareFiles(@"\" + "ogg.dll", GPath))
            { this.Invoke(new Action(() => { SetCheck(4, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(4, false); })); }

            if (CompareFiles(@"\" + "version.dll", GPath))
            { this.Invoke(new Action(() => { SetCheck(5, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(5, false); })); }

            if (CompareFiles(@"\" + "vorbis.dll", GPath))
            { this.Invoke(new Action(() => { SetCheck(6, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(6, false); })); }

            if (CompareFiles(@"\" + "vorbisFile.dll", GPath))
            { this.Invoke(new Action(() => { SetCheck(7, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(7, false); })); }

            if (CompareFiles(@"\" + "data" + @"\" + "gta.dat", GPath))
            { this.Invoke(new Action(() => { SetCheck(8, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(8, false); })); }

            if (CompareFiles(@"\" + "data" + @"\" + "melee.dat", GPath))
            { this.Invoke(new Action(() => { SetCheck(9, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(9, false); })); }

            if (CompareFiles(@"\" + "data" + @"\" + "weapon.dat", GPath))
            { this.Invoke(new Action(() => { SetCheck(10, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(10, false); })); }

            if (CompareFiles(@"\" + "data" + @"\" + "vehicles.ide", GPath))
            { this.Invoke(new Action(() => { SetCheck(11, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(11, false); })); }

            if (CompareFiles(@"\" + "data" + @"\" + "peds.ide", GPath))
            { this.Invoke(new Action(() => { SetCheck(12, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(12, false); })); }


            if (CompareFiles(@"\" + "models" + @"\" + "coll" + @"\" + "peds.col", GPath))
            { this.Invoke(new Action(() => { SetCheck(13, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(13, false); })); }

            if (CompareFiles(@"\" + "models" + @"\" + "coll" + @"\" + "vehicles.col", GPath))
            { this.Invoke(new Action(() => { SetCheck(14, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(14, false); })); }

            if (CompareFiles(@"\" + "models" + @"\" + "coll" + @"\" + "weapons.col", GPath))
            { this.Invoke(new Action(() => { SetCheck(15, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(15, false); })); }

            if (CompareFiles(@"\" + "models" + @"\" + "effects.fxp", GPath))
            { this.Invoke(new Action(() => { SetCheck(16, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(16, false); })); }

            if (CompareFiles(@"\" + "models" + @"\" + "effectsPC.txd", GPath))
            { this.Invoke(new Action(() => { SetCheck(17, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(17, false); })); }

            if (CompareFiles(@"\" + "models" + @"\" + "gta_int.img", GPath))
            { this.Invoke(new Action(() => { SetCheck(18, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(18, false); })); }

            if (CompareFiles(@"\" + "models" + @"\" + "gta3.img", GPath))
            { this.Invoke(new Action(() => { SetCheck(19, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(19, false); })); }

            if (CompareFiles(@"\" + "models" + @"\" + "hud.txd", GPath))
            { this.Invoke(new Action(() => { SetCheck(20, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(20, false); })); }

            if (CompareFiles(@"\" + "models" + @"\" + "misc.txd", GPath))
            { this.Invoke(new Action(() => { SetCheck(21, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(21, false); })); }

            if (CompareFiles(@"\" + "models" + @"\" + "particle.txd", GPath))
            { this.Invoke(new Action(() => { SetCheck(22, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(22, false); })); }

            if (CompareFiles(@"\" + "models" + @"\" + "player.img", GPath))
            { this.Invoke(new Action(() => { SetCheck(23, true); })); }
            else
            { this.Invoke(new Action(() => { SetCheck(23, false); })); }
        }

        /// <summary>
        /// The worker was started from the UI thread, so this handler runs there and can touch the
        /// controls directly. It undoes the locking done in SCAN_GTA.
        /// </summary>
        private void bkW2_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            LoadingStatusLabel.Visible = false;
            Tabs_ALL.Enabled = true;
            But_Analyze.Enabled = true;
            TB_GTAPath.Enabled = true;
        }

        /// <summary>
        /// Selecting any index other than 4 re-enables But_Analyze. This includes switching tabs
        /// during a bkW2 scan, after which a new click reaches the RunWorkerAsync catch in
        /// SCAN_GTA.
        /// </summary>
        private void Tabs_ALL_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tabs_ALL.SelectedIndex == 4)
            {
                But_Analyze.Enabled = false;
            }
            else
            {
                if (But_Analyze.Enabled == false)
                    But_Analyze.Enabled = true;
            }
        }

        /// <summary>
        /// components holds the designer-created components, which are released only on an explicit
        /// Dispose call and not on finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Scan_All));
            this.Tabs_ALL = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.TB_Format = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.EXE_ALL = new System.Windows.Forms.ListBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.LoadingStatusLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.List_Files = new System.Windows.Forms.CheckedListBox();
            this.TB_GTAPath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.GTA_EXE = new System.Windows.Forms.TabPage();
            this.GTAEXE_InfoLabel = new System.Windows.Forms.Label();
            this.GTA_Exe_List = new System.Windows.Forms.ListBox();
            this.But_Analyze = new System.Windows.Forms.Button();
            this.bkW1 = new System.ComponentModel.BackgroundWorker();
            this.bkW2 = new System.ComponentModel.BackgroundWorker();
            this.Tabs_ALL.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.GTA_EXE.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tabs_ALL
            // 
            this.Tabs_ALL.Controls.Add(this.tabPage1);
            this.Tabs_ALL.Controls.Add(this.tabPage2);
            this.Tabs_ALL.Controls.Add(this.tabPage4);
            this.Tabs_ALL.Controls.Add(this.GTA_EXE);
            this.Tabs_ALL.Location = new System.Drawing.Point(0, 0);
            this.Tabs_ALL.Name = "Tabs_ALL";
            this.Tabs_ALL.SelectedIndex = 0;
            this.Tabs_ALL.Size = new System.Drawing.Size(683, 304);
            this.Tabs_ALL.TabIndex = 0;
            this.Tabs_ALL.SelectedIndexChanged += new System.EventHandler(this.Tabs_ALL_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.TB_Format);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(675, 278);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Global Search";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // TB_Format
            // 
            this.TB_Format.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.TB_Format.Location = new System.Drawing.Point(6, 18);
            this.TB_Format.Name = "TB_Format";
            this.TB_Format.Size = new System.Drawing.Size(100, 22);
            this.TB_Format.TabIndex = 1;
            this.TB_Format.Text = "*.cs";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(-3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(653, 176);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.EXE_ALL);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(675, 278);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "System Information";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // EXE_ALL
            // 
            this.EXE_ALL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.EXE_ALL.FormattingEnabled = true;
            this.EXE_ALL.ItemHeight = 16;
            this.EXE_ALL.Items.AddRange(new object[] {
            "Этот инструмент позволяет получить информацию о системе. Нажмите \"Start Analyze\"",
            "для начала сканирования."});
            this.EXE_ALL.Location = new System.Drawing.Point(0, -2);
            this.EXE_ALL.Name = "EXE_ALL";
            this.EXE_ALL.Size = new System.Drawing.Size(675, 276);
            this.EXE_ALL.TabIndex = 0;
            this.EXE_ALL.DoubleClick += new System.EventHandler(this.GTA_Exe_List_DoubleClick);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.LoadingStatusLabel);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Controls.Add(this.List_Files);
            this.tabPage4.Controls.Add(this.TB_GTAPath);
            this.tabPage4.Controls.Add(this.label2);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(675, 278);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "OTHER GTA GAMES";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.OrangeRed;
            this.label4.Location = new System.Drawing.Point(532, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(133, 39);
            this.label4.TabIndex = 5;
            this.label4.Text = "Осторожно, инструмент \r\nсущественно нагружает \r\nсистему в ходе анализа!";
            // 
            // LoadingStatusLabel
            // 
            this.LoadingStatusLabel.AutoSize = true;
            this.LoadingStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LoadingStatusLabel.ForeColor = System.Drawing.Color.Crimson;
            this.LoadingStatusLabel.Location = new System.Drawing.Point(378, 139);
            this.LoadingStatusLabel.Name = "LoadingStatusLabel";
            this.LoadingStatusLabel.Size = new System.Drawing.Size(223, 24);
            this.LoadingStatusLabel.TabIndex = 4;
            this.LoadingStatusLabel.Text = "Операция выполняется";
            this.LoadingStatusLabel.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(382, 163);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(290, 106);
            this.label3.TabIndex = 3;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // List_Files
            // 
            this.List_Files.FormattingEnabled = true;
            this.List_Files.Items.AddRange(new object[] {
            "Папка с игрой",
            "gta_sa.exe",
            "samp.exe",
            "bass.dll",
            "eax.dll",
            "ogg.dll",
            "version.dll [0.3e]",
            "vorbis.dll",
            "vorbisFile.dll",
            "\\data\\gta.dat",
            "\\data\\melee.dat",
            "\\data\\weapon.dat",
            "\\data\\vehicles.ide",
            "\\data\\peds.ide",
            "\\models\\coll\\peds.col",
            "\\models\\coll\\vehicles.col",
            "\\models\\coll\\weapons.col",
            "\\models\\effects.fxp",
            "\\models\\effectsPC.txd",
            "\\models\\gta_int.img",
            "\\models\\gta3.img",
            "\\models\\hud.txd",
            "\\models\\misc.txd",
            "\\models\\particle.txd",
            "\\models\\player.img"});
            this.List_Files.Location = new System.Drawing.Point(3, 130);
            this.List_Files.MultiColumn = true;
            this.List_Files.Name = "List_Files";
            this.List_Files.Size = new System.Drawing.Size(669, 139);
            this.List_Files.TabIndex = 2;
            this.List_Files.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.List_Files_ItemCheck);
            // 
            // TB_GTAPath
            // 
            this.TB_GTAPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.TB_GTAPath.Location = new System.Drawing.Point(9, 102);
            this.TB_GTAPath.Name = "TB_GTAPath";
            this.TB_GTAPath.Size = new System.Drawing.Size(505, 22);
            this.TB_GTAPath.TabIndex = 1;
            this.TB_GTAPath.Text = "C:\\Games\\Grand Theft Auto San Andreas\\";
            this.TB_GTAPath.TextChanged += new System.EventHandler(this.TB_GTAPath_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(6, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(645, 96);
            this.label2.TabIndex = 0;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // GTA_EXE
            // 
            this.GTA_EXE.Controls.Add(this.GTAEXE_InfoLabel);
            this.GTA_EXE.Controls.Add(this.GTA_Exe_List);
            this.GTA_EXE.Location = new System.Drawing.Point(4, 22);
            this.GTA_EXE.Name = "GTA_EXE";
            this.GTA_EXE.Padding = new System.Windows.Forms.Padding(3);
            this.GTA_EXE.Size = new System.Drawing.Size(675, 278);
            this.GTA_EXE.TabIndex = 4;
            this.GTA_EXE.Text = "OGG REPORT";
            this.GTA_EXE.UseVisualStyleBackColor = true;
            // 
            // GTAEXE_InfoLabel
            // 
            this.GTAEXE_InfoLabel.AutoSize = true;
            this.GTAEXE_InfoLabel.Location = new System.Drawing.Point(3, 3);
            this.GTAEXE_InfoLabel.Name = "GTAEXE_InfoLabel";
            this.GTAEXE_InfoLabel.Size = new System.Drawing.Size(631, 26);
            this.GTAEXE_InfoLabel.TabIndex = 1;
            this.GTAEXE_InfoLabel.Text = "В данной вкладке представен отчёт работы анализа \"OTHER GTA GAMES\". Используйте д" +
    "войной клик по строке, для её \r\nкопирования.";
            // 
            // GTA_Exe_List
            // 
            this.GTA_Exe_List.FormattingEnabled = true;
            this.GTA_Exe_List.Location = new System.Drawing.Point(0, 39);
            this.GTA_Exe_List.Name = "GTA_Exe_List";
            this.GTA_Exe_List.Size = new System.Drawing.Size(675, 238);
            this.GTA_Exe_List.TabIndex = 0;
            this.GTA_Exe_List.DoubleClick += new System.EventHandler(this.GTA_Exe_List_DoubleClick);
            // 
            // But_Analyze
            // 
            this.But_Analyze.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.But_Analyze.Location = new System.Drawing.Point(546, 310);
            this.But_Analyze.Name = "But_Analyze";
            this.But_Analyze.Size = new System.Drawing.Size(123, 44);
            this.But_Analyze.TabIndex = 1;
            this.But_Analyze.Text = "Start Analyze";
            this.But_Analyze.UseVisualStyleBackColor = true;
            this.But_Analyze.Click += new System.EventHandler(this.But_Analyze_Click);
            // 
            // bkW1
            // 
            this.bkW1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkW1_DoWork);
            // 
            // bkW2
            // 
            this.bkW2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkW2_DoWork);
            this.bkW2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkW2_RunWorkerCompleted);
            // 
            // Scan_All
            // 
            this.AcceptButton = this.But_Analyze;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 366);
            this.Controls.Add(this.But_Analyze);
            this.Controls.Add(this.Tabs_ALL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Scan_All";
            this.Opacity = 0.95D;
            this.Text = "Deep Scanning Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Scan_All_FormClosing);
            this.Tabs_ALL.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.GTA_EXE.ResumeLayout(false);
            this.GTA_EXE.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
