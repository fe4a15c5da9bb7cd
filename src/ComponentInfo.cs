/*
 * Holds a count, component name, category and nameLayer list; the constructor sets zero, empty
 * strings and an empty list rather than null.
 */
using System.Collections.Generic;

namespace FX_Generator
{
    public class ComponentInfo
    {
        public int count;
        public string componentName;
        public string category;
        public List<string> nameLayer;

        public ComponentInfo()
        {
            count = 0;
            componentName = "";
            category = "";
            nameLayer = new List<string>();
        }
    }
}
