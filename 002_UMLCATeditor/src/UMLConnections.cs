/*
 * Defines the UML line kinds and the shapes drawn at their end points. An association owns three
 * separate labels: two multiplicities near its ends and a name near its middle. It also owns a
 * midpoint connection point, through which it can itself be the end of one other connection.
 * Aggregation and composition reuse all of that and add a four-point rhombus at the end,
 * inheritance adds a three-point triangle, and attribute adds nothing. Each shape is laid out for
 * the box side of the end point and handed, with both endpoints, to a shared helper.
 */
using System.Drawing;

namespace UMLCATeditor;

public class UMLAssociation : ConnectionsOnCanvas, UML
{
    /// <summary>
    /// The labels are canvas objects of their own, so the creation command adds and removes them
    /// alongside the connection.
    /// </summary>
    public TextArea startMultiplicity { get; set; }

    public TextArea endMultiplicity { get; set; }

    public TextArea name { get; set; }

    /// <summary>
    /// Midpoint owned by this association, where another connection can attach to it.
    /// </summary>
    public PointOfObjectForConnection pointForAttributes { get; set; }
    /// <summary>
    /// The single connection attached at that midpoint, or null.
    /// </summary>
    public ConnectionsOnCanvas attributeObjectConnection { get; set; }

    public UMLAssociation(PointOfObjectForConnection Start, PointOfObjectForConnection End)
    {
        this.startPoint = Start; this.endPoint = End;
        // Both multiplicity labels are 20 high and 35 wide and start with null text. The start
        // label sits 2 right of and 5 below the start point; the end label sits 10 left of and 5
        // above the end point.
        this.startMultiplicity = new TextArea(null, 20, 35, this.startPoint.x + 2, this.startPoint.y + 5);
        this.endMultiplicity = new TextArea(null, 20, 35, this.endPoint.x - 10, this.endPoint.y - 5);

        // Because name is still null, SetName builds the label at the midpoint. The text is then
        // cleared, so the label exists but shows nothing. startPoint and endPoint must be set
        // first, since SetName reads them.
        this.SetName("name");
        this.name.textInside = null;
        CalculatePositionOfPointForAttribute();
    }
    /// <summary>
    /// Leaves the points, labels and attribute point null; SetName and the position methods need
    /// them assigned first.
    /// </summary>
    public UMLAssociation()
    { }

    public void SetStartMultiplicity(string s)
    {
        // Null and empty input both store null, so an empty string is never kept as label text.
        if(!string.IsNullOrEmpty(s))
        {
            this.startMultiplicity.textInside = s;
        }
        else
        {
            this.startMultiplicity.textInside = null;
        }
        
    }

    public void SetEndMultiplicity(string s)
    {
        if (!string.IsNullOrEmpty(s))
        {
            this.endMultiplicity.textInside = s;
        }
        else
        {
            this.endMultiplicity.textInside = null;
        }

    }

    public void SetName(string s)
    {
        if(!string.IsNullOrEmpty(s))
        {
            // An existing label only gets new text; its position is not recomputed.
            if (this.name != null)
            {
                this.name.textInside = s;
            }
            else
            {
                // Moves half the distance from start toward end on each axis. Start (100,50) and
                // end (20,10) give dw 40 and dh 20, so the label goes to (60,30).
                int dw = Math.Abs(this.startPoint.x - this.endPoint.x) / 2;
                int dh = Math.Abs(this.startPoint.y - this.endPoint.y) / 2;

                int namex = this.startPoint.x > this.endPoint.x ? this.startPoint.x - dw : this.startPoint.x + dw;
                int namey = this.startPoint.y > this.endPoint.y ? this.startPoint.y - dh : this.startPoint.y + dh;
                this.name = new TextArea(s, 20, 70, namex, namey);
            }
        }
        else
        {
            // Clearing assumes the label already exists, as the two-point constructor ensures.
            this.name.textInside = null;
        }
    }

