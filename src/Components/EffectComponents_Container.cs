using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VSDSupport;

namespace FX_Generator_Components
{
    /// <summary>
    /// The components of an effect: one row per distinct particle name, shell effect name, behaviour, sound and
    /// layer kind, with its count and the layers that use it
    /// </summary>
    public partial class EffectComponents_Container : UserControl
    {
        /// <summary>
        /// Library that holds the shown effect
        /// </summary>
        public EffectLibrary library;

        /// <summary>
        /// Viewer of the same pane
        /// </summary>
        public PhysicalStructure_Viewer physicalStructure;

        /// <summary>
        /// Properties panel of the same pane
        /// </summary>
        public EffectProperties_Viewer effectProperties;

        /// <summary>
        /// Constructor
        /// </summary>
        public EffectComponents_Container()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows nothing
        /// </summary>
        public void Clear_EffectComponents()
        {
            effectComponents_ListView.Items.Clear();
        }

        /// <summary>
        /// Lists the components of the shell
        /// </summary>
        public void ShowEffectComponents(Shell shell)
        {
            effectComponents_ListView.BeginUpdate();
            effectComponents_ListView.Items.Clear();
            List<FX_Generator.ComponentInfo> rows = GetComponents(shell);
            for (int i = 0; i < rows.Count; i++)
            {
                ListViewItem item = new ListViewItem(rows[i].componentName);
                item.SubItems.Add(rows[i].category);
                item.SubItems.Add(rows[i].count.ToString());
                item.SubItems.Add(string.Join(", ", rows[i].nameLayer.ToArray()));
                item.Tag = rows[i];
                effectComponents_ListView.Items.Add(item);
            }
            effectComponents_ListView.EndUpdate();
        }

        /// <summary>
        /// The component rows of a shell: particles (count = particles), effects of shell layers (count = effectCount),
        /// behaviours and sounds (count = layers) and layer kinds (count = layers)
        /// </summary>
        public static List<FX_Generator.ComponentInfo> GetComponents(Shell shell)
        {
            List<FX_Generator.ComponentInfo> rows = new List<FX_Generator.ComponentInfo>();
            List<Layer> layers = shell.GetAllLayers();
            for (int i = 0; i < layers.Count; i++)
            {
                Layer layer = layers[i];
                if (layer.type == LAYER_TYPE.ROOT)
                {
                    continue;
                }
                string layerName = layer.name + " [" + layer.ID + "]";
                AddComponent(rows, GetLayerKind(layer), "Layer", 1, layerName);
                if (layer is StarLayer)
                {
                    StarLayer star = (StarLayer)layer;
                    AddComponent(rows, star.particleName, "Particle", star.particleCount, layerName);
                }
                else if (layer is ShellLayer)
                {
                    ShellLayer shellLayer = (ShellLayer)layer;
                    AddComponent(rows, shellLayer.effectName, "Effect", shellLayer.effectCount, layerName);
                }
                else if (layer is SphereLayer || layer is PlaneLayer)
                {
                    List<LayerParticle> particles = layer is SphereLayer ? ((SphereLayer)layer).particles : ((PlaneLayer)layer).particles;
                    for (int j = 0; j < particles.Count; j++)
                    {
                        AddComponent(rows, particles[j].particleName, "Particle", 1, layerName);
                    }
                }
                else if (layer is BehaviorLayer)
                {
                    AddComponent(rows, ((BehaviorLayer)layer).behaviorName, "Behavior", 1, layerName);
                }
                else if (layer is SoundLayer)
                {
                    AddComponent(rows, ((SoundLayer)layer).soundFile, "Sound", 1, layerName);
                }
            }
            return rows;
        }

        /// <summary>
        /// Adds count to the row of (name, category), creating it, and records the layer once
        /// </summary>
        private static void AddComponent(List<FX_Generator.ComponentInfo> rows, string name, string category, int count, string layerName)
        {
            if (string.IsNullOrEmpty(name))
            {
                name = "(none)";
            }
            FX_Generator.ComponentInfo row = rows.Find(r => r.componentName == name && r.category == category);
            if (row == null)
            {
                row = new FX_Generator.ComponentInfo();
                row.componentName = name;
                row.category = category;
                rows.Add(row);
            }
            row.count += count;
            if (!row.nameLayer.Contains(layerName))
            {
                row.nameLayer.Add(layerName);
            }
        }

        /// <summary>
        /// Kind of a layer as shown in the list
        /// </summary>
        private static string GetLayerKind(Layer layer)
        {
            switch (layer.type)
            {
                case LAYER_TYPE.STAR: return "Star";
                case LAYER_TYPE.SHELL: return "Shell";
                case LAYER_TYPE.DELAY: return "Delay";
                case LAYER_TYPE.REPEAT: return "Repeat";
                case LAYER_TYPE.BEHAVIOR: return "Behavior";
                case LAYER_TYPE.SOUND: return "Sound";
                case LAYER_TYPE.PHYSICAL_ELEMENT: return "Physical Element";
                case LAYER_TYPE.SPHERE: return "Freehand Stars";
                case LAYER_TYPE.PLANE: return "Plane";
                default: return "Layer";
            }
        }
    }
}
