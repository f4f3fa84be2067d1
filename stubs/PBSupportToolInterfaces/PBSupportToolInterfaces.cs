// Stand-in for the PI ProcessBook Support Tool's plug-in interface library (OSIsoft.PBSupportToolInterfaces):
// only what the Action Search and Replace plug-in uses, written from its caller PBPlugIn.cs.
using System;
using System.Collections;
using System.Windows.Forms;

namespace OSIsoft.PBSupportToolInterfaces
{
    /// <summary>
    /// Marks the class of a plug-in assembly that the Support Tool loads.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class IsPlugInAttribute : Attribute
    {
    } // class IsPlugInAttribute


    public static class PBSupportToolTypes
    {
        public enum PBFileType
        {
            Workbook,   // .pib
            Display     // .pdi
        } // PBFileType

        public enum IterationSupport
        {
            SwitchButtons,  // every file: workbooks, displays and their symbols
            Entries         // workbooks only
        } // IterationSupport
    } // class PBSupportToolTypes


    /// <summary>
    /// The Support Tool: a plug-in asks it to walk the chosen files.
    /// </summary>
    public interface IHost
    {
        void Start(PBSupportToolTypes.IterationSupport iteration);
    } // interface IHost


    /// <summary>
    /// A plug-in: the host lists, shows and calls it back for each file, workbook, display and symbol.
    /// </summary>
    public interface IPlugInCtrl
    {
        string CategoryParent { get; }
        string ToolName { get; }
        UserControl PlugInUserControl { get; }
        string HelpText { get; }
        IHost Host { set; }
        bool RequiresFiles { get; }
        bool ShouldBackup { get; }
        object PBApplication { set; }
        bool FilesAdded(ArrayList files);
        bool ProcessWorkbook(object book);
        bool ProcessDisplay(object display, object book);
        void ProcessFilename(string filename, PBSupportToolTypes.PBFileType filetype);
        bool ProcessSymbol(object symbolAsObj, object display);
        bool NoMoreSymbols();
        void NoMoreFiles();
        void Activate();
        void Deactivate();
    } // interface IPlugInCtrl
} // namespace OSIsoft.PBSupportToolInterfaces
