/*
 * Gives canvas objects a top-left position, a height and a background colour, and lets mouse
 * events move or resize the box, with size measured from the top-left corner to the mouse.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace UMLCATeditor
{
    public class BoxObjectsOnCanvas : EveryObjectOnCanvas
    {
        public int x { get; set; }
        public int y { get; set; }
        
        public int height { get; set; }
        public Color backgroundColor { get; set; }
        public BoxObjectsOnCanvas() : base()
        {
            x = 10;
            y = 10;
            height = 100;
            backgroundColor = Color.White;
        }
        public virtual void ChangePosition(MouseEventArgs e)
        {
            x = e.X;
            y = e.Y;
        }
        public virtual void ChangeWidth(MouseEventArgs e)
        {
            // Width is the mouse X minus the left edge; for example, x=10 and mouse X=130 gives
            // 120, and a mouse left of the box gives a negative width.
            int diff = e.X - x;
            width = diff;
        }
        public virtual void ChangeHeight(MouseEventArgs e)
        {
            // The new height is the distance from the top edge to the mouse, as for the width.
            int diff = e.Y - y;
            height = diff;
        }
        public virtual void ChangeHeight(int a)
        {
            height = a;
        }
    }
}