    public void CalculatePositionOfPointForAttribute()
    {
        // Updates the existing point in place, so anything holding a reference to it sees the new
        // midpoint. Integer division truncates, so x values 0 and 5 give 2.
        if (this.pointForAttributes != null)
        {
            this.pointForAttributes.x = (this.startPoint.x + this.endPoint.x) / 2;
            this.pointForAttributes.y = (this.startPoint.y + this.endPoint.y) / 2;
        
        }
        else
        {
            // Created with this association as its owner, zero corrections and no side.
            this.pointForAttributes = new PointOfObjectForConnection((this.startPoint.x + this.endPoint.x)/2,
            (this.startPoint.y + this.endPoint.y)/2,this,0,0, PositionOfPoint.notSpecified);
        }
    }
    public override void AddConnection(ConnectionsOnCanvas c)
    {
        // At most one connection can attach here; adding a second while one is stored throws.
        if (this.attributeObjectConnection != null) { throw new Exception(); }
        this.attributeObjectConnection = c;
    }
    public override void RemoveConnection(ConnectionsOnCanvas c)
    {
        // Clears the slot whatever connection is passed.
        this.attributeObjectConnection = null;
    }
}

/// <summary>
/// Plain line with no end decoration, since the base method returns null.
/// </summary>
public class UMLAttribute : ConnectionsOnCanvas, UML
{
    public UMLAttribute(PointOfObjectForConnection Start, PointOfObjectForConnection End)
    {
        this.startPoint = Start; this.endPoint = End;
    }
    public UMLAttribute()
    {
    }
}
/// <summary>
/// Line that ends in a triangle at its end point.
/// </summary>
public class UMLInheritance : ConnectionsOnCanvas, UML
{
    public UMLInheritance(PointOfObjectForConnection Start, PointOfObjectForConnection End)
    {
        this.startPoint = Start; this.endPoint = End;
    }
    public UMLInheritance()
    {
    }
    public override Point[] getPointsForObjectOnSpecificConnection()
    {
        // Triangle with its tip at the corrected end point and base corners 15 pixels out and 8 to
        // each side, the same as the CAT arrowhead. A side not listed leaves three (0,0) points.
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
            this.startPoint.y, this.endPoint.x,this.endPoint.y,ret,ret[0], this.endPoint.position);
    }

} 
/// <summary>
/// Association with the same labels and midpoint, drawn with a rhombus at the end point.
/// </summary>
public class UMLAggregation : UMLAssociation
{
    /// <summary>
    /// Passes both points to the association constructor, so the labels and midpoint are built the
    /// same way.
    /// </summary>
    public UMLAggregation(PointOfObjectForConnection Start, PointOfObjectForConnection End) : base(Start, End)
    {
    }
    public UMLAggregation()
    { 
    }

    public override Point[] getPointsForObjectOnSpecificConnection()
    {
        // Rhombus with its tip at the corrected end point, side vertices 10 pixels out and 10
        // across, and the far vertex 20 pixels out from the box side. For top, tip (x,y) gives
        // (x+10,y-10), (x,y-20) and (x-10,y-10).
        Point[] ret = new Point[4];
        if (this.endPoint.position == PositionOfPoint.top)
        {
            ret[0] = new Point(this.endPoint.x+this.endPoint.correctionX,this.endPoint.y + this.endPoint.correctionY);
            ret[1] = new Point(this.endPoint.x + this.endPoint.correctionX + 10, this.endPoint.y + this.endPoint.correctionY - 10);
            ret[2] = new Point(this.endPoint.x + this.endPoint.correctionX , this.endPoint.y + this.endPoint.correctionY  - 20);
            ret[3] = new Point(this.endPoint.x + this.endPoint.correctionX - 10, this.endPoint.y + this.endPoint.correctionY - 10);
        }
        else if(this.endPoint.position == PositionOfPoint.bottom)
        {
            ret[0] = new Point(this.endPoint.x + this.endPoint.correctionX, this.endPoint.y + this.endPoint.correctionY);
            ret[1] = new Point(this.endPoint.x + this.endPoint.correctionX - 10, this.endPoint.y + this.endPoint.correctionY + 10);
            ret[2] = new Point(this.endPoint.x + this.endPoint.correctionX, this.endPoint.y + this.endPoint.correctionY +  20);
            ret[3] = new Point(this.endPoint.x + this.endPoint.correctionX + 10, this.endPoint.y + this.endPoint.correctionY + 10);
        }
        else if(this.endPoint.position == PositionOfPoint.left)
        {
            ret[0] = new Point(this.endPoint.x + this.endPoint.correctionX, this.endPoint.y + this.endPoint.correctionY);
            ret[1] = new Point(this.endPoint.x + this.endPoint.correctionX - 10, this.endPoint.y + this.endPoint.correctionY - 10);
            ret[2] = new Point(this.endPoint.x + this.endPoint.correctionX - 20, this.endPoint.y + this.endPoint.correctionY );
            ret[3] = new Point(this.endPoint.x + this.endPoint.correctionX - 10, this.endPoint.y + this.endPoint.correctionY + 10);
        } 
        else if(this.endPoint.position == PositionOfPoint.righ)
        {
            ret[0] = new Point(this.endPoint.x + this.endPoint.correctionX, this.endPoint.y + this.endPoint.correctionY);
            ret[1] = new Point(this.endPoint.x + this.endPoint.correctionX + 10, this.endPoint.y + this.endPoint.correctionY - 10);
            ret[2] = new Point(this.endPoint.x + this.endPoint.correctionX + 20, this.endPoint.y + this.endPoint.correctionY );
            ret[3] = new Point(this.endPoint.x + this.endPoint.correctionX + 10, this.endPoint.y + this.endPoint.correctionY + 10);
        }
        // A side not listed leaves all four points at (0,0) before the helper call.
        return MyHelpers.GetRotatedObjectDependentOnStartAndEndOfConnection(this.startPoint.x,
            this.startPoint.y, this.endPoint.x, this.endPoint.y, ret, ret[0], this.endPoint.position);
    }
}
/// <summary>
/// The shape repeats the aggregation points exactly; only the type differs here.
/// </summary>
public class UMLComposition : UMLAssociation
{
    public UMLComposition(PointOfObjectForConnection Start, PointOfObjectForConnection End) : base(Start, End)
    {
    }
    public UMLComposition()
    { 
    }

