// Working replacement for the VSDSupport library: EffectLibrary (effects, particle mixes and user information,
// read from and written to an XML .lib file; one effect per .fx file), CustomParticle and EffectDescription.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace VSDSupport
{
    /// <summary>
    /// Kinds of effect that SaveEffect knows.
    /// </summary>
    public enum EFFECT_TYPE { BASIC }

    /// <summary>
    /// Names an effect of a library for SaveEffect.
    /// </summary>
    public class EffectDescription
    {
        public string name;
        public EFFECT_TYPE type;

        /// <summary>
        /// Describes the effect with this name.
        /// </summary>
        public EffectDescription(string name, EFFECT_TYPE type)
        {
            this.name = name;
            this.type = type;
        }
    }

    /// <summary>
    /// A particle mix: a named list of sprays.
    /// </summary>
    public class CustomParticle
    {
        public string name = "";
        public List<string> sprays = new List<string>();

        /// <summary>
        /// Returns a copy of this mix.
        /// </summary>
        public CustomParticle Clone()
        {
            CustomParticle copy = new CustomParticle();
            copy.CopyCustomParticle(this);
            return copy;
        }

        /// <summary>
        /// Makes this mix a copy of src, name included.
        /// </summary>
        public void CopyCustomParticle(CustomParticle src)
        {
            name = src.name;
            sprays = new List<string>(src.sprays);
        }
    }

    /// <summary>
    /// A library of effects and particle mixes with key/value user information.
    /// File: XML, root element EffectLibrary (a .fx file: root element Effect holding one Shell).
    /// </summary>
    public class EffectLibrary
    {
        const string LibraryRoot = "EffectLibrary";
        const string EffectRoot = "Effect";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        List<CustomParticle> mixes = new List<CustomParticle>();
        Dictionary<string, string> userInformation = new Dictionary<string, string>();

        /// <summary>
        /// The effects.
        /// </summary>
        public ShellLibrary ShellLibrary { get; private set; }

        /// <summary>
        /// The file last loaded or saved; null for a new library.
        /// </summary>
        public string Path { get; private set; }

        /// <summary>
        /// Number of particle mixes.
        /// </summary>
        public int CustomParticleCount
        {
            get { return mixes.Count; }
        }

        /// <summary>
        /// Creates an empty library.
        /// </summary>
        public EffectLibrary()
        {
            ShellLibrary = new ShellLibrary();
        }

        /// <summary>
        /// The particle mix at this index.
        /// </summary>
        public CustomParticle get_CustomParticles(int index)
        {
            return mixes[index];
        }

        /// <summary>
        /// The particle mix with this name, or null.
        /// </summary>
        public CustomParticle get_CustomParticles(string name)
        {
            return mixes.FirstOrDefault(m => m.name == name);
        }

        /// <summary>
        /// Appends a particle mix.
        /// </summary>
        public void AddCustomParticle(CustomParticle mix)
        {
            mixes.Add(mix);
        }

        /// <summary>
        /// Removes the particle mix with this name.
        /// </summary>
        public void RemoveCustomParticle(string name)
        {
            CustomParticle mix = get_CustomParticles(name);
            if (mix != null)
            {
                mixes.Remove(mix);
            }
        }

        /// <summary>
        /// Sets a user information value.
        /// </summary>
        public void SetUserInformation(string key, string value)
        {
            userInformation[key] = value ?? "";
        }

        /// <summary>
        /// Empties the library: no effects, mixes, information, nor path.
        /// </summary>
        public void Clear()
        {
            ShellLibrary.Clear();
            mixes.Clear();
            userInformation.Clear();
            Path = null;
        }

        /// <summary>
        /// Replaces the contents with the library file; false (and an empty library) when the file
        /// is not a library.
        /// </summary>
        public bool Load(string file)
        {
            Clear();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                if (doc.DocumentElement == null || doc.DocumentElement.Name != LibraryRoot)
                {
                    return false;
                }
                foreach (XmlElement e in doc.DocumentElement.ChildNodes.OfType<XmlElement>())
                {
                    if (e.Name == "UserInformation")
                    {
                        foreach (KeyValuePair<string, string> kv in ReadItems(e))
                        {
                            SetUserInformation(kv.Key, kv.Value);
                        }
                    }
                    else if (e.Name == "Shell")
                    {
                        ShellLibrary.AddShell(ReadShell(e));
                    }
                    else if (e.Name == "ParticleMix")
                    {
                        mixes.Add(ReadMix(e));
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is XmlException || ex is UnauthorizedAccessException
                || ex is FormatException || ex is OverflowException || ex is ArgumentException || ex is NotSupportedException)
            {
                Clear();
                return false;
            }
            Path = file;
            return true;
        }

        /// <summary>
        /// Writes the library to the file (creating its folder) and remembers the path.
        /// </summary>
        public void Save(string file)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement top = doc.CreateElement(LibraryRoot);
            top.SetAttribute("version", "1");
            doc.AppendChild(top);
            XmlElement info = doc.CreateElement("UserInformation");
            WriteItems(info, userInformation);
            top.AppendChild(info);
            for (int i = 0; i < ShellLibrary.GetShellCount(); i++)
            {
                top.AppendChild(WriteShell(doc, ShellLibrary.GetShell(i)));
            }
            foreach (CustomParticle mix in mixes)
            {
                top.AppendChild(WriteMix(doc, mix));
            }
            SaveDocument(doc, file);
            Path = file;
        }

        /// <summary>
        /// Writes the effect named by d (and the particle mixes its layers use) to an .fx file.
        /// </summary>
        public void SaveEffect(EffectDescription d, string fxFile)
        {
            Shell shell = ShellLibrary.GetShell(d.name);
            if (shell == null)
            {
                throw new ArgumentException("No effect named " + d.name);
            }
            XmlDocument doc = new XmlDocument();
            XmlElement top = doc.CreateElement(EffectRoot);
            top.SetAttribute("version", "1");
            top.SetAttribute("type", d.type.ToString());
            doc.AppendChild(top);
            top.AppendChild(WriteShell(doc, shell));
            HashSet<string> used = new HashSet<string>(UsedParticleNames(shell));
            foreach (CustomParticle mix in mixes.Where(m => used.Contains(m.name)))
            {
                top.AppendChild(WriteMix(doc, mix));
            }
            SaveDocument(doc, fxFile);
        }

        /// <summary>
        /// Adds the effect of an .fx file, renamed "name1", "name2"... when its name is taken, and
        /// the particle mixes it brings whose names are free. A file that is not an effect adds nothing.
        /// </summary>
        public void LoadEffect(string fxFile)
        {
            XmlDocument doc = new XmlDocument();
            Shell shell;
            List<CustomParticle> newMixes = new List<CustomParticle>();
            try
            {
                doc.Load(fxFile);
                XmlElement top = doc.DocumentElement;
                XmlElement shellElement = top == null || top.Name != EffectRoot ? null : top["Shell"];
                if (shellElement == null)
                {
                    return;
                }
                shell = ReadShell(shellElement);
                newMixes.AddRange(top.ChildNodes.OfType<XmlElement>().Where(e => e.Name == "ParticleMix").Select(ReadMix));
            }
            catch (Exception ex) when (ex is IOException || ex is XmlException || ex is UnauthorizedAccessException
                || ex is FormatException || ex is OverflowException || ex is ArgumentException || ex is NotSupportedException)
            {
                return;
            }
            string baseName = shell.Name;
            for (int n = 1; ShellLibrary.GetShell(shell.Name) != null; n++)
            {
                shell.Name = baseName + n;
            }
            ShellLibrary.AddShell(shell);
            foreach (CustomParticle mix in newMixes.Where(m => get_CustomParticles(m.name) == null))
            {
                mixes.Add(mix);
            }
        }

        static IEnumerable<string> UsedParticleNames(Shell shell)
        {
            foreach (Layer l in shell.GetAllLayers())
            {
                foreach (FieldInfo f in l.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    object value = f.GetValue(l);
                    if (f.Name == "particleName" && value is string)
                    {
                        yield return (string)value;
                    }
                    else if (value is List<LayerParticle> && f.Name != "dots")
                    {
                        foreach (LayerParticle p in (List<LayerParticle>)value)
                        {
                            yield return p.particleName;
                        }
                    }
                }
            }
        }

        static void SaveDocument(XmlDocument doc, string file)
        {
            string folder = System.IO.Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, IndentChars = "  ", Encoding = new UTF8Encoding(false) };
            using (XmlWriter w = XmlWriter.Create(file, settings))
            {
                doc.Save(w);
            }
        }

        static void WriteItems(XmlElement parent, IEnumerable<KeyValuePair<string, string>> items)
        {
            foreach (KeyValuePair<string, string> kv in items)
            {
                XmlElement item = parent.OwnerDocument.CreateElement("Item");
                item.SetAttribute("key", kv.Key);
                item.SetAttribute("value", kv.Value);
                parent.AppendChild(item);
            }
        }

        static IEnumerable<KeyValuePair<string, string>> ReadItems(XmlElement parent)
        {
            return parent.ChildNodes.OfType<XmlElement>().Where(e => e.Name == "Item")
                .Select(e => new KeyValuePair<string, string>(e.GetAttribute("key"), e.GetAttribute("value")));
        }

        static XmlElement WriteMix(XmlDocument doc, CustomParticle mix)
        {
            XmlElement e = doc.CreateElement("ParticleMix");
            e.SetAttribute("name", mix.name);
            foreach (string spray in mix.sprays)
            {
                XmlElement s = doc.CreateElement("Spray");
                s.SetAttribute("name", spray);
                e.AppendChild(s);
            }
            return e;
        }

        static CustomParticle ReadMix(XmlElement e)
        {
            CustomParticle mix = new CustomParticle();
            mix.name = e.GetAttribute("name");
            mix.sprays.AddRange(e.ChildNodes.OfType<XmlElement>().Where(s => s.Name == "Spray").Select(s => s.GetAttribute("name")));
            return mix;
        }

        static XmlElement WriteShell(XmlDocument doc, Shell shell)
        {
            XmlElement e = doc.CreateElement("Shell");
            e.SetAttribute("name", shell.Name);
            e.SetAttribute("description", shell.Description ?? "");
            e.SetAttribute("baseCaliber", shell.BaseCaliber.ToString("R", Inv));
            e.SetAttribute("colors", string.Join("-", shell.GetColorString().Select(c => c.ToString("X8"))));
            XmlElement info = doc.CreateElement("Information");
            WriteItems(info, shell.Information);
            e.AppendChild(info);
            e.AppendChild(WriteLayer(doc, shell.Root));
            return e;
        }

        static Shell ReadShell(XmlElement e)
        {
            Shell shell = new Shell();
            shell.Name = e.GetAttribute("name");
            shell.Description = e.GetAttribute("description");
            shell.BaseCaliber = float.Parse(e.GetAttribute("baseCaliber"), Inv);
            string colors = e.GetAttribute("colors");
            if (colors.Length > 0)
            {
                shell.SetColorString(colors.Split('-')
                    .Select(c => unchecked((int)uint.Parse(c, NumberStyles.HexNumber, Inv))).ToList());
            }
            XmlElement info = e["Information"];
            if (info != null)
            {
                foreach (KeyValuePair<string, string> kv in ReadItems(info))
                {
                    shell.SetInformationValue(kv.Key, kv.Value);
                }
            }
            XmlElement rootElement = e["Layer"];
            if (rootElement != null)
            {
                shell.SetRoot(ReadLayer(rootElement));
            }
            return shell;
        }

        /// <summary>
        /// A layer element: every public int/float/bool/string field as an attribute, Distribution
        /// fields as Distribution elements, particle lists as Particles elements, then the sub-layers.
        /// </summary>
        static XmlElement WriteLayer(XmlDocument doc, Layer layer)
        {
            XmlElement e = doc.CreateElement("Layer");
            foreach (FieldInfo f in layer.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object value = f.GetValue(layer);
                if (value is Distribution)
                {
                    XmlElement d = doc.CreateElement("Distribution");
                    d.SetAttribute("field", f.Name);
                    WriteSimpleFields(d, value);
                    e.AppendChild(d);
                }
                else if (value is List<LayerParticle> && f.Name != "dots")
                {
                    XmlElement list = doc.CreateElement("Particles");
                    list.SetAttribute("field", f.Name);
                    foreach (LayerParticle p in (List<LayerParticle>)value)
                    {
                        XmlElement pe = doc.CreateElement("Particle");
                        WriteSimpleFields(pe, p);
                        list.AppendChild(pe);
                    }
                    e.AppendChild(list);
                }
            }
            WriteSimpleFields(e, layer);
            foreach (Layer child in layer.childrenList)
            {
                e.AppendChild(WriteLayer(doc, child));
            }
            return e;
        }

        static Layer ReadLayer(XmlElement e)
        {
            Layer layer = NewLayer(int.Parse(e.GetAttribute("type"), Inv));
            ReadSimpleFields(e, layer);
            foreach (XmlElement child in e.ChildNodes.OfType<XmlElement>())
            {
                if (child.Name == "Layer")
                {
                    layer.childrenList.Add(ReadLayer(child));
                    continue;
                }
                FieldInfo f = layer.GetType().GetField(child.GetAttribute("field"), BindingFlags.Public | BindingFlags.Instance);
                if (f == null)
                {
                    continue;
                }
                if (child.Name == "Distribution" && f.FieldType == typeof(Distribution))
                {
                    Distribution d = new Distribution();
                    ReadSimpleFields(child, d);
                    f.SetValue(layer, d);
                }
                else if (child.Name == "Particles" && f.FieldType == typeof(List<LayerParticle>))
                {
                    List<LayerParticle> list = new List<LayerParticle>();
                    foreach (XmlElement pe in child.ChildNodes.OfType<XmlElement>().Where(p => p.Name == "Particle"))
                    {
                        LayerParticle p = new LayerParticle();
                        ReadSimpleFields(pe, p);
                        list.Add(p);
                    }
                    f.SetValue(layer, list);
                }
            }
            layer.ResetDots();
            return layer;
        }

        /// <summary>
        /// The layer class for a type code.
        /// </summary>
        static Layer NewLayer(int type)
        {
            switch (type)
            {
                case LAYER_TYPE.STAR: return new StarLayer();
                case LAYER_TYPE.SHELL: return new ShellLayer();
                case LAYER_TYPE.DELAY: return new DelayLayer();
                case LAYER_TYPE.REPEAT: return new RepeatLayer();
                case LAYER_TYPE.BEHAVIOR: return new BehaviorLayer();
                case LAYER_TYPE.SOUND: return new SoundLayer();
                case LAYER_TYPE.SPHERE: return new SphereLayer();
                case LAYER_TYPE.PLANE: return new PlaneLayer();
                default: return new Layer();
            }
        }

        static void WriteSimpleFields(XmlElement e, object o)
        {
            // base-class fields (ID, type, name) first
            foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).OrderBy(f => f.DeclaringType == o.GetType()))
            {
                object value = f.GetValue(o);
                if (f.FieldType == typeof(float))
                {
                    e.SetAttribute(f.Name, ((float)value).ToString("R", Inv));
                }
                else if (f.FieldType == typeof(int) || f.FieldType == typeof(bool) || f.FieldType == typeof(string))
                {
                    e.SetAttribute(f.Name, Convert.ToString(value, Inv) ?? "");
                }
            }
        }

        static void ReadSimpleFields(XmlElement e, object o)
        {
            foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!e.HasAttribute(f.Name))
                {
                    continue;
                }
                string text = e.GetAttribute(f.Name);
                if (f.FieldType == typeof(float))
                {
                    f.SetValue(o, float.Parse(text, Inv));
                }
                else if (f.FieldType == typeof(int))
                {
                    f.SetValue(o, int.Parse(text, Inv));
                }
                else if (f.FieldType == typeof(bool))
                {
                    f.SetValue(o, bool.Parse(text));
                }
                else if (f.FieldType == typeof(string))
                {
                    f.SetValue(o, text);
                }
            }
        }
    }
}
