/*
 * Models a connection and computes a diamond-shaped marker at its end point: four vertices, each
 * offset from the end point plus its correction, so the diamond stretches 20 pixels from that
 * point in a direction chosen by the point's position.
 */
using System.Drawing;

namespace UMLCATeditor
{
    public class UMLAgregation:ConnectionsOnCanvas
    {
        /// <summary>
        /// Stores both endpoints in the inherited fields that the marker calculation reads.
        /// </summary>
        public UMLAgregation(PointOfObjectForConnection Start
                           , PointOfObjectForConnection End)
        {
            startPoint = Start;
            endPoint = End;
        }
        public override Point[] getPointsForObjectOnSpecificConnection()
        {
            // If the end point's position matches none of the four cases, all four points are
            // returned as default (0,0).
            Point[] Points = new Point[4];

            // For a top point at (100,50) with zero correction this gives (100,50), (110,40),
            // (100,30), (90,40): tip, side, far tip, other side, in order around the outline.
            if (endPoint.position == PositionOfPoint.top)
            {
                Points[0] = new Point(endPoint.x+endPoint.correctionX,endPoint.y+endPoint.correctionY);

                Points[1] = new Point(endPoint.x + endPoint.correctionX+10, endPoint.y + endPoint.correctionY-10);

                Points[2] = new Point(endPoint.x + endPoint.correctionX, endPoint.y + endPoint.correctionY-20);

                Points[3] = new Point(endPoint.x + endPoint.correctionX - 10, endPoint.y + endPoint.correctionY-10);

            }
            else if (endPoint.position == PositionOfPoint.bottom)
            {
                Points[0] = new Point(endPoint.x + endPoint.correctionX, endPoint.y + endPoint.correctionY);

                Points[1] = new Point(endPoint.x + endPoint.correctionX -10, endPoint.y + endPoint.correctionY+10);

                Points[2] = new Point(endPoint.x + endPoint.correctionX, endPoint.y + endPoint.correctionY + 20);

                Points[3] = new Point(endPoint.x + endPoint.correctionX + 10, endPoint.y + endPoint.correctionY + 10);
            }
            else if (endPoint.position == PositionOfPoint.left)
            {
                // Left and right stretch the diamond along x instead of y, toward smaller x for
                // left and larger x for righ.
                Points[0] = new Point(endPoint.x + endPoint.correctionX, endPoint.y + endPoint.correctionY);
              
                Points[1] = new Point(endPoint.x + endPoint.correctionX-10, endPoint.y + endPoint.correctionY-10);

                Points[2] = new Point(endPoint.x + endPoint.correctionX-20, endPoint.y + endPoint.correctionY);

                Points[3] = new Point(endPoint.x + endPoint.correctionX-10, endPoint.y + endPoint.correctionY + 10);
            }
            else if (endPoint.position == PositionOfPoint.righ)
            {
                Points[0] = new Point(endPoint.x + endPoint.correctionX, endPoint.y + endPoint.correctionY);

                Points[1] = new Point(endPoint.x + endPoint.correctionX +10, endPoint.y + endPoint.correctionY - 10);

                Points[2] = new Point(endPoint.x + endPoint.correctionX +20, endPoint.y + endPoint.correctionY);

                Points[3] = new Point(endPoint.x + endPoint.correctionX+ 10, endPoint.y + endPoint.correctionY + 10);
            }

            return Points;
        }
    }
}
