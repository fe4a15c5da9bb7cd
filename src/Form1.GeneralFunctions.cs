using System;
using System.Windows.Forms;

using log4net;

using VSDComponents;
using VSDSupport;


using Infragistics.Win;
using Infragistics.Win.Misc;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using Infragistics.Win.UltraWinTabControl;

using LicenseValidator;

namespace FX_Generator
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        // Undo Redo record
        public enum UndoRedoType
        {
            Undo,
            Redo,
        }
    }

// General functions with errors detection/correction
public class GeneralFunctions
{
    /// <summary>
    /// Constructor
    /// </summary>
    public GeneralFunctions()
    {
    }
    
    /// <summary>
    /// Conversion of a string of values in a integers array
    /// </summary>
    /// <param name="values">String of values</param>
    /// <param name="separator">Separator between values</param>
    /// <returns>array of integer values</returns>
    public static int [] ConversionStringInValues(string values, string separator)
    {
        // Empty entries are dropped, so "3,,7," split on "," gives two values, 3 and 7. An empty
        // string or one made only of separators yields an empty array.
        string [] valuesString = values.Split(new string[] { separator },StringSplitOptions.RemoveEmptyEntries);
        if(valuesString != null)
        {
            // The result has one slot per non-empty piece, in input order.
            int [] arrayNumeric = new int[valuesString.Length];
            for(int index = 0; index < valuesString.Length; index++)
            {
                    arrayNumeric[index] = General.ToInt32(valuesString[index]);
            }
            
            return arrayNumeric;
        }
        return null;
    }
} 
}
