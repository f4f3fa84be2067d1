/*
 * Gives the host tool a panel that rewrites the action text of workbook entries and button
 * symbols, and can also set or clear link option flags on them. Clicking Replace All asks the host
 * to start an iteration. The host then calls back ProcessWorkbook or ProcessSymbol, which pass
 * action text through SearchAndReplace and apply the three-state option checkboxes. Write-back
 * failures gather in errorList, are shown in a dialog once host.Start returns, and are then
 * cleared. FilesAdded and the checkbox handlers keep the button and the dependent controls enabled
 * in step with the user's choices.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using OSIsoft.PBSupportToolInterfaces;
using PBSymLib;
using PBObjLib;
using System.Text.RegularExpressions;
using System.Collections;


namespace OSIsoft.PBSupportToolPlugIn.ButtonActionSearchAndReplace
{
    [IsPlugIn]
    public partial class PBPlugInCtrl : UserControl, IPlugInCtrl
    {
        /// <summary>
        /// Host supplied through the Host setter; ReplaceAllButton_Click uses it to start an
        /// iteration, so Host must be set before the button is clicked.
        /// </summary>
        IHost host;
        /// <summary>
        /// Application object handed in through PBApplication.
        /// </summary>
        private PBObjLib.Application pbapp;
        /// <summary>
        /// Collects one "name: message" line per entry or button whose write-back threw during the
        /// current run; ReplaceAllButton_Click shows it and then empties it.
        /// </summary>
        List<string> errorList = new List<string>();


        public PBPlugInCtrl()
        {
            InitializeComponent();
        } // PBPlugInCtrl

        #region IPlugInCtrl Members

        public string CategoryParent
        {
            get
            {
                return ("Tools");
            }
        }


        public string ToolName
        {
            get
            {
                return "Action Search and Replace";
            }
        }


        public UserControl PlugInUserControl
        {
            get
            {
                return this;
            }
        }


        public string HelpText
        {
            get
            {
                return string.Empty;
            }
        }


        public IHost Host
        {
            set
            {
                this.host = value;
            }
        }


        public bool RequiresFiles
        {
            get
            {
                return true;
            }
        }


        public bool ShouldBackup
        {
            get
            {
                return true;
            }
        }

        
        public object PBApplication
        {
            set
            {
                // A direct cast, so a value of another type throws InvalidCastException here,
                // while null is stored as null.
                this.pbapp = (PBObjLib.Application)value;
            } // accessor
        }

        
        /// <summary>
        /// Enables Replace All only when at least one file is loaded and returns that state; an
        /// empty list disables it and returns false, and a null list throws NullReferenceException.
        /// </summary>
        public bool FilesAdded(System.Collections.ArrayList files)
        {
            if (files.Count > 0)
            {
                ReplaceAllButton.Enabled = true;
            }
            else
            {
                ReplaceAllButton.Enabled = false;
            }
            return (ReplaceAllButton.Enabled);
        }


        /// <summary>
        /// Does nothing unless Entries is checked, and returns true in every case.
        /// </summary>
        public bool ProcessWorkbook(object book)
        {
            if (this.EntriesCheck.Checked)
            {
                // With as, a book that is not a ProcBook yields null, and the foreach below then
                // throws NullReferenceException.
                PBObjLib.ProcBook workbook = book as ProcBook;

                foreach (Entry entry in workbook.Entries)
                {
                    // When Option Only is off, the action text is rewritten; DefineAction is given
                    // the entry's own Type and Directory, so only the action changes.
                    if (OptionOnlyCheck.Checked == false)
                    {
                        // SearchAndReplace reads the text boxes and builds a new Regex on each
                        // call, so every entry uses the settings current at that moment.
                        string action = this.SearchAndReplace(entry.Action);

                        try
                        {
                            entry.DefineAction(entry.Type, action, entry.Directory);
                        }

                        catch (Exception e)
                        {
                            // Only DefineAction is guarded, so one failing entry is logged and the
                            // loop moves on to the next one.
                            errorList.Add(entry.Label + ": " + e.Message);
                        } // try - catch
                    }

                    // Entries have no new-window flag here, so only the relative path and ignore
                    // shell command boxes are applied; these flag edits are outside the try, so
                    // their exceptions reach the caller.
                    if (OptionCheck.Checked)
                    {
                        CheckState relPathState = RelativePathCheck.CheckState;
                        CheckState ignoreState = IgnoreShellCmdCheck.CheckState;

                        // Three-state mapping: Unchecked clears the bit by ANDing with its
                        // complement, Checked sets it with OR, and Indeterminate keeps it; for
                        // example, Options holding pbRelativePath plus another flag keeps only the
                        // other flag when Unchecked.
                        switch (relPathState)
                        {
                            case CheckState.Unchecked:
                                entry.Options &= ~PBObjLib.pbLinkOptions.pbRelativePath;
                                break;
                            case CheckState.Checked:
                                entry.Options |= PBObjLib.pbLinkOptions.pbRelativePath;
                                break;
                            case CheckState.Indeterminate:
                                break;
                        }

                        switch (ignoreState)
                        {
                            case CheckState.Indeterminate:
                                break;
                            case CheckState.Unchecked:
                                entry.Options &= ~PBObjLib.pbLinkOptions.pbIgnoreShellCmd;
                                break;
                            case CheckState.Checked:
                                entry.Options |= PBObjLib.pbLinkOptions.pbIgnoreShellCmd;
                                break;
                            default:
                                break;
                        }
                    }
                } // for each entry
            }
            return true;
        } // ProcessWorkbook


        public bool ProcessDisplay(object display, object book)
        {
            return true;
        }

        
        public void ProcessFilename(string filename, PBSupportToolTypes.PBFileType filetype)
        {
            return;
        }


        /// <summary>
        /// Acts only on button symbols when Buttons is checked; every other symbol type falls
        /// through to default, and the method always returns true.
        /// </summary>
        public bool ProcessSymbol(object symbolAsObj, object display)
        {
            if (this.ButtonsCheck.Checked)
            {
                // A non-Symbol argument becomes null through as, and reading symbol.Type then
                // throws.
                Symbol symbol = symbolAsObj as Symbol;

                switch (symbol.Type)
                {
                    case (int)PBObjLib.pbSymbolTypes.pbButtonSymbol:
                        // The cast is valid because the case label has already matched the button
                        // symbol type.
                        PBSymLib.Button button = (PBSymLib.Button)symbol;
                        // All edits go to def, which reaches the button only through the
                        // SetDefinition call at the end of this case.
                        PBSymLib.ButtonDefinition def = button.GetDefinition();
                        if (OptionOnlyCheck.Checked == false)
                        {
                            def.Action = SearchAndReplace(def.Action);
                        }
                        if (OptionCheck.Checked)
                        {
                            // Writes the integer option value to the console before and after the
                            // changes, for comparing the flags.
                            int opt = (int)def.Options;
                            System.Console.WriteLine("before option = " + opt);
                            CheckState newWindowState = NewWindowCheck.CheckState;
                            CheckState relPathState = RelativePathCheck.CheckState;
                            CheckState ignoreState = IgnoreShellCmdCheck.CheckState;

                            // Same three-state mapping as for entries, plus the new window flag,
                            // which only buttons have.
                            switch (newWindowState)
                            {
                                case CheckState.Unchecked:
                                    def.Options &= ~PBSymLib.pbLinkOptions.pbActionInNewWindow;
                                    break;
                                case CheckState.Checked:
                                    def.Options |= PBSymLib.pbLinkOptions.pbActionInNewWindow;
                                    break;
                                case CheckState.Indeterminate:
                                    break;
                            }

                            switch (relPathState)
                            {
                                case CheckState.Unchecked:
                                    def.Options &= ~PBSymLib.pbLinkOptions.pbRelativePath;
                                    break;
                                case CheckState.Checked:
                                    def.Options |= PBSymLib.pbLinkOptions.pbRelativePath;
                                    break;
                                case CheckState.Indeterminate:
                                    break;
                            }
                            switch (ignoreState)
                            {
                                case CheckState.Unchecked:
                                    def.Options &= ~PBSymLib.pbLinkOptions.pbIgnoreShellCmd;
                                    break;
                                case CheckState.Checked:
                                    def.Options |= PBSymLib.pbLinkOptions.pbIgnoreShellCmd;
                                    break;
                                case CheckState.Indeterminate:
                                    break;
                            }
                            opt = (int)def.Options;
                            System.Console.WriteLine("after option = " + opt);
                        } // option check
                        // Runs whichever branches applied; a throw is logged under the symbol name
                        // so the host can continue with other symbols.
                        try
                        {
                            button.SetDefinition(def);
                        } // try
                        catch (Exception e)
                        {
                            errorList.Add(symbol.Name + ": " + e.Message);
                        }// catch
                        break;
                    default:
                        break;
                } // switch

            }

            return true;
        } // ProcessSymbol


        public bool NoMoreSymbols()
        {
            return true;
        } // NoMoreSymbols


        public void NoMoreFiles()
        {
            return;
        }


        public void Activate()
        {
            return;
        }


        public void Deactivate()
        {
            return;
        }

        #endregion IPlugInCtrl

        #region Search and Replace

        /// <summary>
        /// Treats the source text as a literal, not a pattern, and replaces every match in oldStr
        /// with the replace text; a null oldStr makes Regex.Replace throw ArgumentNullException.
        /// </summary>
        private string SearchAndReplace(string oldStr)
        {
            Regex regex;
            RegexOptions options = RegexOptions.None;
            // When Case Sensitive is unchecked, searching "RUN" also matches "run".
            if (CaseSensitiveCheck.Checked == false)
            {
                options = RegexOptions.IgnoreCase;
            }

            // Special characters in the search string is quoted for working in regex
            String SearchStr = Regex.Escape(SourceStringText.Text);

            // Escaping makes "a.b" match only "a.b" and not "axb"; an empty search text matches at
            // every position, so with replace "x" the action "ab" becomes "xaxbx".
            if (MatchWholeStringCheck.Checked)
            {
                // The anchors replace only an action that equals the search text, so "run" is
                // replaced while "run.exe" is left unchanged; a single trailing newline still
                // matches because $ accepts it.
                regex = new Regex("^"+SearchStr+"$", options);
            }
            else
            {
                // Replaces every occurrence: searching "a" with replace "b" turns "a a" into "b
                // b".
                regex = new Regex(SearchStr, options);
            } // match whole string check
            // The replace text is not escaped, so substitution sequences in it such as $0 are
            // expanded by Regex.Replace.
            return (regex.Replace(oldStr, ReplaceStringText.Text));
        } // searchAndReplace

        #endregion // Search and Replace

        #region Error Support

        /// <summary>
        /// Builds the dialog every time but shows it modally only when errors were collected,
        /// centred on the parent.
        /// </summary>
        private void DisplayErrors()
        {
            ErrorDialog dlg = new ErrorDialog("Action Search and Replace", this.errorList);
            dlg.StartPosition = FormStartPosition.CenterParent;

            if (errorList.Count > 0)
            {
                dlg.ShowDialog();
            }
        } // DisplayErrors

        #endregion

        #region Event Handlers

        /// <summary>
        /// When both Buttons and Entries are checked, only the button iteration is requested; when
        /// neither is checked, nothing is started but the error step below still runs.
        /// </summary>
        private void ReplaceAllButton_Click(object sender, EventArgs e)
        {
            if (this.ButtonsCheck.Checked)
            {
                host.Start(PBSupportToolTypes.IterationSupport.SwitchButtons);
            }
            else if (this.EntriesCheck.Checked)
            {
                host.Start(PBSupportToolTypes.IterationSupport.Entries);
            }

            // The dialog is modal, so it closes before the list is cleared, and the next run
            // starts with an empty list.
            DisplayErrors();
            errorList.Clear();
        } // ReplaceAllButton_Click


        private void PBPlugInCtrl_Load(object sender, EventArgs e)
        {
            // Stays disabled until FilesAdded reports at least one file.
            this.ReplaceAllButton.Enabled = false;
        }


        /// <summary>
        /// New Window is enabled only while both Buttons and Option are checked, since only button
        /// definitions carry that flag.
        /// </summary>
        private void ButtonsCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ButtonsCheck.Checked == true) 
            {
                if (OptionCheck.Checked == true)
                    this.NewWindowCheck.Enabled = true;
            }
            else
            {
                this.NewWindowCheck.Enabled = false;
            }
        }


        /// <summary>
        /// Enables or disables the three option boxes and Option Only together, and makes their
        /// tooltips show even when the panel is inactive.
        /// </summary>
        private void OptionCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (OptionCheck.Checked == true) {
                this.NewWindowCheck.Enabled = true;
                this.RelativePathCheck.Enabled = true;
                this.IgnoreShellCmdCheck.Enabled = true;
                this.OptionOnlyCheck.Enabled = true;
                this.newWindowToolTip.ShowAlways = true;
                this.relativePathToolTip.ShowAlways = true;
                this.ignoreShellCmdToolTip.ShowAlways = true;
            }
            else
            {
                this.NewWindowCheck.Enabled = false;
                this.RelativePathCheck.Enabled = false;
                this.IgnoreShellCmdCheck.Enabled = false;
                // Clearing Option Only fires OptionOnlyCheck_CheckedChanged, which re-enables the
                // text fields, so turning options off always leaves text replacement active.
                this.OptionOnlyCheck.Checked = false;
                this.OptionOnlyCheck.Enabled = false;
                this.newWindowToolTip.ShowAlways = false;
                this.relativePathToolTip.ShowAlways = false;
                this.ignoreShellCmdToolTip.ShowAlways = false;
            }
        }


        /// <summary>
        /// In option-only mode the search settings are disabled, because action text is not
        /// rewritten in that mode.
        /// </summary>
        private void OptionOnlyCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (OptionOnlyCheck.Checked == true)
            {
                this.ReplaceStringText.Enabled = false;
                this.SourceStringText.Enabled = false;
                this.MatchWholeStringCheck.Enabled = false;
                this.CaseSensitiveCheck.Enabled = false;
            }

            else
            {
                this.ReplaceStringText.Enabled = true;
                this.SourceStringText.Enabled = true;
                this.MatchWholeStringCheck.Enabled = true;
                this.CaseSensitiveCheck.Enabled = true;
            }
        }    


        /// <summary>
        /// Updates the tooltip to say what each of the three states will do to every button when
        /// the run starts.
        /// </summary>
        private void NewWindowCheck_CheckStateChanged(object sender,
            EventArgs e)
        {
            switch (NewWindowCheck.CheckState)
            {
                case CheckState.Unchecked:
                    newWindowToolTip.SetToolTip(this.NewWindowCheck,
                        "Uncheck this option for all buttons");
                    break;
                case CheckState.Checked:
                    newWindowToolTip.SetToolTip(this.NewWindowCheck,
                        "Check this option for all buttons");
                    break;
                case CheckState.Indeterminate:
                    newWindowToolTip.SetToolTip(this.NewWindowCheck,
                        "Current settings for this option will not be changed");
                    break;
            }
        }


        /// <summary>
        /// Same as the new window tooltip, but for entries and buttons alike.
        /// </summary>
        private void RelativePathCheck_CheckStateChanged(object sender,
            EventArgs e)
        {
            switch (RelativePathCheck.CheckState)
            {
                case CheckState.Unchecked:
                    relativePathToolTip.SetToolTip(this.RelativePathCheck,
                        "Uncheck this option for all entries/buttons");
                    break;
                case CheckState.Checked:
                    relativePathToolTip.SetToolTip(this.RelativePathCheck,
                        "Check this option for all entries/buttons");
                    break;
                case CheckState.Indeterminate:
                    relativePathToolTip.SetToolTip(this.RelativePathCheck,
                        "Current settings for this option will not be changed");
                    break;
            }
        }


        /// <summary>
        /// Mirrors the relative path tooltip for the ignore shell command flag.
        /// </summary>
        private void IgnoreShellCmdCheck_CheckStateChanged(object sender,
            EventArgs e)
        {
            switch (IgnoreShellCmdCheck.CheckState)
            {
                case CheckState.Unchecked:
                    ignoreShellCmdToolTip.SetToolTip(this.IgnoreShellCmdCheck,
                        "Uncheck this option for all entries/buttons");
                    break;
                case CheckState.Checked:
                    ignoreShellCmdToolTip.SetToolTip(this.IgnoreShellCmdCheck,
                        "Check this option for all entries/buttons");
                    break;
                case CheckState.Indeterminate:
                    ignoreShellCmdToolTip.SetToolTip(this.IgnoreShellCmdCheck,
                        "Current settings for this option will not be changed");
                    break;
            }
        }
        #endregion // Event Handlers
    } // class PBPlugInCtrl
} // namespace OSIsoft.PBSupportToolPlugIn.ButtonActionSearchAndReplace
