/*
 * Drives the Tools toolbar against a newly opened effect and checks the layer tree, particle data,
 * rendered pixels, undo and the tab's unsaved marker. Open builds the form, creates and opens
 * "noname" and stores the form, tree and view in fields that every helper reads, so it must run
 * first in each test. Tool checks a state button before clicking it. Drag converts view
 * coordinates to client points through the view's own ViewToScreen and GetScale and feeds them to
 * its mouse handlers. Pixel reads back the rendered colour at a view point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FX_Generator;
using FX_Generator_Components;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using VSDSupport;
using Xunit;

namespace FXGenerator.Tests
{
    /// <summary>J37-J41: the Tools toolbar's editing tools on an opened effect, with mouse input sent to its view.</summary>
    public class ToolsTests
    {
        /// <summary>
        /// Set by Open and read by every helper; xUnit builds a fresh instance per test, so nothing
        /// carries between tests.
        /// </summary>
        private Form1 form;
        private EffectTreeStructure_Viewer tree;
        private PhysicalStructure_Viewer view;

        /// <summary>New effect "noname" opened in a tab (view 400 x 400), its star layer (ID 1) selected.</summary>
        private Shell Open()
        {
            form = Harness.NewForm();
            Harness.Click(form, "New Effect");
            form.LibraryEffects_DoubleClick("noname");
            tree = Harness.Get<EffectTreeStructure_Viewer>(form, "effectTreeStructure_Viewer");
            view = Harness.Get<List<EffectTab_Container>>(form, "tabList")[0].physicalStructure_Viewer;
            // Undocking and fixing the size gives the 400 x 400 area that Pixel renders, so points
            // from At fall inside its bitmap.
            view.Dock = DockStyle.None;
            view.Size = new Size(400, 400);
            // Node 0 is the effect root, so the Star added under it becomes layer 1.
            tree.SelectNode(0);
            Add("Star");
            return tree.currentShell;
        }

        /// <summary>Adds a Star, Shell or FreehandStar layer under the selected one (tree menu).</summary>
        private void Add(string layer)
        {
            // The handler names differ only for Shell, whose menu item ends in 1, so Add("Shell")
            // calls addShellLayerToolStripMenuItem1_Click.
            Harness.Call(form, "add" + layer + (layer == "Shell" ? "LayerToolStripMenuItem1_Click" : "LayerToolStripMenuItem_Click"), form, EventArgs.Empty);
        }

        /// <summary>
        /// A state button is checked before the click is raised, so its handler sees the tool as
        /// active, as after a menu click; a plain button is only clicked.
        /// </summary>
        private void Tool(string key)
        {
            ToolBase tool = Harness.Get<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools[key];
            if (tool is StateButtonTool)
                ((StateButtonTool)tool).Checked = true;
            Harness.Click(form, key);
        }

        /// <summary>
        /// Saving clears the change marker, so the returned tab reads "noname" until an edit turns
        /// it into "noname*".
        /// </summary>
        private UltraTab Saved()
        {
            Harness.Call(form, "saveToolStripMenuItem_Click", form, EventArgs.Empty);
            return Harness.Get<UltraTabControl>(form, "OpenedEffects").SelectedTab;
        }

        /// <summary>
        /// Maps effect coordinates to a client pixel at the view's current scale; rounding gives
        /// the integer position that mouse events and GetPixel need.
        /// </summary>
        private Point At(float x, float y)
        {
            return Point.Round((PointF)Harness.Call(view, "ViewToScreen", new PointF(x, y), (float)Harness.Call(view, "GetScale")));
        }

        /// <summary>Left button down at the first view point (x, y), moved to the next ones, up at the last.</summary>
        private void Drag(params float[] xy)
        {
            // Steps over (x, y) pairs. Drag(40, 40, 60, 50) sends MouseDown at (40, 40), then
            // MouseMove and MouseUp at (60, 50). A single pair sends down and up at one point,
            // acting as a click, and a trailing odd value is ignored.
            for (int i = 0; i + 1 < xy.Length; i += 2)
            {
                Point p = At(xy[i], xy[i + 1]);
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
                Harness.Call(view, i == 0 ? "OnMouseDown" : "OnMouseMove", e);
                if (i + 3 >= xy.Length)
                    Harness.Call(view, "OnMouseUp", e);
            }
        }

        private int Pixel(float x, float y)
        {
            // Renders the view offscreen, and the mask drops alpha so that 0xFF0000 means pure
            // red.
            using (Bitmap shot = new Bitmap(400, 400))
            {
                view.DrawToBitmap(shot, new Rectangle(0, 0, 400, 400));
                return shot.GetPixel(At(x, y).X, At(x, y).Y).ToArgb() & 0xFFFFFF;
            }
        }

        [Fact]
        public void SplitReplacesTheLayerByTwoHalvesUnderItsFather()
        {
            Harness.Run(() =>
            {
                Shell shell = Open();
                Add("Shell");
                Add("FreehandStar");

                // Layer 2 is the Shell added under the star, with the FreehandStar under it.
                tree.SelectNode(2);
                Tool("Button_HorizontalSplit");
                // The split Shell is gone, and two ShellLayers of 15 effects each now sit under
                // its father, the star. The first half keeps dots with y ≥ 0 and the second y ≤ 0,
                // with 0.01 of slack for dots on the cut.
                Assert.Null(shell.GetLayer(2));
                var shells = shell.GetLayer(1).childrenList.Cast<ShellLayer>().ToList();
                Assert.Equal(new[] { 15, 15 }, shells.Select(s => s.effectCount));
                Assert.True(shells[0].dots.All(d => d.y > -0.01f) && shells[1].dots.All(d => d.y < 0.01f));

                var freehand = (SphereLayer)shells[0].childrenList[0];
                // Three particles at x = -10, -20 and 15: the vertical split puts 2 in the first
                // half and 1 in the second.
                foreach (float x in new[] { -10f, -20f, 15f })
                    freehand.particles.Add(ShellFunctions.CreateLayerParticle(x, 0, 40));
                tree.SelectNode(freehand.ID);
                Tool("Button_VerticalSplit");
                Assert.Equal(new[] { 2, 1 }, shells[0].childrenList.Cast<SphereLayer>().Select(s => s.particles.Count));

                tree.SelectNode(1);
                // Depth-splitting the star under the root gives two StarLayers of 15 particles,
                // divided by the sign of z.
                Tool("Button_DepthSplit");
                var stars = shell.GetLayer(0).childrenList.Cast<StarLayer>().ToList();
                Assert.Equal(new[] { 15, 15 }, stars.Select(s => s.particleCount));
                Assert.True(stars[0].dots.All(d => d.z > -0.01f) && stars[1].dots.All(d => d.z < 0.01f));

                // an empty freehand layer cannot split
                var shown = new List<string>();
                // Any freehand layer without particles will do for the refusal case.
                int empty = shell.GetAllLayers().OfType<SphereLayer>().First(s => s.particles.Count == 0).ID;
                tree.SelectNode(empty);
                Harness.Answer(DialogResult.OK, shown);
                Tool("Button_VerticalSplit");
                Assert.Equal(ToolFunctions.GetResourceMessage("MessageBox_CantSplitLayer"), Assert.Single(shown));
                Assert.NotNull(shell.GetLayer(empty));

                // The refused split leaves nothing to undo, so one Undo reverts the depth split,
                // and the root again holds a single star of 30 particles.
                Tool("Undo");
                Assert.Equal(30, ((StarLayer)Assert.Single(shell.GetLayer(0).childrenList)).particleCount);
            });
        }

        [Fact]
        public void DistributionsResetTheDotsAndTheViewShowsThem()
        {
            Harness.Run(() =>
            {
                Shell shell = Open();
                var star = (StarLayer)shell.GetLayer(1);

                Tool("Button_CircleParticles");
                // Circle puts every dot on z = 0 at radius 100, so view point (0, 100) lies on the
                // ring and renders red.
                Assert.All(star.dots, d => Assert.True(Math.Abs(d.z) < 0.01f && Math.Abs(Math.Sqrt(d.x * d.x + d.y * d.y) - 100) < 0.01));
                Assert.Equal(0xFF0000, Pixel(0, 100));

                Tool("Button_ConcentricParticles");
                // Concentric moves the dots above z = 90 and within radius 40 of the axis, so (0,
                // 100) no longer shows red.
                Assert.All(star.dots, d => Assert.True(d.z > 90 && Math.Sqrt(d.x * d.x + d.y * d.y) < 40));
                Assert.NotEqual(0xFF0000, Pixel(0, 100));
                // xs reads star.dots at each call, so comparisons against even see the dots left
                // by each later tool.
                var even = star.dots;
                Func<IEnumerable<float>> xs = () => star.dots.Select(d => d.x);

                Tool("Button_RandomParticles");
                Assert.NotEqual(even.Select(d => d.x), xs());
                // Random must change the x values, while Accurate must reproduce the concentric
                // ones exactly.
                Tool("Button_AccurateParticles");
                Assert.Equal(even.Select(d => d.x), xs());

                // a shell layer takes its own branch
                Add("Shell");
                var shellLayer = (ShellLayer)tree.GetSelectedLayer();
                Tool("Button_CircleParticles");
                // On a shell layer the Circle button sets distribution.surfaceType to 3 and
                // flattens the dots, and undo brings back surfaceType 1.
                Assert.True(shellLayer.distribution.surfaceType == 3 && shellLayer.dots.All(d => Math.Abs(d.z) < 0.01f));
                Tool("Undo");
                Assert.Equal(1, ((ShellLayer)shell.GetLayer(shellLayer.ID)).distribution.surfaceType);
            });
        }

        [Fact]
        public void PlanesAreAddedPlottedResizedRotatedMovedAndDeleted()
        {
            Harness.Run(() =>
            {
                Shell shell = Open();
                tree.SelectNode(0);
                Tool("Button_AddPlane");
                // Adding a plane selects it, so the selected layer is the new PlaneLayer.
                var plane = Assert.IsType<PlaneLayer>(tree.GetSelectedLayer());

                // 25 x 25 pixels on the 100 x 100 plane: one particle per lit pixel, in its colour
                string png = Path.Combine(Harness.TempDir(), "picture.png");
                using (Bitmap picture = new Bitmap(25, 25))
                {
                    // Only these two pixels are opaque; the rest of a new Bitmap stays transparent
                    // and yields no particle.
                    picture.SetPixel(0, 0, Color.Red);
                    picture.SetPixel(12, 12, Color.FromArgb(1, 2, 3));
                    picture.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                }
                Harness.ChooseFile(png);
                Tool("Button_PlotImage");
                // Each colour is stored negated in colorIndex (red 0xFF0000 becomes -0xFF0000),
                // starting with the top-left pixel.
                Assert.Equal(new[] { -0xFF0000, -0x010203 }, plane.particles.Select(p => p.colorIndex));
                // The top-left pixel lands near the plane's upper-left corner (x < -0.45, y >
                // 0.45), and pixel 12, the middle of 25, lands near x = 0.
                Assert.True(plane.particles[0].x < -0.45f && plane.particles[0].y > 0.45f && Math.Abs(plane.particles[1].x) < 0.03f);

                Tool("Button_ResizePlane");
                // Dragging from (40, 40) to (60, 50) grows the 100 x 100 plane to about 140 x 120,
                // that is twice the 20 and 10 unit moves.
                Drag(40, 40, 60, 50);
                Assert.True(Math.Abs(plane.planeSizeWidth - 140) < 2 && Math.Abs(plane.planeSizeHeight - 120) < 2);
                Tool("Button_RotatePlane");
                // Dragging from (50, 0) to (0, 50) sweeps a quarter turn about the origin, about
                // 90 degrees.
                Drag(50, 0, 0, 50);
                Assert.InRange(plane.planeRotation, 88, 92);
                Tool("Button_MovePlane");
                // Move applies the drag offset, so dragging from (0, 0) to (10, -20) puts the
                // plane at (10, -20).
                Drag(0, 0, 10, -20);
                Assert.True(Math.Abs(plane.planePositionX - 10) < 1 && Math.Abs(plane.planePositionY + 20) < 1);

                var shown = new List<string>();
                // The first delete is answered No and keeps the plane. The second is answered Yes
                // and removes it, and shown[1] holds that second prompt's text.
                Harness.Answer(DialogResult.No, shown);
                Tool("Button_DeletePlane");
                Assert.NotNull(shell.GetLayer(plane.ID));
                Harness.Answer(DialogResult.Yes, shown);
                Tool("Button_DeletePlane");
                Assert.Null(shell.GetLayer(plane.ID));
                Assert.Equal(ToolFunctions.GetResourceMessage("MessageBox_PlaneLayerRemove"), shown[1]);
                Tool("Button_Select");
            });
        }

        [Fact]
        public void DrawingToolsChangeTheActiveFreehandLayer()
        {
            Harness.Run(() =>
            {
                Shell shell = Open();
                Add("FreehandStar");
                var freehand = (SphereLayer)shell.GetLayer(2);
                // Takes the star dot with the largest z as the click target.
                var starDot = shell.GetLayer(1).dots.OrderBy(d => -d.z).First();
                var tab = Saved();

                // select: a star dot picks the star layer
                tree.SelectNode(0);
                Tool("Button_Select");
                // A single pair acts as a click, and on a star dot it selects layer 1 in both the
                // tree and the view's activeLayer.
                Drag(starDot.x, starDot.y);
                Assert.True(tree.GetSelectedLayer().ID == 1 && view.activeLayer == 1);

                // nothing is drawn on a star layer
                Tool("Button_CreateParticle");
                // With a star layer active, Create Particle adds nothing, so the tab stays
                // unmarked.
                Drag(10, 10);
                Assert.Equal("noname", tab.Text);

                tree.SelectNode(freehand.ID);
                var particles = Harness.Get<ListView>(Harness.Get<Control>(form, "basicParticles_Container"), "particles_listView");
                // Handle is read so the list's native window exists before an item is selected.
                Assert.NotEqual(IntPtr.Zero, particles.Handle);
                particles.Items[1].Selected = true;
                Tool("Button_CreateParticle");
                Drag(10, 10);
                var particle = Assert.Single(freehand.particles);
                Assert.Equal(particles.Items[1].Text, particle.particleName);
                // The particle takes the selected basic particle's name and lands at the clicked
                // (10, 10), with z above 45.
                Assert.True(Math.Abs(particle.x - 10) < 1 && Math.Abs(particle.y - 10) < 1 && particle.z > 45);
                Assert.Equal("noname*", tab.Text);
                Tool("Undo");
                // After the undo, layer 2 is read from the shell again, and that object is used
                // from here on.
                Assert.Empty((freehand = (SphereLayer)shell.GetLayer(2)).particles);

                // no basic particle selected: the first one; spaced by particleSize
                tree.SelectNode(freehand.ID);
                Tool("Button_Line");
                Drag(-30, 20, 30, 20);
                // A line from x = -30 to 30 gives 11 particles, that is 6 units apart with both
                // ends included (60 / 6 + 1).
                Assert.Equal(11, freehand.particles.Count);
                Assert.All(freehand.particles, p => Assert.True(p.particleName == "noname" && Math.Abs(p.y - 20) < 1));
                Tool("Button_Circle");
                Drag(0, -10, 20, -10);
                // The circle drag adds 21 particles to the 11 from the line.
                Assert.Equal(11 + 21, freehand.particles.Count);

                Tool("Button_Polygon");
                Drag(-40, -40);
                Drag(-10, -40);
                Drag(-25, -15);
                Point last = At(-25, -15);
                // Three clicks place the triangle's corners, and a right-button press closes the
                // polygon, whose edges add at least 12 particles.
                Harness.Call(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, last.X, last.Y, 0));
                int drawn = freehand.particles.Count;
                Assert.True(drawn >= 32 + 12);
                Tool("Button_FillArea");
                Drag(-25, -32);
                // A click inside the triangle fills it with 3 to 12 new particles, all below y =
                // -15 and between x = -40 and -10.
                Assert.InRange(freehand.particles.Count, drawn + 3, drawn + 12);
                Assert.All(freehand.particles.Skip(drawn), p => Assert.True(p.y < -15 && p.x < -10 && p.x > -40));

                // the eraser passes through (-30, 20), (0, 20) and (30, 20)
                Tool("Button_Eraser");
                int filled = freehand.particles.Count;
                Drag(-30, 20, 0, 20, 30, 20);
                // Passing through both ends and the middle of the line removes at least three
                // particles, including any at (0, 20).
                Assert.True(freehand.particles.Count <= filled - 3);
                Assert.DoesNotContain(freehand.particles, p => Math.Abs(p.y - 20) < 1 && Math.Abs(p.x) < 1);

                Tool("ButtonCamera");
                Drag(0, 0, 40, 0);
                // A horizontal camera drag must leave the view's private yaw non-zero.
                Assert.NotEqual(0f, Harness.Get<float>(view, "yaw"));
                Tool("Button_Select");
            });
        }

        [Fact]
        public void ColorPanelShowsTheEffectColoursAndAChangeRefreshesIt()
        {
            Harness.Run(() =>
            {
                Shell shell = Open();
                var dot = shell.GetLayer(1).dots.OrderBy(d => -d.z).First();
                var tab = Saved();

                Tool("Color Panel");
                ColorPanel panel = ToolFunctions.colorPanel;
                var swatches = Harness.Get<FlowLayoutPanel>(panel, "colors_FlowLayoutPanel").Controls;
                Assert.True(panel.Visible);
                // The swatches list the effect's colours as ARGB ints, in the same order as
                // GetColorString.
                Assert.Equal(shell.GetColorString(), swatches.Cast<Control>().Select(s => s.BackColor.ToArgb()));
                Assert.Equal(0xFF0000, Pixel(dot.x, dot.y));

                // Queued before the swatch click opens the colour dialog: it sets the dialog's
                // first plain Panel to blue and presses OK.
                Harness.Enqueue(dialog =>
                {
                    Harness.Controls(dialog).First(c => c.GetType() == typeof(Panel)).BackColor = Color.Blue;
                    Harness.Controls(dialog).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                });
                Harness.Call(swatches[0], "OnClick", EventArgs.Empty);
                panel.Hide();
                // The first six hex digits of the testing colour string hold the first colour, so
                // blue reads 0000FF.
                Assert.Equal("0000FF", shell.GetTestingColorString().Substring(0, 6));
                Assert.Equal(0x0000FF, Pixel(dot.x, dot.y));
                Assert.Equal("noname*", tab.Text);
                Tool("Undo");
                Assert.Equal("FF0000", shell.GetTestingColorString().Substring(0, 6));
                // Undo restores red and also refreshes the swatches to match the effect.
                Assert.Equal(shell.GetColorString(), swatches.Cast<Control>().Select(s => s.BackColor.ToArgb()));
            });
        }
    }
}
