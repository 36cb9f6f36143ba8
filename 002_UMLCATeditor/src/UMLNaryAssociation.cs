/*
 * Models an n-ary association node as a square drawn as a rhombus. Every resize path sets width
 * and height to the same value, starting at 50 by 50 at (10,40).
 */
using System.Drawing;

namespace UMLCATeditor;
public class UMLNaryAssociation : BoxObjectsWithConnections, UML
{
    public UMLNaryAssociation()
    {
        this.x = 10;
        this.y = 40;
        this.width = 50;
        this.height = 50;
        CalculatePositionsOfPointsForConnection();
    }

    public override void ChangeHeight(System.Windows.Forms.MouseEventArgs e)
    {
        // Both mouse resizes take the side from the horizontal distance to the mouse: x 10 and e.X
        // 70 give a 60 by 60 square.
        int side = e.X - this.x;
        this.height = side;
        this.width = side;
    }

    public override void ChangeWidth(System.Windows.Forms.MouseEventArgs e)
    {
        int side = e.X - this.x;
        this.width = side;
        this.height = side;
    }

    public override void ChangeHeight(int a)
    {
        this.height = a;
        this.width = a;
    }
    public override void ChangeWidth(int a)
    {
        this.width = a;
        this.height = a;
    }

    public Point[] GetPointsForDrawingRhombus()
    {
        Point VertexOne = new Point(this.x + this.width / 2, this.y);
        Point VertexTwo = new Point(this.x, this.y + this.height / 2);
        Point VertexThree = new Point(this.x + this.width, this.y + this.height / 2);
        Point VertexFour = new Point(this.x + this.width / 2, this.y + this.height);
        // Ordered top, right, bottom, left around the outline.
        Point[] pointArray = { VertexOne, VertexThree, VertexFour, VertexTwo };
        return pointArray;
    }
}
