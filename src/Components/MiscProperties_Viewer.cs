using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AxXtremePropertyGrid;
using VSDSupport;
using XtremePropertyGrid;

namespace FX_Generator_Components
{
    /// <summary>
    /// Properties panel: shows and edits a layer (with its effect), a basic particle or a particle mix
    /// </summary>
    public partial class MiscProperties_Viewer : UserControl
    {
        public ParticleManager manager;
        public EffectLibrary templateLibrary;
        public EffectLibrary effectsLibrary;
        public EffectTreeStructure_Viewer treeStructure;
        public Component_Delegates.PropertyChangeDelegate refreshEffect;
        public Component_Delegates.EffectNameChangeDelegate effectNameChange;
        public Component_Delegates.ParticleMixNameChangeDelegate particleMixNameChange;
        public Component_Delegates.ParticleMixPropertyChangeDelegate particleMixPropertyChange;

        /// <summary>
        /// The basic particle chosen in the Basic Particles panel or shown by default (the one the drawing tools place),
        /// null when none; the panel drops it with its highlight
        /// </summary>
        public string shownParticle;

        /// <summary>
        /// How each shown item reads its value from the model and writes a new one into it
        /// </summary>
        private class Binding
        {
            public PropertyGridItem item;
            public Func<object> get;
            public Func<object, bool> set;
        }

        private readonly List<Binding> bindings = new List<Binding>();

        /// <summary>
        /// Constructor
        /// </summary>
        public MiscProperties_Viewer()
        {
            InitializeComponent();
            Properties.propertyGrid.ValueChanged += PropertyGrid_ValueChanged;
        }

        /// <summary>
        /// Empties the grid
        /// </summary>
        public void Clear_MiscProperties()
        {
            Properties.propertyGrid.Clear();
            bindings.Clear();
        }

        /// <summary>
        /// Shows the properties of a basic particle of the manager (read-only)
        /// </summary>
        public void ShowParticleProperties(string particleName, ParticleManager particleManager)
        {
            Clear_MiscProperties();
            shownParticle = particleName;
            foreach (KeyValuePair<string, string> property in particleManager.GetParticleProperties(particleName))
            {
                string value = property.Value;
                Add("Particle", Caption(property.Key), () => value, null, "particle." + property.Key);
            }
        }

        /// <summary>
        /// Shows a particle mix of a library: its name and one item per spray (tagged "particleMix.mix.index"),
        /// each chosen from the manager's sprays
        /// </summary>
        public void ShowParticleMixProperties(string particleMixName, EffectLibrary library, ParticleManager particleManager)
        {
            Clear_MiscProperties();
            CustomParticle mix = library.get_CustomParticles(particleMixName);
            if (mix == null)
            {
                return;
            }
            Add("Particle Mix", "Name", () => mix.name, value => RenameParticleMix(mix, library, particleManager, (string)value), "particleMixName");
            string[] sprays = new string[particleManager.GetSprayCount()];
            for (int index = 0; index < sprays.Length; index++)
            {
                sprays[index] = particleManager.GetSprayName(index);
            }
            for (int index = 0; index < mix.sprays.Count; index++)
            {
                int sprayIndex = index;
                Add("Sprays", "Spray " + (index + 1), () => sprayIndex < mix.sprays.Count ? mix.sprays[sprayIndex] : "", value =>
                {
                    if (sprayIndex >= mix.sprays.Count)
                    {
                        return false;
                    }
                    CustomParticle oldMix = mix.Clone();
                    mix.sprays[sprayIndex] = (string)value;
                    particleMixPropertyChange?.Invoke(mix.name, oldMix);
                    return true;
                }, "particleMix." + mix.name + "." + index).Choices = sprays;
            }
        }

