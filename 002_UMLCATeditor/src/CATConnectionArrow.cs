/*
 * Draws a CAT relation as a line with an arrowhead at its end point and an optional caption. The
 * arrowhead is built as three points for the box side that the end point sits on. Those points are
 * then passed, with both endpoints, to a shared helper whose result is returned. The caption is a
 * fresh label near the midpoint, and its text follows arrowSpecification.
 */
using System.Drawing;
using System.Windows.Forms;

namespace UMLCATeditor;

public class CATConnectionArrow : ConnectionsOnCanvas, CAT
{
    public CATArrowOptions arrowSpecification { get; set; }
    public CATConnectionArrow(PointOfObjectForConnection Start, PointOfObjectForConnection End)
    {
        this.startPoint = Start; this.endPoint = End;
        this.arrowSpecification = CATArrowOptions.NOTHING;
    }
    /// <summary>
    /// Leaves both endpoints null, as the base constructor sets them. They must be assigned before
    /// getPointsForObjectOnSpecificConnection or getTextAreaForArrowSpecification is called, since
    /// both read them.
    /// </summary>
    public CATConnectionArrow()
    {
    }

    public override Point[] getPointsForObjectOnSpecificConnection()
    {
        // ret[0] is the tip at the corrected end point. The other two are base corners 15 pixels
        // out from the box side and 8 pixels to either side. For a side not listed, all three stay
        // at (0,0).
        Point[] ret = new Point[3];
        if (this.endPoint.position == PositionOfPoint.top)
        {
            ret[0] = new Point(this.endPoint.x + this.endPoint.correctionX, this.endPoint.y + this.endPoint.correctionY);
            ret[1] = new Point(this.endPoint.x + this.endPoint.correctionX + 8, this.endPoint.y + this.endPoint.correctionY - 15);
            ret[2] = new Point(this.endPoint.x + this.endPoint.correctionX - 8, this.endPoint.y + this.endPoint.correctionY - 15);
        }
        else if (this.endPoint.position == PositionOfPoint.bottom)
        {
            ret[0] = new Point(this.endPoint.x + this.endPoint.correctionX, this.endPoint.y + this.endPoint.correctionY);
            ret[1] = new Point(this.endPoint.x + this.endPoint.correctionX - 8, this.endPoint.y + this.endPoint.correctionY + 15);
            ret[2] = new Point(this.endPoint.x + this.endPoint.correctionX + 8, this.endPoint.y + this.endPoint.correctionY + 15);
        }
        else if (this.endPoint.position == PositionOfPoint.left)
        {
            ret[0] = new Point(this.endPoint.x + this.endPoint.correctionX, this.endPoint.y + this.endPoint.correctionY);
            ret[1] = new Point(this.endPoint.x + this.endPoint.correctionX - 15, this.endPoint.y + this.endPoint.correctionY - 8);
            ret[2] = new Point(this.endPoint.x + this.endPoint.correctionX - 15, this.endPoint.y + this.endPoint.correctionY + 8);
        }
        else if (this.endPoint.position == PositionOfPoint.righ)
        {
            ret[0] = new Point(this.endPoint.x + this.endPoint.correctionX, this.endPoint.y + this.endPoint.correctionY);
            ret[1] = new Point(this.endPoint.x + this.endPoint.correctionX + 15, this.endPoint.y + this.endPoint.correctionY - 8);
            ret[2] = new Point(this.endPoint.x + this.endPoint.correctionX + 15, this.endPoint.y + this.endPoint.correctionY + 8);
        }
        return MyHelpers.GetRotatedObjectDependentOnStartAndEndOfConnection(this.startPoint.x,
            this.startPoint.y, this.endPoint.x, this.endPoint.y, ret, ret[0], this.endPoint.position);
    }   

    public TextArea getTextAreaForArrowSpecification()
    {
        // Midpoint shifted 10 right and 5 up: start (0,0) and end (100,40) give (60,15).
        int dw = (this.startPoint.x + this.endPoint.x) / 2;
        int dh = (this.startPoint.y + this.endPoint.y) / 2;
        dw += 10; dh -= 5;
        string txt;
        switch (this.arrowSpecification)
        {
            case CATArrowOptions.ISA: txt = "#ISA"; break;
            case CATArrowOptions.ROLE: txt = "#role"; break;
            // Covers NOTHING and any other value, giving an empty caption in a 20 by 70 label.
            default: txt = ""; break;
        }
        return new TextArea(txt,20,70,dw,dh);
    }

}
