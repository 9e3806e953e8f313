/*
 * Draws the flower landscape with Direct3D 9 through SlimDX. The constructor builds the shapes
 * once: a ground plane fitted to the flowers' bounding box and a cylinder for each flower. It also
 * keeps the bat array it was given. OnPaint sets the camera on every repaint, renders the stored
 * shapes, then draws an arrow for each bat with at least two remembered visits, read afresh from
 * its memory. OnFormClosed releases the shapes, then the device, then Direct3D, the reverse of the
 * order they were made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SlimDX;
using SlimDX.Direct3D9;

namespace Exploitation
{
    /// <summary>
    /// Window that draws the flowers as cylinders on the ground of the landscape, and each bat's
    /// last flight as an arrow.
    /// </summary>
    class LandscapeView : Form
    {
        private Direct3D direct3D;
        private Device device;
        private List<IndexedVertexBuffer> shapes = new List<IndexedVertexBuffer>();
        private Agent[] bats;
        private Vector3 centre;

        public LandscapeView(Ressource[] flowers, Agent[] bats)
        {
            this.bats = bats;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Text = "Landscape";
            this.direct3D = new Direct3D();
            this.device = new Device(this.direct3D, 0, DeviceType.Hardware, this.Handle, CreateFlags.SoftwareVertexProcessing, new PresentParameters { Windowed = true });
            // An empty flower array makes Min throw, so the view needs at least one flower. For
            // the centre, X from 0 to 100 gives 50, and the height is the lowest flower's ZPos, so
            // the plane lies under every flower.
            int minX = flowers.Min(flower => flower.XPos);
            int maxX = flowers.Max(flower => flower.XPos);
            int minY = flowers.Min(flower => flower.YPos);
            int maxY = flowers.Max(flower => flower.YPos);
            this.centre = new Vector3((minX + maxX) / 2.0f, (minY + maxY) / 2.0f, flowers.Min(flower => flower.ZPos));
            // The plane's sizes are the bounding box's widths plus 20; for example, X from 0 to
            // 100 gives 120.
            this.shapes.Add(Primitives.CreatePlain(maxX - minX + 20, maxY - minY + 20, this.centre.X, this.centre.Y, this.centre.Z, new Color4(1.0f, 0.2f, 0.5f, 0.2f), this.device));
            foreach (Ressource flower in flowers)
            {
                this.shapes.Add(Primitives.CreateZylinder(2, 10, 12, flower.XPos, flower.YPos, flower.ZPos, new Color4(1.0f, 0.9f, 0.3f, 0.6f), this.device));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            this.device.Clear(ClearFlags.Target, new Color4(1.0f, 0.0f, 0.0f, 0.0f), 1.0f, 0);
            this.device.BeginScene();
            // Looks down at the centre of the field from its south side.
            this.device.SetTransform(TransformState.View, Matrix.LookAtLH(new Vector3(this.centre.X, this.centre.Y - 100.0f, this.centre.Z + 150.0f), this.centre, new Vector3(0.0f, 0.0f, 1.0f)));
            this.device.SetTransform(TransformState.Projection, Matrix.PerspectiveFovLH((float)Math.PI / 4.0f, this.ClientSize.Width / (float)this.ClientSize.Height, 1.0f, 1000.0f));
            // With lighting off, the vertex colours are shown as they are.
            this.device.SetRenderState(RenderState.Lighting, false);
            foreach (IndexedVertexBuffer shape in this.shapes)
            {
                shape.Render(this.device);
            }
            foreach (Agent bat in this.bats)
            {
                // Visits from all memory lists are pooled and sorted by time, so the last two are
                // the bat's latest flight.
                MemoryStruct[] visits = bat.Memory.CompleteMemory().Values.SelectMany(list => list).OrderBy(visit => visit.Time).ToArray();
                if (visits.Length > 1)
                {
                    Ressource from = visits[visits.Length - 2].Pos;
                    Ressource to = visits[visits.Length - 1].Pos;
                    // The arrow starts 12 above the flower it left, and its last three offsets
                    // point to the flower it reached.
                    Primitives.DrawArrow(from.XPos, from.YPos, from.ZPos + 12.0f, to.XPos - from.XPos, to.YPos - from.YPos, to.ZPos - from.ZPos, new Color4(1.0f, 1.0f, 0.0f, 0.0f), this.device);
                }
            }
            this.device.EndScene();
            this.device.Present();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (IndexedVertexBuffer shape in this.shapes)
            {
                shape.Dispose();
            }
            this.device.Dispose();
            this.direct3D.Dispose();
            base.OnFormClosed(e);
        }
    }
}
