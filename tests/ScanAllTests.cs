/*
 * Exercises the scan form through its controls. Each test gets a freshly shown Scan_All from
 * Ui.WithForm, picks a tab, presses Start Analyze and reads what the form put into its list boxes,
 * its check list or the clipboard. Tab 0 hands a file search to the shell, tab 1 fills EXE_ALL
 * from bkW1 in the background, tab 2 compares a game folder's files with expected hashes, and tab
 * 3 hashes the exe given by GTAPath. Tests that change the working directory or the registry, or
 * that start a process, undo that in finally blocks.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static BelvaVel.Tests.Ui;

namespace BelvaVel.Tests
{
    public class ScanAllTests
    {
        /// <summary>
        /// Registry key under HKLM whose presence makes check 1 of the system report answer yes
        /// ("да"); one test creates it, and another expects "нет" while it is absent.
        /// </summary>
        private const string VmKey = @"SYSTEM\CurrentControlSet\Enum\PCI\VEN_5333&DEV_8811&SUBSYS_00000000&REV_00";

        /// <summary>
        /// BitConverter gives "AB-CD-..." and the dashes are dropped, so the result is uppercase
        /// hex like the hashes in the report lines.
        /// </summary>
        private static string Md5(string path)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(path))).Replace("-", "");
        }

        /// <summary>
        /// Runs tab 1 and returns EXE_ALL once bkW1 has finished; report is filled inside the body
        /// and read only after WithForm returns, by which time the body has completed.
        /// </summary>
        private static string[] SystemInformation()
        {
            string[] report = null;
            WithForm(form =>
            {
                // bkW1 is private, so it is read by reflection to tell when the background run
                // ends.
                var worker = (BackgroundWorker)typeof(Scan_All).GetField("bkW1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Analyze(form, 1);
                // Pressed again while bkW1 is busy: its first Invoke waits for this thread.
                Analyze(form, 1);
                // WaitUntil pumps messages, so the worker's Invoke calls onto this UI thread can
                // run; a plain blocking wait here would leave the worker stuck and IsBusy true
                // forever.
                WaitUntil(() => !worker.IsBusy);
                report = Lines(form, "EXE_ALL");
            });
            return report;
        }

        [Fact]
        public void GlobalSearch_HandsTheSearchForTheFormatToTheShell()
        {
            // Mono runs a file named as the quoted URI in place of the Windows shell's search handler.
            string folder = TempFolder();
            // The file name is the whole quoted search URI, with the "*" of "*.asi" written as
            // %2A, so the script runs only if the form builds exactly this string from TB_Format.
            string handler = Path.Combine(folder, "\"search:query=\"%2A.asi\"&crumb=location:\"");
            // The script creates "searched" in its working directory, which it inherits from this
            // process.
            File.WriteAllText(handler, "#!/bin/sh\ntouch searched\n");
            MakeExecutable(handler);
            string previous = Environment.CurrentDirectory;
            // Switching into the folder lets the relative handler name resolve to this file; the
            // previous directory is restored in finally.
            Environment.CurrentDirectory = folder;
            try
            {
                WithForm(form =>
                {
                    Find<TextBox>(form, "TB_Format").Text = "*.asi";
                    Analyze(form, 0);
                    // The shell runs separately, so the test polls for the marker file instead of
                    // checking right after the click.
                    WaitUntil(() => File.Exists(Path.Combine(folder, "searched")));
                });
            }
            finally { Environment.CurrentDirectory = previous; }
        }

        [Fact]
        public void SystemInformation_ReportsEnvironmentNetworkAndVirtualMachineProcesses()
        {
            // A copy of sleep named vmtoolsd gives a process with that name for up to 60 seconds,
            // which the report should list as a possible virtual machine tool; it is killed in
            // finally even if the report fails.
            string sleeper = Path.Combine(TempFolder(), "vmtoolsd");
            File.Copy("/bin/sleep", sleeper);
            MakeExecutable(sleeper);
            Process vm = Process.Start(sleeper, "60");
            string[] report;
            try { report = SystemInformation(); }
            finally { vm.Kill(); }

            Assert.Contains("Имя компьютера: " + Environment.MachineName, report);
            Assert.Contains("Число ядер процессора: " + Environment.ProcessorCount, report);
            Assert.Contains("Виртуальная машина (проверка 1): нет", report);
            Assert.Contains("Сетевое оборудование:", report);
            // Each adapter appears as a driver line followed by its status line; the loopback
            // adapter lo is the one checked here.
            int loopback = Array.IndexOf(report, "(Драйвер): lo");
            Assert.StartsWith("Статус: ", report[loopback + 1]);
            Assert.Contains("Возможный VMware Workstation: vmtoolsd", report);
        }

        [Fact]
        public void SystemInformation_VirtualMachineCheck1FindsTheVirtualGraphicsCard()
        {
            // Mono keeps the registry in files: take away all that the test makes.
            string made = Registry.LocalMachine.OpenSubKey("SYSTEM") == null ? "SYSTEM" : VmKey;
            // CreateSubKey also creates any missing parent keys; the handle is closed at once
            // because only the key's existence matters.
            Registry.LocalMachine.CreateSubKey(VmKey).Close();
            try { Assert.Contains("Виртуальная машина (проверка 1): да", SystemInformation()); }
            finally { Registry.LocalMachine.DeleteSubKeyTree(made); }
        }

        [Fact]
        public void OtherGtaGames_ComparesTheFilesOfTheFolderOrOfItsExeWithTheOriginals()
        {
            string folder = TempFolder();
            File.WriteAllText(Path.Combine(folder, "gta_sa.exe"), "changed exe");
            Directory.CreateDirectory(Path.Combine(folder, "data"));
            File.WriteAllText(Path.Combine(folder, "data", "gta.dat"), "changed dat");
            // The mismatch line carries the hash of the file as found, so the expected text is
            // computed from the file itself.
            string datHash = Md5(Path.Combine(folder, "data", "gta.dat"));

            // The folder itself and a Windows-style path to its exe must give the same report,
            // each on a fresh form.
            foreach (string path in new[] { folder, folder + @"\gta_sa.exe" })
                WithForm(form =>
                {
                    var pathBox = Find<TextBox>(form, "TB_GTAPath");
                    var button = Find<Button>(form, "But_Analyze");
                    pathBox.Text = path;
                    Analyze(form, 2);
                    // The run is over when the button is enabled again.
                    WaitUntil(() => button.Enabled);

                    string[] report = Lines(form, "GTA_Exe_List");
                    Assert.Contains(@"Несоответствие хэшей: \data\gta.dat | " + datHash, report);
                    Assert.Contains(@"Не удалось получить доступ к файлу: \samp.exe", report);
                    var checklist = Find<CheckedListBox>(form, "List_Files");
                    // The check list holds 24 rows, with none ticked after the run.
                    Assert.Equal(24, checklist.Items.Count);
                    Assert.Empty(checklist.CheckedIndices);
                    Assert.True(pathBox.Enabled);
                });
        }

        [Fact]
        public void OtherGtaGames_EditingThePathUnticksEveryRow()
        {
            WithForm(form =>
            {
                var checklist = Find<CheckedListBox>(form, "List_Files");
                // Ticks all 24 rows; any edit of the path text must then clear every tick.
                for (int i = 0; i < 24; i++)
                    checklist.SetItemChecked(i, true);
                Find<TextBox>(form, "TB_GTAPath").Text = @"D:\Games\SA";
                Assert.Empty(checklist.CheckedIndices);
            });
        }

        [Fact]
        public void OggReport_HashesTheHostGivenExeAndAppendsEachRun()
        {
            string exe = Path.Combine(TempFolder(), "gta_sa.exe");
            File.WriteAllText(exe, "not the original");
            // Expected output of one run: a mismatch notice, the reference hash line, a label, and
            // the MD5 of the file at GTAPath.
            string[] run =
            {
                "Несоответствие хэш сумм gta_sa.exe. Хэш сумма гта нормального человека  (двойной клик, чтобы скопировать строку):",
                "942379B10E73129F9DF40FFE3859D13E",
                "Хэш сумма gta_sa.exe курильщика:",
                Md5(exe),
            };
            WithForm(form =>
            {
                // Set through the public property, as Program.Main does with its first argument.
                form.GTAPath = exe;
                Analyze(form, 3);
                // No wait is needed, because the list is already filled when PerformClick returns.
                Assert.Equal(run, Lines(form, "GTA_Exe_List"));
                Analyze(form, 3);
                // A second run appends another four lines instead of clearing the list.
                Assert.Equal(run.Concat(run), Lines(form, "GTA_Exe_List"));
            });
        }

        [Fact]
        public void DoubleClick_CopiesTheSelectedLineOfEitherList()
        {
            // OnDoubleClick is protected, so it is called by reflection to raise DoubleClick
            // without simulating mouse input.
            MethodInfo onDoubleClick = typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            WithForm(form =>
            {
                var systemList = Find<ListBox>(form, "EXE_ALL");
                var reportList = Find<ListBox>(form, "GTA_Exe_List");
                reportList.Items.Add("942379B10E73129F9DF40FFE3859D13E");

                // EXE_ALL is expected to hold at least two lines as soon as the form is shown,
                // since no analysis runs first.
                systemList.SelectedIndex = 1;
                onDoubleClick.Invoke(systemList, new object[] { EventArgs.Empty });
                Assert.Equal(systemList.Items[1], Clipboard.GetText());

                reportList.SelectedIndex = 0;
                onDoubleClick.Invoke(reportList, new object[] { EventArgs.Empty });
                Assert.Equal(reportList.Items[0], Clipboard.GetText());

                // With nothing selected, the clipboard still holds the line copied just before.
                reportList.SelectedIndex = -1;
                onDoubleClick.Invoke(reportList, new object[] { EventArgs.Empty });
                Assert.Equal(reportList.Items[0], Clipboard.GetText());
            });
        }

        [Fact]
        public void Closing_HidesTheFormAndKeepsItsLists()
        {
            WithForm(form =>
            {
                string[] lines = Lines(form, "EXE_ALL");
                // Close only hides the form: it stays undisposed and its lists keep their items.
                form.Close();
                Assert.False(form.Visible);
                Assert.False(form.IsDisposed);
                Assert.Equal(lines, Lines(form, "EXE_ALL"));
            });
        }
    }
}
