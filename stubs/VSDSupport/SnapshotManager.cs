// Plain stand-in for the snapshot renderer of the VSDSupport library: SnapshotManager gives blank
// bitmaps of the asked size instead of rendered pictures of the effects.
using System;
using System.Drawing;

namespace VSDSupport
{
    /// <summary>
    /// Plain stand-in for the snapshot renderer: every snapshot is a blank (black) bitmap.
    /// </summary>
    public class SnapshotManager
    {
        readonly EffectLibrary library;
        readonly int width;
        readonly int height;
        bool deinitialized;

        /// <summary>
        /// Prepares snapshots of width x height for the effects of a library.
        /// </summary>
        public SnapshotManager(string particleLib, EffectLibrary lib, int w, int h)
        {
            library = lib;
            width = w;
            height = h;
        }

        /// <summary>
        /// A blank width x height bitmap for the named effect of the library.
        /// </summary>
        public Bitmap CreateBitmapFromEffect(string effectName, float time)
        {
            if (deinitialized)
            {
                throw new ObjectDisposedException("SnapshotManager");
            }
            if (library.ShellLibrary.GetShell(effectName) == null)
            {
                throw new ArgumentException("No effect named " + effectName);
            }
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.Black);
            }
            return bitmap;
        }

        /// <summary>
        /// Releases the manager; no more snapshots afterwards.
        /// </summary>
        public void Deinitialize()
        {
            deinitialized = true;
        }
    }
}
