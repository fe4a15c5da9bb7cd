using VSDSupport;

namespace FX_Generator
{
    /// <summary>
    /// VectorCoordinates class to implemente a vector in the screen
    /// </summary>
    public class VectorCoordinates
    {
        // Variables
        public float X;
        public float Y;
        public float Z;

        /// <summary>
        /// Constructor
        /// </summary>
        public VectorCoordinates()
        {
        }
    }
}
