/*
 * Gives a box four connection handles and a list of attached connections. After a box is moved or
 * resized, ModifiedOrMovedBox places the handles again at the middles of the top, right, bottom
 * and left edges. It then asks each attached UMLAssociation to recompute its attribute point.
 * AddConnection and RemoveConnection only add to and remove from the attached list.
 */
using System.Windows.Forms;

namespace UMLCATeditor
{
    public class BoxObjectsWithConnections : BoxObjectsOnCanvas
    {
        /// <summary>
        /// Handles are created in the order top, right, bottom, left, and the repositioning branch
        /// relies on that index order.
        /// </summary>
        public List<PointOfObjectForConnection> pointsForConnection { get; set; }
        public List<ConnectionsOnCanvas> connectionsOfBox { get; set; }
        public BoxObjectsWithConnections() : base()
        {
            connectionsOfBox = new List<ConnectionsOnCanvas>();
        }
        public virtual void CalculatePositionsOfPointsForConnection()
        {
            // With four or more handles present, the existing handle objects are moved in place,
            // so anything holding them sees the new coordinates; otherwise a fresh list is built.
            if (pointsForConnection != null && pointsForConnection.Count >= 4)
            {
                // Handles are shifted by their own width so they sit just outside the edge; for
                // example, x=10 and width=120 put the top handle at x = 10+60-7 = 63 and y-7.
                pointsForConnection[0].x = x + width / 2 - pointsForConnection[0].width;
                pointsForConnection[0].y = y - pointsForConnection[0].width;

                pointsForConnection[1].x = x + width;
                pointsForConnection[1].y = y + height / 2 - pointsForConnection[1].width;

                pointsForConnection[2].x = x + width  / 2 - pointsForConnection[2].width;
                pointsForConnection[2].y = y + height ;

                pointsForConnection[3].x = x - pointsForConnection[3].width;
                pointsForConnection[3].y = y + height / 2 - pointsForConnection[3].width;
            }
            else
            {
                // generating points depends on the size of the class
                pointsForConnection = new List<PointOfObjectForConnection>();
                // The literal 7 matches the default handle width; each handle also gets a
                // correction pair and the side it sits on.
                pointsForConnection.Add(new PointOfObjectForConnection(x + width / 2 - 7, y - 7, this,7,5,PositionOfPoint.top));
                pointsForConnection.Add(new PointOfObjectForConnection(x + width, y + height / 2 - 7, this,0,5,PositionOfPoint.righ));
                pointsForConnection.Add(new PointOfObjectForConnection(x + width / 2 - 7, y + height, this, 7, 2, PositionOfPoint.bottom));
                pointsForConnection.Add(new PointOfObjectForConnection(x - 7, y + height / 2 - 7, this, 5, 7, PositionOfPoint.left));
            }
        }

        public override void AddConnection(ConnectionsOnCanvas c)
        {
            connectionsOfBox.Add(c);
        }
        public override void RemoveConnection(ConnectionsOnCanvas c)
        {
            connectionsOfBox.Remove(c);
        }
        public void ModifiedOrMovedBox()
        {
            CalculatePositionsOfPointsForConnection();
            CalculatePositionOfPointForAttributeOnAssociation();
        }
        public void RemoveAllConnectionsFromConnectedBoxes()
        {
            // Passes this box to each attached connection's RemoveConnectionFromConnectedBox;
            // connectionsOfBox itself is not changed here.
            foreach (ConnectionsOnCanvas a in connectionsOfBox)
            {
                a.RemoveConnectionFromConnectedBox(this);
            }
        }
        // calculate the point for attribute on association
        public void CalculatePositionOfPointForAttributeOnAssociation()
        {
            // Only UMLAssociation connections have an attribute point to move; other connection
            // kinds are skipped.
            foreach (ConnectionsOnCanvas c in connectionsOfBox)
            {
                if (c is UMLAssociation ua)
                {
                    ua.CalculatePositionOfPointForAttribute();
                }
            }
        }
    }
}
