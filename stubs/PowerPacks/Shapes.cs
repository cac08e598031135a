// Stand-in for Microsoft.VisualBasic.PowerPacks (not on this machine): a ShapeContainer control
// that paints its shapes and scales them with itself, and OvalShape, which draws its ellipse in FillColor.
using System;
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

        // Scales each shape only for the bounds given: Mono scales Location and Size in separate calls.
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            foreach (Shape shape in Shapes)
            {
                Point location = shape.Location;
                Size size = shape.Size;
                if ((specified & BoundsSpecified.X) != 0) location.X = Scaled(location.X, factor.Width);
                if ((specified & BoundsSpecified.Y) != 0) location.Y = Scaled(location.Y, factor.Height);
                if ((specified & BoundsSpecified.Width) != 0) size.Width = Scaled(size.Width, factor.Width);
                if ((specified & BoundsSpecified.Height) != 0) size.Height = Scaled(size.Height, factor.Height);
                shape.Location = location;
                shape.Size = size;
            }
            Invalidate();
        }

        static int Scaled(int value, float factor) => (int)Math.Round(value * factor);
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
