using System.Collections.Generic;
using VSDSupport;

namespace FX_Generator_Components
{
    /// <summary>
    /// Helpers over shells, layers and particle mixes
    /// </summary>
    public static class ShellFunctions
    {
        /// <summary>
        /// The name itself if no effect of the library has it, else the name plus the first free number
        /// </summary>
        public static string ChooseUniqueEffectName(EffectLibrary library, string name)
        {
            string unique = name;
            for (int index = 1; library.ShellLibrary.GetShell(unique) != null; index++)
            {
                unique = name + index;
            }
            return unique;
        }

        /// <summary>
        /// The name itself if no particle mix of the library has it, else the name plus the first free number
        /// </summary>
        public static string ChooseUniqueParticleName(EffectLibrary library, string name)
        {
            string unique = name;
            for (int index = 1; library.get_CustomParticles(unique) != null; index++)
            {
                unique = name + index;
            }
            return unique;
        }

        /// <summary>
        /// IDs of a layer and of all its descendants
        /// </summary>
        public static List<int> GetLayerIDs(Shell shell, int layerId)
        {
            List<int> ids = new List<int>();
            Layer layer = shell.GetLayer(layerId);
            if (layer != null)
            {
                ids.Add(layer.ID);
                for (int index = 0; index < layer.childrenList.Count; index++)
                {
                    ids.AddRange(GetLayerIDs(shell, ((Layer)layer.childrenList[index]).ID));
                }
            }
            return ids;
        }

        /// <summary>
        /// A particle of a freehand or plane layer at the given position
        /// </summary>
        public static LayerParticle CreateLayerParticle(float x, float y, float z)
        {
            LayerParticle particle = new LayerParticle();
            particle.x = x;
            particle.y = y;
            particle.z = z;
            particle.particleName = "";
            return particle;
        }
    }
}
