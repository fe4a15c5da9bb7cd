/*
 * Adds a public parameterless constructor with an empty body to the partial ESRTemplate class.
 */
using System.Windows.Forms;
using log4net;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;


namespace FX_Generator
{
    public partial class ESRTemplate
    {
        public ESRTemplate()
        {
        }
    }
}
