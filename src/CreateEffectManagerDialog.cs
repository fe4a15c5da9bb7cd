/*
 * A dialog that takes comma-separated calibers and durations, sets its labels from the messages
 * lookup on load, and closes with OK only when both lists are valid. The Create handler checks
 * each box for a comma, then checks that each split entry is a non-empty integer, then checks that
 * both lists have the same count. Any failure shows an error box and leaves the dialog open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using static FX_Generator_Components.ToolFunctions;

namespace FX_Generator
{
    public partial class CreateEffectManagerDialog : Form
    {
        public CreateEffectManagerDialog()
        {
            InitializeComponent();
        }

        private void CreateEffectManagerDialog_Load(object sender, EventArgs e)
        {
            label_Specify.Text = messages.getMessage("CreateEffectManager_TopLabel");
            label_Calibers.Text = messages.getMessage("CreateEffectManager_Calibers");
            label_Durations.Text = messages.getMessage("CreateEffectManager_Durations");
            button_Create.Text = messages.getMessage("Button_Create");
            button_Cancel.Text = messages.getMessage("Button_Cancel");
        }

        private void button_Create_Click(object sender, EventArgs e)
        {
            // A comma is required, so a single value such as "5" is rejected and "5,10" passes
            // this check.
            if (textBox_Calibers.Text.Length == 0 || !textBox_Calibers.Text.Contains(","))
            {
                MessageBox.Show(messages.getMessage("MessageBox_DurationAndCaliberError"), messages.getMessage("MessageBox_Title"));
                return;
            }
            if (textBox_Durations.Text.Length == 0 || !textBox_Durations.Text.Contains(","))
            {
                MessageBox.Show(messages.getMessage("MessageBox_DurationAndCaliberError"), messages.getMessage("MessageBox_Title"));
                return;
            }

            // StringSplitOptions.None keeps empty entries, so "5,,10" or a trailing comma yields
            // an empty string that the loop below rejects.
            string[] calibers = textBox_Calibers.Text.Split(new string[] { "," }, StringSplitOptions.None);
            string[] durations= textBox_Durations.Text.Split(new string[] { "," }, StringSplitOptions.None);

            int tmp;
            for (int i = 0; i < calibers.Length; i++)
            {
                if (calibers[i].Length == 0)
                {
                    MessageBox.Show(messages.getMessage("MessageBox_DurationAndCaliberError"), messages.getMessage("MessageBox_Title"));
                    return;
                }
                // TryParse with default styles accepts surrounding whitespace and a leading sign,
                // so " 5" and "-3" pass; the parsed value in tmp is not used.
                if (!int.TryParse(calibers[i], out tmp))
                {
                    MessageBox.Show(messages.getMessage("MessageBox_DurationAndCaliberError"), messages.getMessage("MessageBox_Title"));
                    return;
                }
            }
            for (int i = 0; i < durations.Length; i++)
            {
                if (durations[i].Length == 0)
                {
                    MessageBox.Show(messages.getMessage("MessageBox_DurationAndCaliberError"), messages.getMessage("MessageBox_Title"));
                    return;
                }
                if (!int.TryParse(durations[i], out tmp))
                {
                    MessageBox.Show(messages.getMessage("MessageBox_DurationAndCaliberError"), messages.getMessage("MessageBox_Title"));
                    return;
                }
            }

            // Counts are compared only after every entry has parsed, so "5,10" with "1,2,3" gets
            // the separate equal-count message.
            if (calibers.Length != durations.Length)
            {
                MessageBox.Show(messages.getMessage("MessageBox_DurationsAndCalibersEqualError"), messages.getMessage("MessageBox_Title"));
                return;
            }
            
            // Setting DialogResult to OK before Close lets a ShowDialog caller see success; every
            // earlier return leaves the result unset.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
