// Working replacement for Infragistics common parts: Infragistics.Win.Appearance, the Misc label/button and the
// namespaces that the program only imports.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>Look of an element: image, text colour and font weight. Owners listen to Changed to redraw.</summary>
    public class Appearance
    {
        private object image;
        private Color foreColor = Color.Empty;

        /// <summary>Creates an empty appearance.</summary>
        public Appearance()
        {
            FontData = new FontData(this);
        }

        /// <summary>An Image, or an int index into the owner's ImageList.</summary>
        public object Image
        {
            get { return image; }
            set { image = value; OnChanged(); }
        }

        /// <summary>Text colour; Color.Empty keeps the default.</summary>
        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; OnChanged(); }
        }

        /// <summary>Font settings.</summary>
        public FontData FontData { get; private set; }

        internal event EventHandler Changed;

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The Image as a System.Drawing.Image, looked up in the list when it is an index.</summary>
        internal System.Drawing.Image GetImage(ImageList list)
        {
            if (image is int && list != null && (int)image >= 0 && (int)image < list.Images.Count)
            {
                return list.Images[(int)image];
            }
            return image as System.Drawing.Image;
        }

        /// <summary>The font to draw with: the base font, bold when BoldAsString is "True".</summary>
        internal Font GetFont(Font baseFont)
        {
            bool bold;
            if (bool.TryParse(FontData.BoldAsString, out bold) && bold)
            {
                return new Font(baseFont, baseFont.Style | FontStyle.Bold);
            }
            return baseFont;
        }
    }

    /// <summary>Font part of an Appearance.</summary>
    public class FontData
    {
        private readonly Appearance owner;
        private string boldAsString = "";

        internal FontData(Appearance owner)
        {
            this.owner = owner;
        }

        /// <summary>"True" for bold text.</summary>
        public string BoldAsString
        {
            get { return boldAsString; }
            set { boldAsString = value ?? ""; owner.OnChanged(); }
        }
    }

    /// <summary>Button looks (kept for the designer).</summary>
    public enum UIElementButtonStyle
    {
        FlatBorderless
    }
}

namespace Infragistics.Win.Misc
{
    /// <summary>A plain WinForms label.</summary>
    public class UltraLabel : Label
    {
    }

    /// <summary>A plain WinForms button.</summary>
    public class UltraButton : Button
    {
    }
}
