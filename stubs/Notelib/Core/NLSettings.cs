// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Brimeto.Notelib
{
    /// <summary>
    /// A settings store kept in an XML file: sections hold keys, each key a typed value
    /// (bool, int, double, string or Guid) kept as culture-invariant text. Section and key
    /// names are compared ignoring case. A missing or zero-length file is an empty store.
    /// Every write saves the file.
    /// </summary>
    public abstract class NLSettings
    {
        private const string RootElement = "Settings";
        private const string SectionElement = "Section";
        private const string SettingElement = "Setting";
        private const string NameAttribute = "Name";
        private const string TypeAttribute = "Type";

        private sealed class Entry
        {
            public string Key;
            public string TypeName;
            public string Text;
        }

        private sealed class Section
        {
            public string Name;
            public readonly List<Entry> Entries = new List<Entry>();

            public Entry Find(string key)
            {
                foreach (Entry entry in Entries)
                    if (string.Equals(entry.Key, key, StringComparison.OrdinalIgnoreCase))
                        return entry;
                return null;
            }
        }

        private readonly object m_storeLock = new object();
        private List<Section> m_sections;
        private string m_loadedFile;

        /// <summary>Whether the store can be used (for example, whether its name is known).</summary>
        public abstract bool IsValid { get; }

        /// <summary>The settings file; a relative name is taken relative to <see cref="FilePath"/>.</summary>
        public abstract string Filename { get; }

        /// <summary>The folder that goes with the store.</summary>
        public abstract string FilePath { get; }

        /// <summary>The registry key (under HKEY_CURRENT_USER) where the application keeps its own values.</summary>
        public static string AppRegistryPath
        {
            get { return @"Software\Brimeto\TELMELIX"; }
        }

        /// <summary>The extension of settings files, with its leading period.</summary>
        public static string ExtensionWithPeriod
        {
            get { return ".xml"; }
        }

        /// <summary>The full name of the file behind the store.</summary>
        private string FullFileName
        {
            get
            {
                string name = Filename;
                if (string.IsNullOrEmpty(name))
                    return null;
                string folder = FilePath;
                return string.IsNullOrEmpty(folder) ? Path.GetFullPath(name) : Path.GetFullPath(Path.Combine(folder, name));
            }
        }

        /// <summary>Loads the store from its file. False when the store is not valid or the file
        /// cannot be read as a settings file.</summary>
        public bool Initialize()
        {
            if (!IsValid)
                return false;
            string file = FullFileName;
            if (file == null)
                return false;

            List<Section> sections;
            try
            {
                sections = Load(file);
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (XmlException)
            {
                return false;
            }

            lock (m_storeLock)
            {
                m_sections = sections;
                m_loadedFile = file;
            }
            return true;
        }

        /// <summary>Drops the loaded store (what was written is already in the file).</summary>
        public void Destroy()
        {
            lock (m_storeLock)
            {
                m_sections = null;
                m_loadedFile = null;
            }
        }

        #region Typed reads and writes

        public bool WriteSetting(string key, string section, bool value)   { return WriteSetting(key, section, value, typeof(bool)); }
        public bool WriteSetting(string key, string section, int value)    { return WriteSetting(key, section, value, typeof(int)); }
        public bool WriteSetting(string key, string section, double value) { return WriteSetting(key, section, value, typeof(double)); }
        public bool WriteSetting(string key, string section, string value) { return WriteSetting(key, section, value, typeof(string)); }
        public bool WriteSetting(string key, string section, Guid value)   { return WriteSetting(key, section, value, typeof(Guid)); }

        /// <summary>Reads a value; when it is missing or unreadable, returns false and leaves <paramref name="value"/> alone.</summary>
        public bool ReadSetting(string key, string section, ref bool value)   { return ReadTyped(key, section, ref value); }
        public bool ReadSetting(string key, string section, ref int value)    { return ReadTyped(key, section, ref value); }
        public bool ReadSetting(string key, string section, ref double value) { return ReadTyped(key, section, ref value); }
        public bool ReadSetting(string key, string section, ref Guid value)   { return ReadTyped(key, section, ref value); }

        public bool ReadSetting(string key, string section, ref string value)
        {
            return ReadSetting(key, section, ref value, typeof(string));
        }

        private bool ReadTyped<T>(string key, string section, ref T value)
        {
            string text = null;
            object parsed;
            if (!ReadSetting(key, section, ref text, typeof(T)) || !TryParse(text, typeof(T), out parsed))
                return false;
            value = (T)parsed;
            return true;
        }

        #endregion

        #region Untyped store

        /// <summary>Stores <paramref name="value"/> as text of type <paramref name="valueType"/> and saves the file.
        /// False when the store is not loaded or the file cannot be written.</summary>
        protected virtual bool WriteSetting(string key, string section, object value, Type valueType)
        {
            if (key == null || section == null)
                return false;
            if (valueType == null)
                valueType = value != null ? value.GetType() : typeof(string);

            lock (m_storeLock)
            {
                if (m_sections == null)
                    return false;

                Section sec = FindSection(m_sections, section);
                if (sec == null)
                {
                    sec = new Section { Name = section };
                    m_sections.Add(sec);
                }
                Entry entry = sec.Find(key);
                if (entry == null)
                {
                    entry = new Entry { Key = key };
                    sec.Entries.Add(entry);
                }
                entry.TypeName = TypeToName(valueType);
                entry.Text = ToText(value);

                try
                {
                    Save(m_loadedFile, m_sections);
                }
                catch (IOException)
                {
                    return false;
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>Reads the stored text of a key. False (and <paramref name="value"/> unchanged) when the store
        /// is not loaded or the key is missing.</summary>
        protected virtual bool ReadSetting(string key, string section, ref string value, Type valueType)
        {
            if (key == null || section == null)
                return false;
            lock (m_storeLock)
            {
                if (m_sections == null)
                    return false;
                Section sec = FindSection(m_sections, section);
                Entry entry = sec == null ? null : sec.Find(key);
                if (entry == null)
                    return false;
                value = entry.Text;
                return true;
            }
        }

        /// <summary>All keys of a section with their values as the types they were written with
        /// (empty when the section is missing, null when the store is not loaded).</summary>
        protected virtual IEnumerable<KeyValuePair<string, object>> ReadSettings(string section)
        {
            List<KeyValuePair<string, object>> result = new List<KeyValuePair<string, object>>();
            lock (m_storeLock)
            {
                if (m_sections == null)
                    return null;
                Section sec = section == null ? null : FindSection(m_sections, section);
                if (sec == null)
                    return result;
                foreach (Entry entry in sec.Entries)
                {
                    object parsed;
                    if (!TryParse(entry.Text, NameToType(entry.TypeName), out parsed))
                        parsed = entry.Text;
                    result.Add(new KeyValuePair<string, object>(entry.Key, parsed));
                }
            }
            return result;
        }

        #endregion

        #region Text forms and file

        private static Section FindSection(List<Section> sections, string name)
        {
            foreach (Section sec in sections)
                if (string.Equals(sec.Name, name, StringComparison.OrdinalIgnoreCase))
                    return sec;
            return null;
        }

        private static string TypeToName(Type type)
        {
            if (type == typeof(bool)) return "bool";
            if (type == typeof(int)) return "int";
            if (type == typeof(double)) return "double";
            if (type == typeof(Guid)) return "guid";
            return "string";
        }

        private static Type NameToType(string name)
        {
            switch (name)
            {
                case "bool": return typeof(bool);
                case "int": return typeof(int);
                case "double": return typeof(double);
                case "guid": return typeof(Guid);
                default: return typeof(string);
            }
        }

        private static string ToText(object value)
        {
            if (value == null)
                return string.Empty;
            if (value is bool)
                return (bool)value ? "true" : "false";
            if (value is double)
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            if (value is Guid)
                return ((Guid)value).ToString("D");
            IFormattable formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }

        private static bool TryParse(string text, Type type, out object parsed)
        {
            parsed = null;
            if (text == null)
                return false;
            if (type == typeof(bool))
            {
                bool b;
                if (!bool.TryParse(text.Trim(), out b))
                    return false;
                parsed = b;
                return true;
            }
            if (type == typeof(int))
            {
                int i;
                if (!int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
                    return false;
                parsed = i;
                return true;
            }
            if (type == typeof(double))
            {
                double d;
                if (!double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    return false;
                parsed = d;
                return true;
            }
            if (type == typeof(Guid))
            {
                Guid g;
                if (!Guid.TryParse(text.Trim(), out g))
                    return false;
                parsed = g;
                return true;
            }
            parsed = text;
            return true;
        }

        private static List<Section> Load(string file)
        {
            List<Section> sections = new List<Section>();
            if (!File.Exists(file))
                return sections;

            string content = File.ReadAllText(file);
            if (content.Trim().Length == 0)
                return sections;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.PreserveWhitespace = true;
            using (StringReader reader = new StringReader(content))
            using (XmlReader xml = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                doc.Load(xml);
            }
            if (doc.DocumentElement == null || doc.DocumentElement.Name != RootElement)
                throw new XmlException("Not a settings file: " + file);

            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                XmlElement secElement = node as XmlElement;
                if (secElement == null || secElement.Name != SectionElement)
                    continue;
                string secName = secElement.GetAttribute(NameAttribute);
                Section sec = FindSection(sections, secName);
                if (sec == null)
                {
                    sec = new Section { Name = secName };
                    sections.Add(sec);
                }
                foreach (XmlNode child in secElement.ChildNodes)
                {
                    XmlElement setting = child as XmlElement;
                    if (setting == null || setting.Name != SettingElement)
                        continue;
                    string key = setting.GetAttribute(NameAttribute);
                    Entry entry = sec.Find(key);
                    if (entry == null)
                    {
                        entry = new Entry { Key = key };
                        sec.Entries.Add(entry);
                    }
                    entry.TypeName = setting.GetAttribute(TypeAttribute);
                    entry.Text = setting.InnerText;
                }
            }
            return sections;
        }

        private static void Save(string file, List<Section> sections)
        {
            string folder = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            XmlWriterSettings ws = new XmlWriterSettings { Indent = true, NewLineHandling = NewLineHandling.Entitize, Encoding = new System.Text.UTF8Encoding(false) };
            string temp = file + ".tmp";
            using (XmlWriter writer = XmlWriter.Create(temp, ws))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(RootElement);
                foreach (Section sec in sections)
                {
                    writer.WriteStartElement(SectionElement);
                    writer.WriteAttributeString(NameAttribute, sec.Name);
                    foreach (Entry entry in sec.Entries)
                    {
                        writer.WriteStartElement(SettingElement);
                        writer.WriteAttributeString(NameAttribute, entry.Key);
                        writer.WriteAttributeString(TypeAttribute, entry.TypeName);
                        writer.WriteString(entry.Text);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            if (File.Exists(file))
                File.Delete(file);
            File.Move(temp, file);
        }

        #endregion
    }
}
