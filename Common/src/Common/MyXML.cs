using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using Common.Entity;

namespace Common
{
    /// <summary>
    /// The language folder and the XML config file: macros under MyHooks (one Hook element each,
    /// its events as Cmd elements), the mouse's key list under KeyList, the update reminder flag
    /// and the editor's count. An exported macro is a file of its own with a Macro root.
    /// </summary>
    public class MyXML
    {
        public string LanFolderDir
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language"); }
        }

        public string UserLanFolderDir
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MG400", "Language"); }
        }

        /// <summary>
        /// Vista and later keep the program folder read-only, so the language files are used
        /// from a copy in the user's folder there.
        /// </summary>
        public bool IsHighSystemVersion()
        {
            return Environment.OSVersion.Version.Major >= 6;
        }

        public void CopyFolder(string sourceDir, string targetDir)
        {
            Directory.CreateDirectory(targetDir);
            foreach (string file in Directory.GetFiles(sourceDir))
                File.Copy(file, Path.Combine(targetDir, Path.GetFileName(file)), true);
            foreach (string dir in Directory.GetDirectories(sourceDir))
                CopyFolder(dir, Path.Combine(targetDir, Path.GetFileName(dir)));
        }

        /// <summary>
        /// The strings of the folder's language file (the first .xml by name), in file order.
        /// </summary>
        public List<string> GetLanguageList(string dir)
        {
            List<string> list = new List<string>();
            string[] files = Directory.GetFiles(dir, "*.xml");
            Array.Sort(files, StringComparer.Ordinal);
            if (files.Length == 0) return list;
            XmlDocument doc = new XmlDocument();
            doc.Load(files[0]);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element) list.Add(node.InnerText);
            }
            return list;
        }

        /// <summary>
        /// True when the user asked not to be reminded of firmware updates.
        /// </summary>
        public static bool IsUpdateTip(string path)
        {
            XmlNode node = Load(path).SelectSingleNode("/Config/UpdateTip");
            return node != null && node.InnerText.Trim() == "1";
        }

        public static void CheckUpdateTip(string path, int mode)
        {
            SetValue(path, "UpdateTip", mode.ToString());
        }

        public static void MacroEditorCount(string path, int count)
        {
            SetValue(path, "MacroEditorCount", count.ToString());
        }

        /// <summary>
        /// Adds a macro under the name; an entry already there stays (callers delete it first).
        /// </summary>
        public static void WriteHook(string path, string name, ArrayList cmdList)
        {
            XmlDocument doc = Load(path);
            XmlElement hooks = Child(doc.DocumentElement, "MyHooks");
            XmlElement hook = doc.CreateElement("Hook");
            hook.SetAttribute("Name", name);
            foreach (CmdKeyboardEntity cmd in cmdList) hook.AppendChild(ToXml(doc, cmd));
            hooks.AppendChild(hook);
            doc.Save(path);
        }

        /// <summary>
        /// The events of the named macro; none when there is no such macro.
        /// </summary>
        public static CmdHookWholeEntity FindHook(string path, string name)
        {
            CmdHookWholeEntity whole = new CmdHookWholeEntity();
            foreach (XmlElement hook in Hooks(Load(path)))
            {
                if (hook.GetAttribute("Name") != name) continue;
                foreach (XmlElement cmd in hook.SelectNodes("Cmd")) whole.hookWho.Add(FromXml(cmd));
                break;
            }
            return whole;
        }

        public static void DeleteHook(string path, string name)
        {
            XmlDocument doc = Load(path);
            foreach (XmlElement hook in Hooks(doc))
            {
                if (hook.GetAttribute("Name") == name) hook.ParentNode.RemoveChild(hook);
            }
            doc.Save(path);
        }

        /// <summary>
        /// Takes the macro off every key of the key list that plays it.
        /// </summary>
        public static void DeleteMacroList(string path, string name)
        {
            XmlDocument doc = Load(path);
            foreach (XmlElement key in doc.SelectNodes("/Config/KeyList/Key"))
            {
                if (key.GetAttribute("Macro") == name) key.SetAttribute("Macro", string.Empty);
            }
            doc.Save(path);
        }

        /// <summary>
        /// Writes one macro to a file of its own.
        /// </summary>
        public static void OutMacro(string path, string name, ArrayList cmdList)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("Macro");
            root.SetAttribute("Name", name);
            foreach (CmdKeyboardEntity cmd in cmdList) root.AppendChild(ToXml(doc, cmd));
            doc.AppendChild(root);
            doc.Save(path);
        }

        /// <summary>
        /// Reads a macro file written by OutMacro.
        /// </summary>
        public static CmdHookWholeEntity InMacro(string path)
        {
            CmdHookWholeEntity whole = new CmdHookWholeEntity();
            foreach (XmlElement cmd in Load(path).SelectNodes("/Macro/Cmd")) whole.hookWho.Add(FromXml(cmd));
            return whole;
        }

        /// <summary>
        /// True when the file is XML and holds a node at the XPath.
        /// </summary>
        public static bool IsXml(string path, string xpath)
        {
            try
            {
                return Load(path).SelectSingleNode(xpath) != null;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        private static XmlDocument Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            return doc;
        }

        private static XmlNodeList Hooks(XmlDocument doc)
        {
            return doc.SelectNodes("/Config/MyHooks/Hook");
        }

        private static XmlElement Child(XmlElement parent, string name)
        {
            XmlElement child = parent[name];
            if (child == null) child = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
            return child;
        }

        private static void SetValue(string path, string name, string value)
        {
            XmlDocument doc = Load(path);
            Child(doc.DocumentElement, name).InnerText = value;
            doc.Save(path);
        }

        private static XmlElement ToXml(XmlDocument doc, CmdKeyboardEntity cmd)
        {
            XmlElement element = doc.CreateElement("Cmd");
            foreach (FieldInfo field in typeof(CmdKeyboardEntity).GetFields())
                element.SetAttribute(field.Name, Convert.ToString(field.GetValue(cmd)));
            return element;
        }

        private static CmdKeyboardEntity FromXml(XmlElement element)
        {
            CmdKeyboardEntity cmd = new CmdKeyboardEntity();
            foreach (FieldInfo field in typeof(CmdKeyboardEntity).GetFields())
            {
                if (element.HasAttribute(field.Name))
                    field.SetValue(cmd, Convert.ChangeType(element.GetAttribute(field.Name), field.FieldType));
            }
            return cmd;
        }
    }
}
