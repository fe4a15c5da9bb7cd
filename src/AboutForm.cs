/*
 * Shows an about window whose text boxes hold a serial number read from the registry by the
 * license checker and a hard-disk serial number, and whose version label is set to a fixed string
 * on load.
 */
using System;
using System.Windows.Forms;
using static FX_Generator_Components.ToolFunctions;
using VSDSupport;

namespace FX_Generator
{
    public partial class AboutForm : Form
    {
        public log4net.ILog Log;
        

        public AboutForm(log4net.ILog log)
        {
            Log = log;
            InitializeComponent();
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            LicenseValidator.UnlockingCodeProtection m_CheckCode;

            m_CheckCode = new LicenseValidator.UnlockingCodeProtection(Log);
            m_CheckCode.CheckForUnlockingCode();

            // The registry is opened at the checker's key location before the serial number is
            // read and closed right after it.
            m_CheckCode.OpenSystemRegistry(m_CheckCode.checked_keyLocation);
            string SerialNumber = m_CheckCode.ReadSerialNumber();
            m_CheckCode.CloseSystemRegistry();
            string HDSerialNumber = General.GetHDSerialNumber().ToString();

            serialNumber_textBox.Text = SerialNumber;
            installationID_textBox.Text = HDSerialNumber;

            version_label.Text = "(8.4.6)";
        }
    }
}
