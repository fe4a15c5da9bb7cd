namespace FX_Generator.Properties
{
    /// <summary>
    /// Typed access to the project's resources (Properties/Resources.resx)
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The resource manager of FX_Generator.Properties.Resources
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("FX_Generator.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// An empty effects manager file (DataSet XML with the Effects table)
        /// </summary>
        internal static byte[] empty_efx
        {
            get
            {
                return (byte[])ResourceManager.GetObject("empty_efx");
            }
        }
    }
}