        /// <summary>
        /// Shows a layer of a shell: for the root layer the effect's name, description and base caliber, then the
        /// layer's name and public fields, then its distribution's fields
        /// </summary>
        public void ShowLayerProperties(Layer layer, Shell shell, bool editable)
        {
            Clear_MiscProperties();
            if (layer == null || shell == null)
            {
                return;
            }
            if (layer.ID == 0)
            {
                Add("Effect", "Effect Name", () => shell.Name, value => RenameEffect(shell, (string)value), "effect.Name");
                Add("Effect", "Description", () => shell.Description, value => ChangeEffect(shell, () => shell.Description = (string)value), "effect.Description");
                Add("Effect", "Base Caliber", () => shell.BaseCaliber, value => ChangeEffect(shell, () =>
                {
                    shell.BaseCaliber = (float)value;
                    shell.GetAllLayers().ForEach(l => l.ResetDots());
                }), "effect.BaseCaliber");
            }
            AddField("Layer", shell, layer, layer, typeof(Layer).GetField("name"), "layer.");
            foreach (FieldInfo field in layer.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.DeclaringType == typeof(Layer))
                {
                    continue;
                }
                if (field.FieldType == typeof(Distribution))
                {
                    Distribution distribution = (Distribution)field.GetValue(layer);
                    foreach (FieldInfo distributionField in typeof(Distribution).GetFields(BindingFlags.Public | BindingFlags.Instance))
                    {
                        AddField("Distribution", shell, layer, distribution, distributionField, "distribution.");
                    }
                }
                else
                {
                    AddField("Layer", shell, layer, layer, field, "layer.");
                }
            }
            if (!editable)
            {
                SetReadOnly();
            }
        }

        /// <summary>
        /// Makes every shown item read-only
        /// </summary>
        public void SetReadOnly()
        {
            foreach (Binding binding in bindings)
            {
                binding.item.ReadOnly = true;
            }
        }

        /// <summary>
        /// Commits a value to the item whose tag (or else caption) is key, as the grid does when the user edits it;
        /// false when there is no such editable item or the value does not fit it
        /// </summary>
        public bool SetPropertyValue(string key, object value)
        {
            PropertyGridItem item = Properties.propertyGrid.FindItem(key);
            return item != null && Properties.propertyGrid.CommitValue(item, value);
        }

        /// <summary>
        /// Shows again the values of the model objects behind the shown items (after the model changed elsewhere)
        /// </summary>
        public void RefreshValues()
        {
            foreach (Binding binding in bindings.ToArray())
            {
                binding.item.Value = binding.get() ?? "";
            }
        }

        private PropertyGridItem Add(string category, string caption, Func<object> get, Func<object, bool> set, string tag)
        {
            Binding binding = new Binding();
            binding.item = Properties.propertyGrid.AddItem(category, caption, get() ?? "", tag);
            binding.item.ReadOnly = set == null;
            binding.get = get;
            binding.set = set;
            bindings.Add(binding);
            return binding.item;
        }

        /// <summary>
        /// An item for a public field of a layer or of its distribution, if it holds a simple value
        /// </summary>
        private void AddField(string category, Shell shell, Layer layer, object target, FieldInfo field, string tagPrefix)
        {
            Type type = field.FieldType;
            if (type != typeof(int) && type != typeof(float) && type != typeof(double) && type != typeof(bool) && type != typeof(string))
            {
                return;
            }
            PropertyGridItem item = Add(category, Caption(field.Name), () => field.GetValue(target), value => ChangeEffect(shell, () =>
            {
                field.SetValue(target, Convert.ChangeType(value, type));
                layer.ResetDots();
            }), tagPrefix + field.Name);
            item.Choices = ChoicesFor(field.Name, shell);
            item.HasInplaceButton = field.Name == "colorIndex";
        }

        /// <summary>
        /// Values offered for fields that name something: particles, effects, behaviours
        /// </summary>
        private string[] ChoicesFor(string fieldName, Shell shell)
        {
            List<string> choices = new List<string>();
            if (fieldName == "particleName" && manager != null)
            {
                for (int index = 0; index < manager.GetParticleCount(); index++)
                {
                    choices.Add(manager.GetParticleName(index));
                }
                for (int index = 0; effectsLibrary != null && index < effectsLibrary.CustomParticleCount; index++)
                {
                    choices.Add(effectsLibrary.get_CustomParticles(index).name);
                }
            }
            else if (fieldName == "effectName" && effectsLibrary != null)
            {
                for (int index = 0; index < effectsLibrary.ShellLibrary.GetShellCount(); index++)
                {
                    if (effectsLibrary.ShellLibrary.GetShell(index) != shell)
                    {
                        choices.Add(effectsLibrary.ShellLibrary.GetShell(index).Name);
                    }
                }
            }
            else if (fieldName == "behaviorName" && manager != null)
            {
                for (int index = 0; index < manager.GetBehaviorCount(); index++)
                {
                    choices.Add(manager.GetBehaviorName(index));
                }
            }
            else
            {
                return null;
            }
            return choices.ToArray();
        }

