// Working replacement for VSDComponents.SCXTemplate: an empty show file.
using System;
using System.Data;
using System.IO;

namespace VSDComponents
{
    /// <summary>
    /// Template of a show (.scx) file: a DataSet XML file with its schema and an empty "Events" table.
    /// </summary>
    public static class SCXTemplate
    {
        /// <summary>
        /// Columns of the Events table (name, type); the ones Form1 fills plus the usual show columns.
        /// </summary>
        private static readonly object[][] eventColumns =
        {
            new object[] { "HH", typeof(string) },
            new object[] { "MM", typeof(string) },
            new object[] { "SS", typeof(string) },
            new object[] { "FF", typeof(string) },
            new object[] { "POS", typeof(string) },
            new object[] { "PAN", typeof(string) },
            new object[] { "TILT", typeof(string) },
            new object[] { "PFT", typeof(string) },
            new object[] { "QTY", typeof(string) },
            new object[] { "CAL", typeof(int) },
            new object[] { "DUR", typeof(int) },
            new object[] { "REF", typeof(string) },
            new object[] { "DESCRIPTION", typeof(string) },
            new object[] { "VISUALREFERENCE", typeof(string) },
            new object[] { "CALLFX", typeof(string) },
            new object[] { "NOTES", typeof(string) },
        };

        /// <summary>
        /// The bytes of an empty show file.
        /// </summary>
        public static byte[] content
        {
            get
            {
                using (DataSet show = new DataSet("Show"))
                using (MemoryStream stream = new MemoryStream())
                {
                    DataTable events = show.Tables.Add("Events");
                    foreach (object[] column in eventColumns)
                    {
                        events.Columns.Add((string)column[0], (Type)column[1]);
                    }
                    show.WriteXml(stream, XmlWriteMode.WriteSchema);
                    return stream.ToArray();
                }
            }
        }
    }
}
