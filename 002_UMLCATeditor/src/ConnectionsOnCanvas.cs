/*
 * Base for lines drawn between two connection points, each point belonging to an object on the
 * canvas. It hit-tests clicks against the line and registers or unregisters the line with the
 * objects at its ends. Subclasses can supply an end decoration polygon, which is null here.
 */
using System.Drawing;

namespace UMLCATeditor;
public class ConnectionsOnCanvas : EveryObjectOnCanvas
{
    public PointOfObjectForConnection startPoint { get; set; }
    public PointOfObjectForConnection endPoint { get; set; }
    public ConnectionsOnCanvas()
    {
        // width is the line thickness that the hit test uses.
        this.width = 2;
        this.startPoint = null;this.endPoint = null;
    }
    public ConnectionsOnCanvas(PointOfObjectForConnection startPoint, PointOfObjectForConnection endPoint)
    {
        this.width = 2;
        this.startPoint = startPoint;
        this.endPoint = endPoint;
    }

    public bool ClickedOnConnection(Point Pt)
    {
        // Returns false early for points farther than the click tolerance outside the bounding box
        // of the two endpoints, so a horizontal or vertical line is hit beside its axis too.
        float tolerance = this.width / 2.0f + 5;
        if (Pt.X < this.startPoint.x - tolerance && Pt.X < this.endPoint.x - tolerance || Pt.X > this.startPoint.x + tolerance && Pt.X > this.endPoint.x + tolerance ||
            Pt.Y < this.startPoint.y - tolerance && Pt.Y < this.endPoint.y - tolerance || Pt.Y > this.startPoint.y + tolerance && Pt.Y > this.endPoint.y + tolerance) return false;
        // Distance from the click to the infinite line through both endpoints, |c| divided by the
        // segment length. The bounding-box check above keeps clicks far past the ends out.
        // Example: start (0,0), end (10,0) and click (5,3) give c -30, magnitude 100 and distance
        // 3. If both endpoints coincide, the division yields infinity or NaN, and the click never
        // hits.
        float ax = this.endPoint.y - this.startPoint.y;
        float ay = this.endPoint.x - this.startPoint.x;
        float c = ax * Pt.X - ay * Pt.Y + this.startPoint.y * this.endPoint.x - this.startPoint.x * this.endPoint.y;

        float magnitude = ax * ax + ay * ay;

        float length =(float) ( Math.Abs(c) / Math.Sqrt(magnitude));
        float distanceMiddleOfConnection = this.width / 2.0f;
        // Accepts clicks on the line or within 5 pixels of its edge. Example: width 2 accepts a
        // distance up to 6.
        return length <= distanceMiddleOfConnection + 5;
    }

    public void RemoveConnectionFromBoxes()
    {
        this.startPoint.onObject.RemoveConnection(this);
        this.endPoint.onObject.RemoveConnection(this);
    }
    public void RemoveConnectionFromConnectedBox(BoxObjectsOnCanvas box)
    {
        // Detaches from whichever end is not on box, checking start first: for a line from A to B,
        // passing A removes it from B only. If both ends are on box, nothing changes.
        if(this.startPoint.onObject != box)
        {
            this.startPoint.onObject.RemoveConnection(this);
        }
        else if (this.endPoint.onObject != box)
        {
            this.endPoint.onObject.RemoveConnection(this);
        }
    }

    public void AddConnectionToDisconnectedBox(BoxObjectsOnCanvas box)
    {
        if (this.startPoint.onObject != box)
        {
            this.startPoint.onObject.AddConnection(this);
        }
        else if (this.endPoint.onObject != box)
        {
            this.endPoint.onObject.AddConnection(this);
        }
    }

    public virtual Point[] getPointsForObjectOnSpecificConnection()
    {
            return null; 
    }

}
