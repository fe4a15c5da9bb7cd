// Working replacement for the VSDSupport library: ParticleManager, the basic particles, sprays and behaviours
// read from the plain-text particle library (Resources/Particles/ParticleLibrary.lib).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace VSDSupport
{
    /// <summary>
    /// The basic particle library. File format: sections [Particles], [Sprays], [Behaviors];
    /// a particle line is "Name|key=value|key=value", a spray or behaviour line is one name;
    /// blank lines and lines starting with '#' are skipped.
    /// </summary>
    public class ParticleManager
    {
        List<KeyValuePair<string, List<KeyValuePair<string, string>>>> particles =
            new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();
        List<string> sprays = new List<string>();
        List<string> behaviors = new List<string>();

        /// <summary>
        /// Replaces the contents with the particle library file.
        /// </summary>
        public void Load(string file)
        {
            particles.Clear();
            sprays.Clear();
            behaviors.Clear();
            string section = "";
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim().ToLowerInvariant();
                    continue;
                }
                if (section == "particles")
                {
                    string[] parts = line.Split('|');
                    List<KeyValuePair<string, string>> properties = new List<KeyValuePair<string, string>>();
                    foreach (string part in parts.Skip(1))
                    {
                        int eq = part.IndexOf('=');
                        if (eq > 0)
                        {
                            properties.Add(new KeyValuePair<string, string>(part.Substring(0, eq).Trim(), part.Substring(eq + 1).Trim()));
                        }
                    }
                    particles.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(parts[0].Trim(), properties));
                }
                else if (section == "sprays")
                {
                    sprays.Add(line);
                }
                else if (section == "behaviors")
                {
                    behaviors.Add(line);
                }
            }
        }

        /// <summary>
        /// Number of basic particles.
        /// </summary>
        public int GetParticleCount()
        {
            return particles.Count;
        }

        /// <summary>
        /// Name of the basic particle at this index.
        /// </summary>
        public string GetParticleName(int index)
        {
            return particles[index].Key;
        }

        /// <summary>
        /// The particle's properties, its name first ("name", name); empty for an unknown particle.
        /// </summary>
        public List<KeyValuePair<string, string>> GetParticleProperties(string name)
        {
            List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, List<KeyValuePair<string, string>>> p in particles.Where(p => p.Key == name).Take(1))
            {
                result.Add(new KeyValuePair<string, string>("name", p.Key));
                result.AddRange(p.Value);
            }
            return result;
        }

        /// <summary>
        /// Number of sprays.
        /// </summary>
        public int GetSprayCount()
        {
            return sprays.Count;
        }

        /// <summary>
        /// Name of the spray at this index.
        /// </summary>
        public string GetSprayName(int index)
        {
            return sprays[index];
        }

        /// <summary>
        /// Number of behaviours.
        /// </summary>
        public int GetBehaviorCount()
        {
            return behaviors.Count;
        }

        /// <summary>
        /// Name of the behaviour at this index.
        /// </summary>
        public string GetBehaviorName(int index)
        {
            return behaviors[index];
        }
    }
}
