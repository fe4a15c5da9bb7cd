// Plain stand-in for the video producer: shows the parameters it was given; renders nothing.
using System.Windows.Forms;
using VSDSupport;

namespace Producer
{
    /// <summary>
    /// A duration in hours, minutes, seconds and frames
    /// </summary>
    public class ProducerDuration
    {
        public int hh;
        public int mm;
        public int ss;
        public int ff;
    }

    /// <summary>
    /// What to burn: the effect, its camera, colours, frame format and duration
    /// </summary>
    public class ProducerEffectParams
    {
        public float caliber;
        public float cameraX;
        public float cameraY;
        public float cameraZ;
        public float cameraRX;
        public float cameraRY;
        public float cameraRZ;
        public string colorString;
        public string effectName;
        public string particleLibraryFilename;
        public EffectLibrary effectLibrary;
        public int frameHeight;
        public int frameWidth;
        public int frameRate;
        public ProducerDuration duration = new ProducerDuration();
    }

    /// <summary>
    /// Producer window stand-in: lists the parameters of the last request
    /// </summary>
    public class EffectProducerForm : Form
    {
        /// <summary>
        /// Parameters of the last RunProducer call
        /// </summary>
        public ProducerEffectParams lastParams;

        /// <summary>
        /// Stores the parameters and shows them in a small window (no video is produced)
        /// </summary>
        public void RunProducer(ProducerEffectParams p)
        {
            lastParams = p;
            Text = "Effect Producer (stand-in: no video is rendered)";
            Width = 420;
            Height = 360;
            ListBox list = new ListBox();
            list.Dock = DockStyle.Fill;
            list.Items.Add("Effect: " + p.effectName);
            list.Items.Add("Library: " + (p.effectLibrary == null ? "" : p.effectLibrary.Path));
            list.Items.Add("Caliber: " + p.caliber);
            list.Items.Add("Camera position: " + p.cameraX + ", " + p.cameraY + ", " + p.cameraZ);
            list.Items.Add("Camera rotation: " + p.cameraRX + ", " + p.cameraRY + ", " + p.cameraRZ);
            list.Items.Add("Colors: " + p.colorString);
            list.Items.Add("Frame: " + p.frameWidth + " x " + p.frameHeight + " at " + p.frameRate + " fps");
            list.Items.Add("Duration: " + p.duration.hh.ToString("00") + ":" + p.duration.mm.ToString("00") + ":" +
                p.duration.ss.ToString("00") + ":" + p.duration.ff.ToString("00"));
            list.Items.Add("Particle library: " + p.particleLibraryFilename);
            Controls.Clear();
            Controls.Add(list);
            Show();
        }
    }
}