        /// <summary>
        /// Changes a shell: keeps a copy from before, applies the change, then tells the main form
        /// (refreshEffect with the library that holds the shell) and refreshes the tree
        /// </summary>
        private bool ChangeEffect(Shell shell, Action change)
        {
            Shell oldShell = shell.CloneShell();
            change();
            EffectLibrary library = LibraryOf(shell);
            if (library != null && refreshEffect != null)
            {
                refreshEffect(shell.Name, library, oldShell, true);
            }
            RefreshTree(shell);
            return true;
        }

        private bool RenameEffect(Shell shell, string name)
        {
            name = name.Trim();
            if (name.Length == 0)
            {
                return false;
            }
            EffectLibrary library = LibraryOf(shell) ?? effectsLibrary;
            string oldName = shell.Name;
            shell.Name = ShellFunctions.ChooseUniqueEffectName(library, name);
            if (library == effectsLibrary && effectNameChange != null)
            {
                effectNameChange(oldName, shell.Name);
            }
            RefreshTree(shell);
            return true;
        }

        private bool RenameParticleMix(CustomParticle mix, EffectLibrary library, ParticleManager particleManager, string name)
        {
            name = name.Trim();
            if (name.Length == 0)
            {
                return false;
            }
            string oldName = mix.name;
            mix.name = ShellFunctions.ChooseUniqueParticleName(library, name);
            particleMixNameChange?.Invoke(oldName, mix.name);
            // the spray tags carry the mix name
            ShowParticleMixProperties(mix.name, library, particleManager);
            return true;
        }

        /// <summary>
        /// The library (effects or templates) that holds this very shell; null when none does
        /// </summary>
        private EffectLibrary LibraryOf(Shell shell)
        {
            if (effectsLibrary != null && effectsLibrary.ShellLibrary.GetShell(shell.Name) == shell)
            {
                return effectsLibrary;
            }
            if (templateLibrary != null && templateLibrary.ShellLibrary.GetShell(shell.Name) == shell)
            {
                return templateLibrary;
            }
            return null;
        }

        private void RefreshTree(Shell shell)
        {
            if (treeStructure != null && treeStructure.currentShell == shell)
            {
                treeStructure.ShowTreeStructure(shell);
            }
        }

        /// <summary>
        /// "particleCount" -> "Particle Count"
        /// </summary>
        private static string Caption(string name)
        {
            StringBuilder caption = new StringBuilder();
            for (int index = 0; index < name.Length; index++)
            {
                char c = name[index];
                bool wordStart = index > 0 && char.IsUpper(c) && (char.IsLower(name[index - 1])
                    || (index + 1 < name.Length && char.IsLower(name[index + 1]) && char.IsUpper(name[index - 1])));
                if (wordStart || c == '_')
                {
                    caption.Append(' ');
                }
                if (c != '_')
                {
                    caption.Append(index == 0 ? char.ToUpper(c) : c);
                }
            }
            return caption.ToString();
        }

        private void PropertyGrid_ValueChanged(object sender, PropertyGridValueChangedEventArgs e)
        {
            Binding binding = bindings.Find(b => b.item == e.item);
            if (binding == null || binding.set == null)
            {
                e.cancel = true;
                return;
            }
            if (!Equals(binding.get(), e.item.Value))
            {
                e.cancel = !binding.set(e.item.Value);
            }
            RefreshValues();
        }

        /// <summary>
        /// The panel that holds the property grid
        /// </summary>
        public class PropertiesPanel : Panel
        {
            public AxPropertyGrid propertyGrid;

            /// <summary>
            /// Constructor: a grid filling the panel
            /// </summary>
            public PropertiesPanel()
            {
                propertyGrid = new AxPropertyGrid();
                propertyGrid.Name = "propertyGrid";
                propertyGrid.Dock = DockStyle.Fill;
                Controls.Add(propertyGrid);
            }
        }
    }
}
