// Stand-in for the PI ProcessBook Support Tool (the host program): it loads the plug-in marked [IsPlugIn] from
// the *PlugIn.dll files beside it, hands it the ProcessBook files named on the command line and, when the
// plug-in asks, walks those files and calls the plug-in back for each workbook, display and symbol.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OSIsoft.PBSupportToolInterfaces;

namespace OSIsoft.PBSupportTool
{
    public class SupportTool : Form, IHost
    {
        public readonly IPlugInCtrl PlugIn;
        private PBObjLib.Application pbapp = new PBObjLib.Application();
        private List<string> files;


        [STAThread]
        static void Main(string[] args)
        {
            System.Windows.Forms.Application.Run(new SupportTool(args));
        } // Main


        public SupportTool(IEnumerable<string> files)
        {
            this.files = new List<string>(files);
            this.PlugIn = FindPlugIn();
            this.PlugIn.PBApplication = this.pbapp;
            this.PlugIn.Host = this;

            UserControl ctrl = this.PlugIn.PlugInUserControl;
            this.Text = this.PlugIn.CategoryParent + " - " + this.PlugIn.ToolName;
            this.ClientSize = ctrl.Size;
            this.Controls.Add(ctrl);
            if (this.PlugIn.HelpText.Length > 0)
            {
                new ToolTip().SetToolTip(ctrl, this.PlugIn.HelpText);
            }
            this.Shown += delegate
            {
                this.PlugIn.Activate();
                if (this.PlugIn.RequiresFiles)
                {
                    this.PlugIn.FilesAdded(new ArrayList(this.files));
                }
            };
            this.FormClosed += delegate { this.PlugIn.Deactivate(); };
        } // SupportTool


        private static IPlugInCtrl FindPlugIn()
        {
            foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*PlugIn.dll"))
            {
                foreach (Type type in Assembly.LoadFrom(dll).GetTypes())
                {
                    if (type.IsDefined(typeof(IsPlugInAttribute), false) && typeof(IPlugInCtrl).IsAssignableFrom(type))
                    {
                        return (IPlugInCtrl)Activator.CreateInstance(type);
                    }
                }
            }
            throw new InvalidOperationException("No plug-in found");
        } // FindPlugIn


        #region IHost Members

        public void Start(PBSupportToolTypes.IterationSupport iteration)
        {
            foreach (string path in this.files)
            {
                if (this.PlugIn.ShouldBackup)
                {
                    File.Copy(path, path + ".bak", true);
                }

                if (Path.GetExtension(path).ToLower() == ".pib")
                {
                    this.PlugIn.ProcessFilename(path, PBSupportToolTypes.PBFileType.Workbook);
                    PBObjLib.ProcBook book = this.pbapp.Open<PBObjLib.ProcBook>(path);
                    this.PlugIn.ProcessWorkbook(book);
                    this.pbapp.Save(book, path);
                }
                else if (iteration == PBSupportToolTypes.IterationSupport.SwitchButtons)
                {
                    this.PlugIn.ProcessFilename(path, PBSupportToolTypes.PBFileType.Display);
                    PBObjLib.Display display = this.pbapp.Open<PBObjLib.Display>(path);
                    this.PlugIn.ProcessDisplay(display, null);
                    foreach (PBObjLib.Symbol symbol in display.Symbols)
                    {
                        this.PlugIn.ProcessSymbol(symbol, display);
                    }
                    this.PlugIn.NoMoreSymbols();
                    this.pbapp.Save(display, path);
                }
            } // for each file
            this.PlugIn.NoMoreFiles();
        } // Start

        #endregion IHost Members
    } // class SupportTool
} // namespace OSIsoft.PBSupportTool
