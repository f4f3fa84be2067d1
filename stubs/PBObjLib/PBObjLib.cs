// Stand-in for PI ProcessBook's object model (the PBObjLib and PBSymLib COM libraries): only the members that
// PBPlugIn.cs and the Support Tool stand-in use. Workbooks (.pib) and displays (.pdi) are plain XML files of
// its own; real ProcessBook files are not read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace PBObjLib
{
    public enum pbSymbolTypes
    {
        pbButtonSymbol = 13
    } // pbSymbolTypes

    [Flags]
    public enum pbLinkOptions
    {
        pbRelativePath = 1,
        pbIgnoreShellCmd = 2
    } // pbLinkOptions


    /// <summary>
    /// Opens and saves workbooks (ProcBook) and displays (Display).
    /// </summary>
    public class Application
    {
        public T Open<T>(string path)
        {
            using (Stream stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        } // Open

        public void Save(object document, string path)
        {
            using (Stream stream = File.Create(path))
            {
                new XmlSerializer(document.GetType()).Serialize(stream, document);
            }
        } // Save
    } // class Application


    public class ProcBook
    {
        [XmlElement("Entry")]
        public List<Entry> Entries = new List<Entry>();
    } // class ProcBook


    public class Entry
    {
        [XmlAttribute] public string Label;
        [XmlAttribute] public int Type;
        [XmlAttribute] public string Action;
        [XmlAttribute] public string Directory;
        [XmlAttribute] public pbLinkOptions Options;

        public void DefineAction(int type, string action, string directory)
        {
            if (string.IsNullOrEmpty(action))
            {
                throw new ArgumentException("The action is empty");
            }
            Type = type;
            Action = action;
            Directory = directory;
        } // DefineAction
    } // class Entry


    public class Display
    {
        [XmlElement("Symbol", typeof(Symbol))]
        [XmlElement("Button", typeof(PBSymLib.Button))]
        public List<Symbol> Symbols = new List<Symbol>();
    } // class Display


    public class Symbol
    {
        [XmlAttribute] public string Name;
        [XmlAttribute] public int Type;
    } // class Symbol
} // namespace PBObjLib


namespace PBSymLib
{
    [Flags]
    public enum pbLinkOptions
    {
        pbActionInNewWindow = 1,
        pbRelativePath = 2,
        pbIgnoreShellCmd = 4
    } // pbLinkOptions


    public class ButtonDefinition
    {
        [XmlAttribute] public string Action;
        [XmlAttribute] public pbLinkOptions Options;

        internal ButtonDefinition Copy()
        {
            return (ButtonDefinition)MemberwiseClone();
        } // Copy
    } // class ButtonDefinition


    public class Button : PBObjLib.Symbol
    {
        public ButtonDefinition Definition = new ButtonDefinition();

        public Button()
        {
            Type = (int)PBObjLib.pbSymbolTypes.pbButtonSymbol;
        } // Button

        public ButtonDefinition GetDefinition()
        {
            return Definition.Copy();
        } // GetDefinition

        public void SetDefinition(ButtonDefinition def)
        {
            if (string.IsNullOrEmpty(def.Action))
            {
                throw new ArgumentException("The action is empty");
            }
            Definition = def.Copy();
        } // SetDefinition
    } // class Button
} // namespace PBSymLib
