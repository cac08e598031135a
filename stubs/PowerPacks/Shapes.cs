// Stand-in for Microsoft.VisualBasic.PowerPacks (not on this machine): a ShapeContainer control
// that paints its shapes, and OvalShape, which draws its ellipse in FillColor.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public enum FillStyle { Transparent, Solid }

    public abstract class Shape : Component
    {
        ShapeContainer parent;
        Color fillColor, borderColor;

        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Color SelectionColor { get; set; }
        public FillStyle FillStyle { get; set; }
        public Color FillColor { get => fillColor; set { fillColor = value; parent?.Invalidate(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; parent?.Invalidate(); } }

        public ShapeContainer Parent
        {
            get => parent;
            set { parent?.Shapes.Remove(this); parent = value; parent?.Shapes.Add(this); parent?.Invalidate(); }
        }

        internal abstract void Draw(Graphics g);
    }

    public class OvalShape : Shape
    {
        internal override void Draw(Graphics g)
        {
            Rectangle bounds = new Rectangle(Location, Size);
            if (FillStyle == FillStyle.Solid)
                using (Brush brush = new SolidBrush(FillColor)) g.FillEllipse(brush, bounds);
            using (Pen pen = new Pen(BorderColor)) g.DrawEllipse(pen, bounds);
        }
    }

    public class ShapeContainer : UserControl
    {
        public ShapeContainer() => Shapes = new ShapeCollection(this);

        public ShapeCollection Shapes { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape shape in Shapes) shape.Draw(e.Graphics);
        }
    }

    public class ShapeCollection : List<Shape>
    {
        readonly ShapeContainer owner;

        internal ShapeCollection(ShapeContainer owner) => this.owner = owner;

        public new void AddRange(IEnumerable<Shape> shapes)
        {
            foreach (Shape shape in shapes) shape.Parent = owner;
        }
    }
}
