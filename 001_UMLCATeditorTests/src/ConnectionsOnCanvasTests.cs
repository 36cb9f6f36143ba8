/*
 * Checks that ConnectionsOnCanvas.ClickedOnConnection accepts a point close to the segment between
 * two connection points and rejects points farther off or past its ends. The slanted segment runs
 * from (10,5) to (101,63).
 */
using System.Drawing;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace UMLCATeditor.Tests
{
    [TestClass]
    public class ConnectionsOnCanvasTests
    {
        [TestMethod]
        public void ClickedOnConnectionTest()
        {
            PointOfObjectForConnection start = new PointOfObjectForConnection(10, 5, null, 0, 0, PositionOfPoint.righ);
            PointOfObjectForConnection end = new PointOfObjectForConnection(101, 63, null, 0, 0, PositionOfPoint.righ);
            ConnectionsOnCanvas connectionForTesting = new ConnectionsOnCanvas(end, start);

            // The segment's y at x=45 is about 27.3 (5 + 35·58/91), so this point lies roughly one
            // pixel off it.
            Point onConnection = new Point(45, 26);
            // At x=31 the segment is near y=18.4, so this point is about eight pixels away.
            Point nearConnection = new Point( 31, 26);
            // x=102 lies just past the segment's right end at 101.
            Point farAwayFromConnection = new Point(102, 26);
            Point outsideConnectionLine = new Point(100, 4);
            Point alsoOutsideConnectionLine = new Point(1, 65);

            Assert.IsTrue(connectionForTesting.ClickedOnConnection(onConnection));
            Assert.IsFalse(connectionForTesting.ClickedOnConnection(nearConnection));
            Assert.IsFalse(connectionForTesting.ClickedOnConnection(farAwayFromConnection));
            Assert.IsFalse(connectionForTesting.ClickedOnConnection(outsideConnectionLine));
            Assert.IsFalse(connectionForTesting.ClickedOnConnection(alsoOutsideConnectionLine));

            // A horizontal line is hit one pixel beside its axis too.
            ConnectionsOnCanvas horizontal = new ConnectionsOnCanvas(start, new PointOfObjectForConnection(101, 5, null, 0, 0, PositionOfPoint.righ));
            Assert.IsTrue(horizontal.ClickedOnConnection(new Point(50, 6)));
        }
    }
}
