/*
 * A connection type whose constructor only stores its start and end points.
 */
namespace UMLCATeditor
{
    public class UMLAtribute : ConnectionsOnCanvas
    {
        public UMLAtribute(PointOfObjectForConnection Start
                        , PointOfObjectForConnection End)
        {
            startPoint = Start;
            endPoint = End;
        }
    }
}
