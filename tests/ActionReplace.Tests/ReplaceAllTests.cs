/*
 * Runs the Action Search and Replace plug-in inside the SupportTool host against a temporary
 * workbook and display, works its controls by name, then rereads the saved files to check what a
 * Replace All changed. xUnit builds a new instance for each test, so the constructor writes fresh
 * files into a new folder. Start opens the host form, and Dispose closes it and deletes the
 * folder. Parallel runs are turned off because Application.OpenForms, which the error-dialog test
 * scans, is shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OSIsoft.PBSupportTool;
using OSIsoft.PBSupportToolInterfaces;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OSIsoft.PBSupportToolPlugIn.ButtonActionSearchAndReplace.Tests
{
    /// <summary>
    /// Each job run as the Support Tool runs it: the host loads the plug-in, the test works its controls.
    /// </summary>
    public class ReplaceAllTests : IDisposable
    {
        private string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private string bookPath, displayPath;
        private SupportTool tool;

        public ReplaceAllTests()
        {
            Directory.CreateDirectory(dir);
            bookPath = Path.Combine(dir, "plant.pib");
            // The entry's action spells "OldSrv" in mixed case and has only pbIgnoreShellCmd set,
            // so case-sensitive and option tests can tell it apart from the button.
            File.WriteAllText(bookPath, @"<ProcBook><Entry Label=""Overview"" Type=""1"" Action=""\\OldSrv\overview.pdi""
                Directory="""" Options=""pbIgnoreShellCmd"" /></ProcBook>");
            displayPath = Path.Combine(dir, "unit1.pdi");
            // The plain Symbol comes first and the Button second, so Symbols[0] is Rect1 and
            // Symbols[1] is Btn1. The button's action uses lowercase "oldsrv", and its options are
            // new window plus ignore shell command.
            File.WriteAllText(displayPath, @"<Display><Symbol Name=""Rect1"" Type=""1"" /><Button Name=""Btn1"">
                <Definition Action=""\\oldsrv\unit2.pdi"" Options=""pbActionInNewWindow pbIgnoreShellCmd"" /></Button></Display>");
        } // ReplaceAllTests

        public void Dispose()
        {
            tool.Close();
            Directory.Delete(dir, true);
        } // Dispose

        #region Helpers

        /// <summary>
        /// DoEvents lets the host's Shown handler run, calling Activate and, when files are
        /// required, FilesAdded, before the test touches any control.
        /// </summary>
        private void Start(params string[] files)
        {
            tool = new SupportTool(files);
            tool.Show();
            System.Windows.Forms.Application.DoEvents();
        } // Start

        private T Ctrl<T>(string name) where T : Control
        {
            // Find searches nested controls; a missing name throws on [0], and a control of
            // another type fails the cast.
            return (T)tool.Controls.Find(name, true)[0];
        } // Ctrl

        /// <summary>
        /// The assertions that follow reread the files at once, so they rely on the click finishing
        /// its work before PerformClick returns.
        /// </summary>
        private void ReplaceAll(string search, string replace)
        {
            Ctrl<TextBox>("SourceStringText").Text = search;
            Ctrl<TextBox>("ReplaceStringText").Text = replace;
            Ctrl<Button>("ReplaceAllButton").PerformClick();
        } // ReplaceAll

        /// <summary>
        /// Each read opens the file again from disk, so it reflects only what was saved.
        /// </summary>
        private PBObjLib.Entry Entry
        {
            get { return new PBObjLib.Application().Open<PBObjLib.ProcBook>(bookPath).Entries[0]; }
        }

        private List<PBObjLib.Symbol> Symbols
        {
            get { return new PBObjLib.Application().Open<PBObjLib.Display>(displayPath).Symbols; }
        }

        /// <summary>
        /// GetDefinition returns a copy, so changing it never touches the reread button.
        /// </summary>
        private PBSymLib.ButtonDefinition ButtonDef
        {
            get { return ((PBSymLib.Button)Symbols[1]).GetDefinition(); }
        }

        #endregion Helpers

        [Fact]
        public void ButtonsReplaceIgnoringCaseAndSaveAfterBackup()
        {
            string before = File.ReadAllText(displayPath);
            Start(bookPath, displayPath);
            // The host titles its window CategoryParent + " - " + ToolName.
            Assert.Contains("Action Search and Replace", tool.Text);

            ReplaceAll("OLDSRV", "NewSrv");

            Assert.Equal(@"\\NewSrv\unit2.pdi", ButtonDef.Action);
            Assert.Equal(@"\\NewSrv\overview.pdi", Entry.Action);
            Assert.Equal("Rect1", Symbols[0].Name);
            Assert.IsNotType<PBSymLib.Button>(Symbols[0]);
            // The host copies each file to ".bak" before processing it, so the backup equals the
            // text written in the constructor.
            Assert.Equal(before, File.ReadAllText(displayPath + ".bak"));
        } // ButtonsReplaceIgnoringCaseAndSaveAfterBackup

        [Fact]
        public void EntriesOnlyLeavesDisplays()
        {
            string before = File.ReadAllText(displayPath);
            Start(bookPath, displayPath);
            Ctrl<CheckBox>("ButtonsCheck").Checked = false;

            ReplaceAll("oldsrv", "NewSrv");

            Assert.Equal(@"\\NewSrv\overview.pdi", Entry.Action);
            // The display is compared with its handwritten text. Any save through XmlSerializer
            // would rewrite its layout, so equality shows the display was neither opened nor
            // saved.
            Assert.Equal(before, File.ReadAllText(displayPath));
        } // EntriesOnlyLeavesDisplays

        [Fact]
        public void CaseSensitiveAndMatchWholeString()
        {
            Start(bookPath, displayPath);
            Ctrl<CheckBox>("CaseSensitiveCheck").Checked = true;
            // With case sensitivity on, "oldsrv" matches only the button's lowercase action, so
            // the entry keeps "OldSrv".
            ReplaceAll("oldsrv", "a");
            Assert.Equal(@"\\a\unit2.pdi", ButtonDef.Action);
            Assert.Equal(@"\\OldSrv\overview.pdi", Entry.Action);

            Ctrl<CheckBox>("CaseSensitiveCheck").Checked = false;
            Ctrl<CheckBox>("MatchWholeStringCheck").Checked = true;
            // "overview.pdi" is only part of the entry's action, so whole-string matching leaves
            // it unchanged.
            ReplaceAll("overview.pdi", "b");
            Assert.Equal(@"\\OldSrv\overview.pdi", Entry.Action);
            // Case sensitivity is off again, so the uppercase full action matches and the whole
            // action becomes "c.pdi".
            ReplaceAll(@"\\OLDSRV\OVERVIEW.PDI", "c.pdi");
            Assert.Equal("c.pdi", Entry.Action);
        } // CaseSensitiveAndMatchWholeString

        [Fact]
        public void LinkOptionsCheckedSetUncheckedClearGreyKeeps()
        {
            Start(bookPath, displayPath);
            CheckBox newWindow = Ctrl<CheckBox>("NewWindowCheck");
            CheckBox relativePath = Ctrl<CheckBox>("RelativePathCheck");
            CheckBox ignoreShellCmd = Ctrl<CheckBox>("IgnoreShellCmdCheck");
            Assert.False(newWindow.Enabled);
            Ctrl<CheckBox>("OptionCheck").Checked = true;
            Ctrl<CheckBox>("OptionOnlyCheck").Checked = true;
            Assert.True(newWindow.Enabled && relativePath.Enabled && ignoreShellCmd.Enabled);
            Assert.False(Ctrl<TextBox>("SourceStringText").Enabled);

            newWindow.CheckState = CheckState.Unchecked;
            // Reads a private field by name; if it is renamed, GetField returns null and this line
            // throws.
            ToolTip newWindowToolTip = (ToolTip)typeof(PBPlugInCtrl).GetField("newWindowToolTip",
                BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tool.PlugIn);
            Assert.Equal("Uncheck this option for all buttons", newWindowToolTip.GetToolTip(newWindow));
            relativePath.CheckState = CheckState.Checked;
            // Unchecked clears a flag and Checked sets it. The ignore-shell-command box is left as
            // found, and that flag is kept. The button goes from NewWindow|Ignore to
            // Relative|Ignore and the entry from Ignore to Relative|Ignore. The actions stay as
            // they were because only options are changed.
            ReplaceAll("oldsrv", "NewSrv");
            // The two libraries give the same options different values (pbRelativePath is 2 for
            // buttons and 1 for entries), so each is compared with its own enum.
            Assert.Equal(PBSymLib.pbLinkOptions.pbRelativePath | PBSymLib.pbLinkOptions.pbIgnoreShellCmd, ButtonDef.Options);
            Assert.Equal(PBObjLib.pbLinkOptions.pbRelativePath | PBObjLib.pbLinkOptions.pbIgnoreShellCmd, Entry.Options);
            Assert.Equal(@"\\oldsrv\unit2.pdi", ButtonDef.Action);
            Assert.Equal(@"\\OldSrv\overview.pdi", Entry.Action);

            newWindow.CheckState = CheckState.Checked;
            relativePath.CheckState = CheckState.Indeterminate;
            ignoreShellCmd.CheckState = CheckState.Unchecked;
            // Indeterminate keeps the flag. Button Relative|Ignore becomes NewWindow|Relative. The
            // entry has no new-window flag, so Relative|Ignore becomes just Relative.
            ReplaceAll("oldsrv", "NewSrv");
            Assert.Equal(PBSymLib.pbLinkOptions.pbActionInNewWindow | PBSymLib.pbLinkOptions.pbRelativePath, ButtonDef.Options);
            Assert.Equal(PBObjLib.pbLinkOptions.pbRelativePath, Entry.Options);

            Ctrl<CheckBox>("OptionCheck").Checked = false;
            Assert.False(newWindow.Enabled || Ctrl<CheckBox>("OptionOnlyCheck").Checked);
            Assert.True(Ctrl<TextBox>("SourceStringText").Enabled);
        } // LinkOptionsCheckedSetUncheckedClearGreyKeeps

        [Fact]
        public void NoFilesNoReplaceAll()
        {
            Start();
            // The host passes an empty list to FilesAdded, and Replace All must stay disabled.
            Assert.False(Ctrl<Button>("ReplaceAllButton").Enabled);
        } // NoFilesNoReplaceAll

        [Fact]
        public void RefusedActionsShownInErrorDialogOnce()
        {
            Start(bookPath, displayPath);
            List<string> shown = new List<string>();
            // A Windows Forms timer ticks on the UI thread every 100 ms, recording and then
            // closing any ErrorDialog it finds.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                ErrorDialog dlg = System.Windows.Forms.Application.OpenForms.OfType<ErrorDialog>().FirstOrDefault();
                if (dlg != null)
                {
                    shown.Add(dlg.Text);
                    shown.AddRange(((ListBox)dlg.Controls.Find("ErrorList", true)[0]).Items.Cast<string>());
                    dlg.Close();
                }
            };
            timer.Start();

            // Replacing the button's whole action with an empty string is refused by
            // SetDefinition. The entry's action does not contain the search text, so only one
            // error arises.
            ReplaceAll(@"\\oldsrv\unit2.pdi", "");
            ReplaceAll("nothing", "");
            timer.Stop();

            // Only one title and one line are expected, so the second run, which matches nothing,
            // must not show the earlier error again.
            Assert.Equal(new[] { "Action Search and Replace", "Btn1: The action is empty" }, shown);
            // SetDefinition throws before assigning, so the saved action is unchanged.
            Assert.Equal(@"\\oldsrv\unit2.pdi", ButtonDef.Action);
        } // RefusedActionsShownInErrorDialogOnce
    } // class ReplaceAllTests
} // namespace OSIsoft.PBSupportToolPlugIn.ButtonActionSearchAndReplace.Tests
