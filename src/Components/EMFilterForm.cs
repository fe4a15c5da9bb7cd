using System;
using System.Windows.Forms;

namespace FX_Generator_Components
{
    /// <summary>
    /// Dialog editing the filter of an effects manager: for each checked field, a From / To range.
    /// </summary>
    public partial class EMFilterForm : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public EMFilterForm()
        {
            InitializeComponent();
            LinkRange(fieldType_ultraCheckEditor, typeFrom_comboBox, typeTo_comboBox);
            LinkRange(fieldCaliber_ultraCheckEditor, caliberFrom_textBox, caliberTo_textBox);
            LinkRange(fieldDuration_ultraCheckEditor, durationFrom_textBox, durationTo_textBox);
            LinkRange(fieldEffectDescription_ultraCheckEditor, effectDescriptionFrom_comboBox, effectDescriptionTo_comboBox);
            LinkRange(fieldRef_ultraCheckEditor, refFrom_comboBox, refTo_comboBox);
            LinkRange(fieldMfg_ultraCheckEditor, mfgFrom_comboBox, mfgTo_comboBox);
            LinkRange(fieldVisualReference_ultraCheckEditor, visualReferenceFrom_comboBox, visualReferenceTo_comboBox);
        }

        /// <summary>
        /// The range boxes of a field are enabled while its check box is checked.
        /// </summary>
        private static void LinkRange(CheckBox field, Control from, Control to)
        {
            from.Enabled = to.Enabled = field.Checked;
            field.CheckedChanged += delegate
            {
                from.Enabled = to.Enabled = field.Checked;
            };
        }
    }
}
