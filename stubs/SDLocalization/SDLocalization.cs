// Working replacement for SDLocalization: messages from Resources/Languages text files and icons from Resources/Icons.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SDLocalization
{
    /// <summary>
    /// Texts of one message file in one language (`key=text` lines, "\n" stands for a line break)
    /// </summary>
    public class MsgTexts
    {
        /// <summary>
        /// File name without language and extension, e.g. "FXGeneratorMessages"
        /// </summary>
        public string messageFileName;

        private Dictionary<string, string> texts = new Dictionary<string, string>();

        /// <summary>
        /// Loads Resources/Languages/messageFileName_lang.txt; English when lang is empty or its file is missing
        /// </summary>
        public void language(string lang)
        {
            if (string.IsNullOrEmpty(lang))
            {
                lang = "English";
            }
            string folder = Path.Combine(ResourceFolder.Get(), "Languages");
            string file = Path.Combine(folder, messageFileName + "_" + lang + ".txt");
            if (!File.Exists(file))
            {
                file = Path.Combine(folder, messageFileName + "_English.txt");
            }
            texts = new Dictionary<string, string>();
            if (!File.Exists(file))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                int equal = line.IndexOf('=');
                if (line.StartsWith("#") || equal <= 0)
                {
                    continue;
                }
                texts[line.Substring(0, equal).Trim()] = line.Substring(equal + 1).Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// Text of a key; the key itself when the file has no such key
        /// </summary>
        public string getMessage(string key)
        {
            string text;
            return key != null && texts.TryGetValue(key, out text) ? text : key;
        }
    }

    /// <summary>
    /// Icons of one icon set: Resources/Icons/CurrentIconSet/name.png
    /// </summary>
    public class IconSet
    {
        /// <summary>
        /// Folder name of the icon set, e.g. "FXGenerator"
        /// </summary>
        public string CurrentIconSet;

        /// <summary>
        /// The named icon scaled to width x height; a blank (transparent) bitmap where the art is missing
        /// </summary>
        public Bitmap GetIcon(string name, int width, int height)
        {
            Bitmap icon = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
            string file = Path.Combine(Path.Combine(Path.Combine(ResourceFolder.Get(), "Icons"), CurrentIconSet ?? ""), name + ".png");
            if (File.Exists(file))
            {
                using (Image art = Image.FromFile(file))
                using (Graphics g = Graphics.FromImage(icon))
                {
                    g.DrawImage(art, 0, 0, icon.Width, icon.Height);
                }
            }
            return icon;
        }
    }

    /// <summary>
    /// Where the program's Resources folder is
    /// </summary>
    internal static class ResourceFolder
    {
        /// <summary>
        /// Application.StartupPath/Resources, or the application base folder's Resources when the first is missing
        /// (e.g. when a test runner is the entry program)
        /// </summary>
        public static string Get()
        {
            string folder = Path.Combine(Application.StartupPath, "Resources");
            if (!Directory.Exists(folder))
            {
                folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
            }
            return folder;
        }
    }
}
