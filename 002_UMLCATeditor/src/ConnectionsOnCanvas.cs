using System.Drawing;

namespace UMLCATeditor;
/// <summary>
/// A straight line between two connection points. Default width is 2; startPoint and endPoint must
/// be set before hit testing or removal.
/// </summary>
public class ConnectionsOnCanvas : EveryObjectOnCanvas
{
    public PointOfObjectForConnection startPoint { get; set; }
    public PointOfObjectForConnection endPoint { get; set; }
    public ConnectionsOnCanvas()
    {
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
        // Returns false early for points outside the bounding box of the two endpoints. This also
        // means a perfectly horizontal or vertical line is hit only exactly on its axis.
        if (Pt.X < this.startPoint.x && Pt.X < this.endPoint.x || Pt.X > this.startPoint.x && Pt.X > this.endPoint.x ||
            Pt.Y < this.startPoint.y && Pt.Y < this.endPoint.y || Pt.Y > this.startPoint.y && Pt.Y > this.endPoint.y) return false;
        // Perpendicular distance from the click to the infinite line through both endpoints, given
        // as |c| / sqrt(ax² + ay²).
        float ax = this.endPoint.y - this.startPoint.y;
        float ay = this.endPoint.x - this.startPoint.x;
        float c = ax * Pt.X - ay * Pt.Y + this.startPoint.y * this.endPoint.x - this.startPoint.x * this.endPoint.y;

        float magnitude = ax * ax + ay * ay;

        float length =(float) ( Math.Abs(c) / Math.Sqrt(magnitude));
        float distanceMiddleOfConnection = this.width / 2.0f;
        // Accepts clicks within 5 pixels of the line centre. Example: width 2 gives a distance
        // range of -4 to 6.
        return length <= distanceMiddleOfConnection + 5 && length >= distanceMiddleOfConnection - 5;
    }

    public void RemoveConnectionFromBoxes()
    {
        this.startPoint.onObject.RemoveConnection(this);
        this.endPoint.onObject.RemoveConnection(this);
    }
    /// <summary>
    /// Removes this connection from the endpoint box that is not the given box. The given box is
    /// handled by its caller.
    /// </summary>
    public void RemoveConnectionFromConnectedBox(BoxObjectsOnCanvas box)
    {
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