    public override Point[] getPointsForObjectOnSpecificConnection()
    {
        Point[] ret = new Point[4];
        if (this.endPoint.position == PositionOfPoint.top)
        {
            ret[0] = new Point(this.endPoint.x + this.endPoint.correctionX, this.endPoint.y + this.endPoint.correctionY);
            ret[1] = new Point(this.endPoint.x + this.endPoint.correctionX + 10, this.endPoint.y + this.endPoint.correctionY - 10);
            ret[2] = new Point(this.endPoint.x + this.endPoint.correctionX, this.endPoint.y + this.endPoint.correctionY - 20);
            ret[3] = new Point(this.endPoint.x + this.endPoint.correctionX - 10, this.endPoint.y + this.endPoint.correctionY - 10);
        }
        else if (this.endPoint.position == PositionOfPoint.bottom)
        {
            ret[0] = new Point(this.endPoint.x + this.endPoint.correctionX, this.endPoint.y + this.endPoint.correctionY);
            ret[1] = new Point(this.endPoint.x + this.endPoint.correctionX - 10, this.endPoint.y + this.endPoint.correctionY + 10);
            ret[2] = new Point(this.endPoint.x + this.endPoint.correctionX, this.endPoint.y + this.endPoint.correctionY + 20);
            ret[3] = new Point(this.endPoint.x + this.endPoint.correctionX + 10, this.endPoint.y + this.endPoint.correctionY + 10);
        }
        else if (this.endPoint.position == PositionOfPoint.left)
        {
            ret[0] = new Point(this.endPoint.x + this.endPoint.correctionX, this.endPoint.y + this.endPoint.correctionY);
            ret[1] = new Point(this.endPoint.x + this.endPoint.correctionX - 10, this.endPoint.y + this.endPoint.correctionY - 10);
            ret[2] = new Point(this.endPoint.x + this.endPoint.correctionX - 20, this.endPoint.y + this.endPoint.correctionY);
            ret[3] = new Point(this.endPoint.x + this.endPoint.correctionX - 10, this.endPoint.y + this.endPoint.correctionY + 10);
        }
        else if (this.endPoint.position == PositionOfPoint.righ)
        {
            ret[0] = new Point(this.endPoint.x + this.endPoint.correctionX, this.endPoint.y + this.endPoint.correctionY);
            ret[1] = new Point(this.endPoint.x + this.endPoint.correctionX + 10, this.endPoint.y + this.endPoint.correctionY - 10);
            ret[2] = new Point(this.endPoint.x + this.endPoint.correctionX + 20, this.endPoint.y + this.endPoint.correctionY);
            ret[3] = new Point(this.endPoint.x + this.endPoint.correctionX + 10, this.endPoint.y + this.endPoint.correctionY + 10);
        }
        return MyHelpers.GetRotatedObjectDependentOnStartAndEndOfConnection(this.startPoint.x,
            this.startPoint.y, this.endPoint.x, this.endPoint.y, ret, ret[0], this.endPoint.position);
    }

}
