/*
 * A connection handle: a square at x,y on a canvas object, with the side it sits on and a
 * correction offset used to line up arrow ends. The parameterless constructor leaves every
 * property at its default.
 */
namespace UMLCATeditor
{
    public class PointOfObjectForConnection
    {
        public int x { get; set; }
        public int y { get; set; }
        public int width { get; set; }
        public EveryObjectOnCanvas onObject { get; set; }
        public Color fillColor { get; set; }
        //correction to match intersection of connected arrows
        public int correctionX { get; set; }
        public int correctionY { get; set; }
        public PositionOfPoint position {  get; set; }
        public PointOfObjectForConnection(int x, int y, EveryObjectOnCanvas uo,int correctionX,int correctionY, PositionOfPoint pos)
        {
            this.x = x;
            this.y = y;
            // Width is always 7 from this constructor, and box code offsets handles by it.
            width = 7;
            onObject = uo;
            fillColor = Color.OrangeRed;
            this.correctionX = correctionX;
            this.correctionY = correctionY;
            position = pos;
        }
        public PointOfObjectForConnection()
        {
        }
    }
}
