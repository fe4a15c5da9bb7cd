// Working replacement for the VSDSupport library: the effect's layer model (layer types, distributions,
// particles, star/shell/freehand/plane/delay/repeat/behavior/sound layers), their dots and their splitting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace VSDSupport
{
    /// <summary>
    /// Layer type codes stored in Layer.type.
    /// </summary>
    public static class LAYER_TYPE
    {
        public const int ROOT = 0;
        public const int STAR = 1;
        public const int SHELL = 2;
        public const int DELAY = 3;
        public const int REPEAT = 4;
        public const int BEHAVIOR = 5;
        public const int SOUND = 6;
        public const int PHYSICAL_ELEMENT = 7;
        public const int SPHERE = 8;
        public const int PLANE = 9;
    }

    /// <summary>
    /// The way a layer is cut in two: upper/lower, left/right or front/back.
    /// </summary>
    public enum DISTRIBUTION_SPLIT_TYPE { HORIZONTAL, VERTICAL, DEPTH }

    /// <summary>
    /// Where the particles of a star or shell layer lie. Directions are taken on a sphere of radius
    /// <c>opening</c>: theta turns around the view axis z (0 = up, growing towards the left), phi rises
    /// towards the viewer. A sphere or circle covers theta in beta +/- width/2 and phi in alpha +/- height/2
    /// (a circle keeps phi = alpha). A mine is concentric rings in a cone whose axis leans alpha degrees
    /// from the view axis towards the up direction turned by beta; width and height are its opening angles.
    /// </summary>
    public class Distribution
    {
        /// <summary>0 = random positions .. 100 = even spread.</summary>
        public int distributionAccuracy = 100;
        /// <summary>1 sphere, 2 mine (concentric rings), 3 circle.</summary>
        public int surfaceType = 1;
        public int creationType = 1;
        /// <summary>Angular width in degrees (360 = full turn).</summary>
        public int width = 360;
        /// <summary>Angular height in degrees (180 = pole to pole).</summary>
        public int height = 180;
        public float alpha;
        public float beta;
        /// <summary>Radius of the distribution.</summary>
        public float opening = 50;
        /// <summary>Random change of the radius, plus or minus.</summary>
        public float openingVariation;

        /// <summary>
        /// Returns a copy of this distribution.
        /// </summary>
        public Distribution Clone()
        {
            return (Distribution)MemberwiseClone();
        }
    }

    /// <summary>
    /// One particle of a layer: a position and the particle (or particle mix) drawn there.
    /// colorIndex >= 0 indexes the shell's colour string; a negative value is -(RGB), a direct colour.
    /// </summary>
    public class LayerParticle
    {
        public float x;
        public float y;
        public float z;
        public string particleName = "";
        public int colorIndex;

        /// <summary>
        /// Returns a copy of this particle.
        /// </summary>
        public LayerParticle Clone()
        {
            return (LayerParticle)MemberwiseClone();
        }
    }

    /// <summary>
    /// A node of an effect's layer tree. A plain Layer is the root ("Effect", ID 0, type ROOT).
    /// </summary>
    public class Layer
    {
        public int ID;
        public int type = LAYER_TYPE.ROOT;
        public string name = "Effect";
        /// <summary>Sub-layers (Layer objects).</summary>
        public ArrayList childrenList = new ArrayList();
        /// <summary>Positions to draw, recomputed by ResetDots().</summary>
        public List<LayerParticle> dots = new List<LayerParticle>();

        /// <summary>The shell whose tree held this layer when it was added (checked before trusting it).</summary>
        internal Shell owner;

        /// <summary>
        /// Recomputes dots. A layer without geometry has no dots.
        /// </summary>
        public virtual void ResetDots()
        {
            dots.Clear();
        }

        /// <summary>
        /// Tells whether this layer can be cut in two along the given direction.
        /// </summary>
        public virtual bool CanSplit(DISTRIBUTION_SPLIT_TYPE t)
        {
            return false;
        }

        /// <summary>
        /// Turns half1 and half2 (copies of this layer) into the two halves of this layer.
        /// </summary>
        public virtual void SplitDistribution(DISTRIBUTION_SPLIT_TYPE t, Layer half1, Layer half2)
        {
            throw new NotSupportedException("A layer of type " + type + " cannot be split.");
        }

        /// <summary>
        /// Deep copy of this layer and its sub-layers, keeping the IDs.
        /// </summary>
        public virtual Layer Clone()
        {
            Layer copy = (Layer)MemberwiseClone();
            copy.owner = null;
            copy.childrenList = new ArrayList();
            foreach (Layer child in childrenList)
            {
                copy.childrenList.Add(child.Clone());
            }
            foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object value = f.GetValue(this);
                if (value is Distribution)
                {
                    f.SetValue(copy, ((Distribution)value).Clone());
                }
                else if (value is List<LayerParticle>)
                {
                    f.SetValue(copy, ((List<LayerParticle>)value).ConvertAll(p => p.Clone()));
                }
            }
            return copy;
        }
    }

    /// <summary>
    /// A burst of stars spread over a distribution.
    /// </summary>
    public class StarLayer : Layer
    {
        public Distribution distribution = new Distribution();
        public string particleName = "noname";
        public int particleCount = 30;
        public int particleDuration = 1000;
        public int particleSize = 7;
        public int colorIndex;
        public bool caliberRelated;
        public bool SDDuration;

        /// <summary>
        /// Creates a star layer with 30 stars evenly spread on a sphere.
        /// </summary>
        public StarLayer()
        {
            type = LAYER_TYPE.STAR;
            name = "Star";
            ResetDots();
        }

        /// <summary>
        /// Places particleCount dots on the distribution.
        /// </summary>
        public override void ResetDots()
        {
            dots = DotPattern.Make(distribution, particleCount, ID, particleName, colorIndex);
        }

        /// <summary>
        /// True when there are at least two stars to share.
        /// </summary>
        public override bool CanSplit(DISTRIBUTION_SPLIT_TYPE t)
        {
            return particleCount >= 2;
        }

        /// <summary>
        /// Gives each half one half of the angular range and of the stars.
        /// </summary>
        public override void SplitDistribution(DISTRIBUTION_SPLIT_TYPE t, Layer half1, Layer half2)
        {
            StarLayer a = (StarLayer)half1;
            StarLayer b = (StarLayer)half2;
            a.distribution = distribution.Clone();
            b.distribution = distribution.Clone();
            DotPattern.Split(distribution, t, a.distribution, b.distribution);
            a.particleCount = particleCount - particleCount / 2;
            b.particleCount = particleCount / 2;
            a.ResetDots();
            b.ResetDots();
        }
    }

    /// <summary>
    /// A burst of sub-effects (effectName) spread over a distribution.
    /// </summary>
    public class ShellLayer : Layer
    {
        public Distribution distribution = new Distribution();
        public string effectName = "";
        public int caliber = 100;
        public int colorIndex;
        public int effectCount = 30;
        public int effectDuration = 2000;
        public int pft;
        public bool caliberRelated;
        public float height = 50;

        /// <summary>
        /// Creates a shell layer with 30 sub-effects evenly spread on a sphere.
        /// </summary>
        public ShellLayer()
        {
            type = LAYER_TYPE.SHELL;
            name = "Shell";
            distribution.beta = 90;
            ResetDots();
        }

        /// <summary>
        /// Places effectCount dots on the distribution.
        /// </summary>
        public override void ResetDots()
        {
            dots = DotPattern.Make(distribution, effectCount, ID, effectName, colorIndex);
        }

        /// <summary>
        /// True when there are at least two sub-effects to share.
        /// </summary>
        public override bool CanSplit(DISTRIBUTION_SPLIT_TYPE t)
        {
            return effectCount >= 2;
        }

        /// <summary>
        /// Gives each half one half of the angular range and of the sub-effects.
        /// </summary>
        public override void SplitDistribution(DISTRIBUTION_SPLIT_TYPE t, Layer half1, Layer half2)
        {
            ShellLayer a = (ShellLayer)half1;
            ShellLayer b = (ShellLayer)half2;
            a.distribution = distribution.Clone();
            b.distribution = distribution.Clone();
            DotPattern.Split(distribution, t, a.distribution, b.distribution);
            a.effectCount = effectCount - effectCount / 2;
            b.effectCount = effectCount / 2;
            a.ResetDots();
            b.ResetDots();
        }
    }

    /// <summary>
    /// Freehand stars: particles placed one by one on or in the sphere of radius distribution.opening.
    /// </summary>
    public class SphereLayer : Layer
    {
        public Distribution distribution = new Distribution();
        public List<LayerParticle> particles = new List<LayerParticle>();

        /// <summary>
        /// Creates an empty freehand star layer.
        /// </summary>
        public SphereLayer()
        {
            type = LAYER_TYPE.SPHERE;
            name = "Freehand Stars";
            ResetDots();
        }

        /// <summary>
        /// The dots are copies of the particles.
        /// </summary>
        public override void ResetDots()
        {
            dots = particles.ConvertAll(p => p.Clone());
        }

        /// <summary>
        /// True when there are at least two particles to share.
        /// </summary>
        public override bool CanSplit(DISTRIBUTION_SPLIT_TYPE t)
        {
            return particles.Count >= 2;
        }

        /// <summary>
        /// Same as SplitSphereLayer.
        /// </summary>
        public override void SplitDistribution(DISTRIBUTION_SPLIT_TYPE t, Layer half1, Layer half2)
        {
            SplitSphereLayer(t, (SphereLayer)half1, (SphereLayer)half2);
        }

        /// <summary>
        /// Shares the particles: y >= 0 / y &lt; 0 (HORIZONTAL), x &lt; 0 / x >= 0 (VERTICAL),
        /// z >= 0 / z &lt; 0 (DEPTH) go to a / b.
        /// </summary>
        public void SplitSphereLayer(DISTRIBUTION_SPLIT_TYPE t, SphereLayer a, SphereLayer b)
        {
            List<LayerParticle> source = particles.ConvertAll(p => p.Clone());
            a.particles.Clear();
            b.particles.Clear();
            foreach (LayerParticle p in source)
            {
                bool first;
                switch (t)
                {
                    case DISTRIBUTION_SPLIT_TYPE.HORIZONTAL: first = p.y >= 0; break;
                    case DISTRIBUTION_SPLIT_TYPE.VERTICAL: first = p.x < 0; break;
                    default: first = p.z >= 0; break;
                }
                (first ? a : b).particles.Add(p);
            }
            a.ResetDots();
            b.ResetDots();
        }
    }

    /// <summary>
    /// A flat picture of particles: local x, y in -0.5..0.5 scaled by the plane size, turned by
    /// planeRotation around the view axis and moved to the plane position.
    /// </summary>
    public class PlaneLayer : Layer
    {
        public List<LayerParticle> particles = new List<LayerParticle>();
        public float planeSizeWidth = 100;
        public float planeSizeHeight = 100;
        public float planePositionX;
        public float planePositionY;
        public float planePositionZ;
        /// <summary>Degrees around the view axis z.</summary>
        public float planeRotation;

        /// <summary>
        /// Creates an empty 100 x 100 plane at the centre.
        /// </summary>
        public PlaneLayer()
        {
            type = LAYER_TYPE.PLANE;
            name = "Plane";
            ResetDots();
        }

        /// <summary>
        /// True when a particle lies within size plane units of the local point (x, y, z).
        /// </summary>
        public bool CheckDot(float x, float y, float z, float size)
        {
            foreach (LayerParticle p in particles)
            {
                double dx = (p.x - x) * planeSizeWidth;
                double dy = (p.y - y) * planeSizeHeight;
                double dz = p.z - z;
                if (dx * dx + dy * dy + dz * dz <= (double)size * size)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Dots = particles scaled by the plane size, rotated by planeRotation, moved to the plane position.
        /// </summary>
        public override void ResetDots()
        {
            double r = planeRotation * Math.PI / 180;
            float cos = (float)Math.Cos(r), sin = (float)Math.Sin(r);
            dots = particles.ConvertAll(p =>
            {
                LayerParticle d = p.Clone();
                float sx = p.x * planeSizeWidth, sy = p.y * planeSizeHeight;
                d.x = sx * cos - sy * sin + planePositionX;
                d.y = sx * sin + sy * cos + planePositionY;
                d.z = p.z + planePositionZ;
                return d;
            });
        }
    }

    /// <summary>
    /// Waits before its sub-layers start.
    /// </summary>
    public class DelayLayer : Layer
    {
        /// <summary>Milliseconds.</summary>
        public int delay = 1000;

        /// <summary>
        /// Creates a 1 second delay.
        /// </summary>
        public DelayLayer()
        {
            type = LAYER_TYPE.DELAY;
            name = "Delay";
        }
    }

    /// <summary>
    /// Plays its sub-layers several times.
    /// </summary>
    public class RepeatLayer : Layer
    {
        public int repeatCount = 2;
        /// <summary>Milliseconds between two repetitions.</summary>
        public int interval = 500;

        /// <summary>
        /// Creates a layer that repeats twice, every half second.
        /// </summary>
        public RepeatLayer()
        {
            type = LAYER_TYPE.REPEAT;
            name = "Repeat";
        }
    }

    /// <summary>
    /// Applies a behaviour of the particle library to its sub-layers.
    /// </summary>
    public class BehaviorLayer : Layer
    {
        public string behaviorName = "";

        /// <summary>
        /// Creates a behaviour layer with no behaviour chosen.
        /// </summary>
        public BehaviorLayer()
        {
            type = LAYER_TYPE.BEHAVIOR;
            name = "Behavior";
        }
    }

    /// <summary>
    /// Plays a sound file.
    /// </summary>
    public class SoundLayer : Layer
    {
        public string soundFile = "";
        public int volume = 100;

        /// <summary>
        /// Creates a sound layer with no file chosen.
        /// </summary>
        public SoundLayer()
        {
            type = LAYER_TYPE.SOUND;
            name = "Sound";
        }
    }

    /// <summary>
    /// Geometry of distributions: dot placement and splitting.
    /// </summary>
    internal static class DotPattern
    {
        const double Deg = Math.PI / 180;

        /// <summary>
        /// Unit direction for theta (around z, 0 = up, towards -x) and phi (towards +z), in degrees.
        /// </summary>
        static double[] Dir(double theta, double phi)
        {
            double t = theta * Deg, p = phi * Deg;
            return new[] { -Math.Cos(p) * Math.Sin(t), Math.Cos(p) * Math.Cos(t), Math.Sin(p) };
        }

        static double[] Cross(double[] a, double[] b)
        {
            return new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
        }

        static double[] Normalize(double[] v)
        {
            double n = Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
            return n < 1e-12 ? new double[] { 0, 0, 1 } : new[] { v[0] / n, v[1] / n, v[2] / n };
        }

        static double Dot(double[] a, double[] b)
        {
            return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        }

        static double Lerp(double a, double b, double t)
        {
            return a + (b - a) * t;
        }

        static double Clamp(double v, double lo, double hi)
        {
            return v < lo ? lo : (v > hi ? hi : v);
        }

        /// <summary>
        /// Builds count dots on the distribution; random parts are seeded from the layer ID.
        /// </summary>
        public static List<LayerParticle> Make(Distribution d, int count, int layerId, string particle, int color)
        {
            List<LayerParticle> result = new List<LayerParticle>();
            Random rnd = new Random(layerId * 7919 + 12345);
            double acc = Clamp(d.distributionAccuracy, 0, 100) / 100.0;
            List<double[]> dirs = d.surfaceType == 2 ? Mine(d, count, acc, rnd) : Band(d, count, acc, rnd);
            foreach (double[] v in dirs)
            {
                double r = d.opening + d.openingVariation * (2 * rnd.NextDouble() - 1);
                result.Add(new LayerParticle
                {
                    x = (float)(v[0] * r), y = (float)(v[1] * r), z = (float)(v[2] * r),
                    particleName = particle ?? "", colorIndex = color
                });
            }
            return result;
        }

        /// <summary>
        /// Sphere patch (surfaceType 1) or circle arc (surfaceType 3).
        /// </summary>
        static List<double[]> Band(Distribution d, int count, double acc, Random rnd)
        {
            List<double[]> dirs = new List<double[]>();
            double w = Clamp(d.width, 0, 360), h = Clamp(d.height, 0, 180);
            bool circle = d.surfaceType == 3;
            double lo = d.alpha - h / 2, hi = d.alpha + h / 2;
            bool areaEven = lo >= -90 && hi <= 90;
            for (int i = 0; i < count; i++)
            {
                double eu, ev = (i + 0.5) / count;
                if (circle)
                {
                    eu = w >= 360 ? (double)i / count : (count == 1 ? 0.5 : (double)i / (count - 1));
                }
                else
                {
                    eu = (i * 0.6180339887498949) % 1.0;
                }
                double u = Lerp(rnd.NextDouble(), eu, acc);
                double v = Lerp(rnd.NextDouble(), ev, acc);
                double theta = d.beta + (u - 0.5) * w;
                double phi;
                if (circle)
                {
                    phi = d.alpha;
                }
                else if (areaEven)
                {
                    phi = Math.Asin(Lerp(Math.Sin(lo * Deg), Math.Sin(hi * Deg), v)) / Deg;
                }
                else
                {
                    phi = Lerp(lo, hi, v);
                }
                dirs.Add(Dir(theta, phi));
            }
            return dirs;
        }

        /// <summary>
        /// Axis, up and side directions of a mine's cone.
        /// </summary>
        static void MineFrame(Distribution d, out double[] axis, out double[] up, out double[] side)
        {
            axis = Dir(d.beta, 90 - d.alpha);
            up = Dir(d.beta, -d.alpha);
            side = Cross(up, axis);
        }

        /// <summary>
        /// Concentric rings in a cone (surfaceType 2): half-angles width/2 along the side direction,
        /// height/2 along the up direction; inner rings hold fewer dots.
        /// </summary>
        static List<double[]> Mine(Distribution d, int count, double acc, Random rnd)
        {
            List<double[]> dirs = new List<double[]>();
            if (count <= 0)
            {
                return dirs;
            }
            double[] axis, up, side;
            MineFrame(d, out axis, out up, out side);
            double hw = Clamp(d.width, 0, 170) / 2, hh = Clamp(d.height, 0, 170) / 2;
            int rings = Math.Max(1, (int)Math.Round(Math.Sqrt(count / 3.0)));
            int sum = rings * (rings + 1) / 2, used = 0;
            for (int k = 1; k <= rings; k++)
            {
                int n = k == rings ? count - used : count * k / sum;
                used += n;
                for (int j = 0; j < n; j++)
                {
                    double t = Lerp(rnd.NextDouble(), (j + 0.5 * (k % 2)) / n, acc) * 2 * Math.PI;
                    double f = Lerp(rnd.NextDouble(), (double)k / rings, acc);
                    double a = Math.Tan(hw * f * Deg) * Math.Cos(t), b = Math.Tan(hh * f * Deg) * Math.Sin(t);
                    dirs.Add(Normalize(new[]
                    {
                        axis[0] + a * side[0] + b * up[0],
                        axis[1] + a * side[1] + b * up[1],
                        axis[2] + a * side[2] + b * up[2]
                    }));
                }
            }
            return dirs;
        }

        static float Wrap(double angle)
        {
            angle %= 360;
            if (angle > 180) angle -= 360;
            if (angle <= -180) angle += 360;
            return (float)angle;
        }

        /// <summary>
        /// Writes into a and b (copies of d) the two halves of d's angular range:
        /// a = upper (HORIZONTAL), left (VERTICAL) or front (DEPTH) half.
        /// </summary>
        public static void Split(Distribution d, DISTRIBUTION_SPLIT_TYPE t, Distribution a, Distribution b)
        {
            if (d.surfaceType == 2)
            {
                SplitMine(d, t, a, b);
                return;
            }
            double w = Clamp(d.width, 0, 360), h = Clamp(d.height, 0, 180);
            if (t == DISTRIBUTION_SPLIT_TYPE.DEPTH && d.surfaceType != 3 && h > 0)
            {
                a.height = b.height = (int)Math.Round(h / 2);
                a.alpha = (float)(d.alpha + h / 4);
                b.alpha = (float)(d.alpha - h / 4);
                return;
            }
            a.width = b.width = (int)Math.Round(w / 2);
            double c1, c2;
            if (w >= 360)
            {
                // a full turn can be cut anywhere: cut it into world upper/lower or left/right halves
                c1 = t == DISTRIBUTION_SPLIT_TYPE.HORIZONTAL ? 0 : 90;
                c2 = c1 + 180;
            }
            else
            {
                c1 = d.beta + w / 4;
                c2 = d.beta - w / 4;
                double s1 = t == DISTRIBUTION_SPLIT_TYPE.HORIZONTAL ? Math.Cos(c1 * Deg) : Math.Sin(c1 * Deg);
                double s2 = t == DISTRIBUTION_SPLIT_TYPE.HORIZONTAL ? Math.Cos(c2 * Deg) : Math.Sin(c2 * Deg);
                if (s2 > s1)
                {
                    double swap = c1; c1 = c2; c2 = swap;
                }
            }
            a.beta = Wrap(c1);
            b.beta = Wrap(c2);
        }

        /// <summary>
        /// Mine halves: two narrower cones leaning apart along the world's up (HORIZONTAL), left (VERTICAL)
        /// or front (DEPTH) direction seen across the cone's axis; a mine facing the viewer is cut
        /// left/right for DEPTH.
        /// </summary>
        static void SplitMine(Distribution d, DISTRIBUTION_SPLIT_TYPE t, Distribution a, Distribution b)
        {
            double[] axis, up, side;
            MineFrame(d, out axis, out up, out side);
            double[] world = t == DISTRIBUTION_SPLIT_TYPE.HORIZONTAL ? new double[] { 0, 1, 0 }
                : t == DISTRIBUTION_SPLIT_TYPE.VERTICAL ? new double[] { -1, 0, 0 } : new double[] { 0, 0, 1 };
            double k = Dot(world, axis);
            double[] dir = { world[0] - k * axis[0], world[1] - k * axis[1], world[2] - k * axis[2] };
            if (Dot(dir, dir) < 1e-9)
            {
                dir = new[] { -side[0], -side[1], -side[2] };
            }
            dir = Normalize(dir);
            bool alongUp = Math.Abs(Dot(dir, up)) >= Math.Abs(Dot(dir, side));
            int extent = alongUp ? d.height : d.width;
            int other = alongUp ? d.width : d.height;
            double q = extent / 4.0 * Deg;
            for (int half = 0; half < 2; half++)
            {
                Distribution target = half == 0 ? a : b;
                double s = half == 0 ? Math.Sin(q) : -Math.Sin(q);
                double[] newAxis = Normalize(new[]
                {
                    axis[0] * Math.Cos(q) + dir[0] * s, axis[1] * Math.Cos(q) + dir[1] * s, axis[2] * Math.Cos(q) + dir[2] * s
                });
                double alpha = Math.Acos(Clamp(newAxis[2], -1, 1)) / Deg;
                double beta = Math.Sin(alpha * Deg) > 1e-6 ? Math.Atan2(-newAxis[0], newAxis[1]) / Deg : d.beta;
                target.alpha = (float)alpha;
                target.beta = Wrap(beta);
                double[] newAxisFrame, newUp, newSide;
                MineFrame(target, out newAxisFrame, out newUp, out newSide);
                // the halved extent goes to whichever cone direction now lies along the cut direction
                if (Math.Abs(Dot(newUp, dir)) >= Math.Abs(Dot(newSide, dir)))
                {
                    target.height = extent / 2;
                    target.width = other;
                }
                else
                {
                    target.width = extent / 2;
                    target.height = other;
                }
            }
        }
    }
}
