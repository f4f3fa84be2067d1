namespace OSIsoft.PBSupportToolPlugIn.ButtonActionSearchAndReplace
{
    partial class PBPlugInCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PBPlugInCtrl));
            this.ReplaceAllButton = new System.Windows.Forms.Button();
            this.ReplaceLabel = new System.Windows.Forms.Label();
            this.SourceLabel = new System.Windows.Forms.Label();
            this.CaseSensitiveCheck = new System.Windows.Forms.CheckBox();
            this.MatchWholeStringCheck = new System.Windows.Forms.CheckBox();
            this.ReplaceStringText = new System.Windows.Forms.TextBox();
            this.SourceStringText = new System.Windows.Forms.TextBox();
            this.RelativePathCheck = new System.Windows.Forms.CheckBox();
            this.OptionOnlyCheck = new System.Windows.Forms.CheckBox();
            this.NewWindowCheck = new System.Windows.Forms.CheckBox();
            this.OptionCheck = new System.Windows.Forms.CheckBox();
            this.newWindowToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.relativePathToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.EntriesCheck = new System.Windows.Forms.CheckBox();
            this.ButtonsCheck = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.IgnoreShellCmdCheck = new System.Windows.Forms.CheckBox();
            this.ignoreShellCmdToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReplaceAllButton
            // 
            resources.ApplyResources(this.ReplaceAllButton, "ReplaceAllButton");
            this.ReplaceAllButton.Name = "ReplaceAllButton";
            this.ReplaceAllButton.UseVisualStyleBackColor = true;
            this.ReplaceAllButton.Click += new System.EventHandler(this.ReplaceAllButton_Click);
            // 
            // ReplaceLabel
            // 
            resources.ApplyResources(this.ReplaceLabel, "ReplaceLabel");
            this.ReplaceLabel.Name = "ReplaceLabel";
            // 
            // SourceLabel
            // 
            resources.ApplyResources(this.SourceLabel, "SourceLabel");
            this.SourceLabel.Name = "SourceLabel";
            // 
            // CaseSensitiveCheck
            // 
            resources.ApplyResources(this.CaseSensitiveCheck, "CaseSensitiveCheck");
            this.CaseSensitiveCheck.Name = "CaseSensitiveCheck";
            this.CaseSensitiveCheck.UseVisualStyleBackColor = true;
            // 
            // MatchWholeStringCheck
            // 
            resources.ApplyResources(this.MatchWholeStringCheck, "MatchWholeStringCheck");
            this.MatchWholeStringCheck.Name = "MatchWholeStringCheck";
            this.MatchWholeStringCheck.UseVisualStyleBackColor = true;
            // 
            // ReplaceStringText
            // 
            resources.ApplyResources(this.ReplaceStringText, "ReplaceStringText");
            this.ReplaceStringText.Name = "ReplaceStringText";
            // 
            // SourceStringText
            // 
            resources.ApplyResources(this.SourceStringText, "SourceStringText");
            this.SourceStringText.Name = "SourceStringText";
            // 
            // RelativePathCheck
            // 
            resources.ApplyResources(this.RelativePathCheck, "RelativePathCheck");
            this.RelativePathCheck.Checked = true;
            this.RelativePathCheck.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.RelativePathCheck.Name = "RelativePathCheck";
            this.RelativePathCheck.ThreeState = true;
            this.relativePathToolTip.SetToolTip(this.RelativePathCheck, resources.GetString("RelativePathCheck.ToolTip"));
            this.RelativePathCheck.UseVisualStyleBackColor = true;
            this.RelativePathCheck.CheckStateChanged += new System.EventHandler(this.RelativePathCheck_CheckStateChanged);
            // 
            // OptionOnlyCheck
            // 
            resources.ApplyResources(this.OptionOnlyCheck, "OptionOnlyCheck");
            this.OptionOnlyCheck.Name = "OptionOnlyCheck";
            this.OptionOnlyCheck.UseVisualStyleBackColor = true;
            this.OptionOnlyCheck.CheckedChanged += new System.EventHandler(this.OptionOnlyCheck_CheckedChanged);
            // 
            // NewWindowCheck
            // 
            resources.ApplyResources(this.NewWindowCheck, "NewWindowCheck");
            this.NewWindowCheck.Checked = true;
            this.NewWindowCheck.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.NewWindowCheck.Name = "NewWindowCheck";
            this.NewWindowCheck.ThreeState = true;
            this.newWindowToolTip.SetToolTip(this.NewWindowCheck, resources.GetString("NewWindowCheck.ToolTip"));
            this.NewWindowCheck.UseVisualStyleBackColor = true;
            this.NewWindowCheck.CheckStateChanged += new System.EventHandler(this.NewWindowCheck_CheckStateChanged);
            // 
            // OptionCheck
            // 
            resources.ApplyResources(this.OptionCheck, "OptionCheck");
            this.OptionCheck.Name = "OptionCheck";
            this.OptionCheck.UseVisualStyleBackColor = true;
            this.OptionCheck.CheckedChanged += new System.EventHandler(this.OptionCheck_CheckedChanged);
            // 
            // newWindowToolTip
            // 
            this.newWindowToolTip.AutomaticDelay = 800;
            this.newWindowToolTip.AutoPopDelay = 2000;
            this.newWindowToolTip.InitialDelay = 400;
            this.newWindowToolTip.ReshowDelay = 160;
            // 
            // relativePathToolTip
            // 
            this.relativePathToolTip.AutomaticDelay = 800;
            this.relativePathToolTip.AutoPopDelay = 2000;
            this.relativePathToolTip.InitialDelay = 400;
            this.relativePathToolTip.ReshowDelay = 160;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // EntriesCheck
            // 
            resources.ApplyResources(this.EntriesCheck, "EntriesCheck");
            this.EntriesCheck.Checked = true;
            this.EntriesCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EntriesCheck.Name = "EntriesCheck";
            this.EntriesCheck.UseVisualStyleBackColor = true;
            // 
            // ButtonsCheck
            // 
            resources.ApplyResources(this.ButtonsCheck, "ButtonsCheck");
            this.ButtonsCheck.Checked = true;
            this.ButtonsCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ButtonsCheck.Name = "ButtonsCheck";
            this.ButtonsCheck.UseVisualStyleBackColor = true;
            this.ButtonsCheck.CheckedChanged += new System.EventHandler(this.ButtonsCheck_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ButtonsCheck);
            this.groupBox1.Controls.Add(this.ReplaceStringText);
            this.groupBox1.Controls.Add(this.EntriesCheck);
            this.groupBox1.Controls.Add(this.SourceStringText);
            this.groupBox1.Controls.Add(this.SourceLabel);
            this.groupBox1.Controls.Add(this.ReplaceLabel);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // IgnoreShellCmdCheck
            // 
            resources.ApplyResources(this.IgnoreShellCmdCheck, "IgnoreShellCmdCheck");
            this.IgnoreShellCmdCheck.Checked = true;
            this.IgnoreShellCmdCheck.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.IgnoreShellCmdCheck.Name = "IgnoreShellCmdCheck";
            this.IgnoreShellCmdCheck.ThreeState = true;
            this.ignoreShellCmdToolTip.SetToolTip(this.IgnoreShellCmdCheck, resources.GetString("IgnoreShellCmdCheck.ToolTip"));
            this.IgnoreShellCmdCheck.UseVisualStyleBackColor = true;
            this.IgnoreShellCmdCheck.CheckStateChanged += new System.EventHandler(this.IgnoreShellCmdCheck_CheckStateChanged);
            // 
            // ignoreShellCmdToolTip
            // 
            this.ignoreShellCmdToolTip.AutomaticDelay = 800;
            this.ignoreShellCmdToolTip.AutoPopDelay = 2000;
            this.ignoreShellCmdToolTip.InitialDelay = 400;
            this.ignoreShellCmdToolTip.ReshowDelay = 160;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.IgnoreShellCmdCheck);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OptionCheck);
            this.Controls.Add(this.NewWindowCheck);
            this.Controls.Add(this.RelativePathCheck);
            this.Controls.Add(this.OptionOnlyCheck);
            this.Controls.Add(this.CaseSensitiveCheck);
            this.Controls.Add(this.MatchWholeStringCheck);
            this.Controls.Add(this.ReplaceAllButton);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "PBPlugInCtrl";
            this.Load += new System.EventHandler(this.PBPlugInCtrl_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    

        #endregion

        private System.Windows.Forms.Button ReplaceAllButton;
        private System.Windows.Forms.Label ReplaceLabel;
        private System.Windows.Forms.Label SourceLabel;
        private System.Windows.Forms.CheckBox CaseSensitiveCheck;
        private System.Windows.Forms.CheckBox MatchWholeStringCheck;
        private System.Windows.Forms.TextBox ReplaceStringText;
        private System.Windows.Forms.TextBox SourceStringText;
        private System.Windows.Forms.CheckBox RelativePathCheck;
        private System.Windows.Forms.CheckBox OptionOnlyCheck;
        private System.Windows.Forms.CheckBox NewWindowCheck;
        private System.Windows.Forms.CheckBox OptionCheck;
        private System.Windows.Forms.ToolTip newWindowToolTip;
        private System.Windows.Forms.ToolTip relativePathToolTip;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox EntriesCheck;
        private System.Windows.Forms.CheckBox ButtonsCheck;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox IgnoreShellCmdCheck;
        private System.Windows.Forms.ToolTip ignoreShellCmdToolTip;
    }
}
