/*
 * A box type that adds nothing to its base class or constructor.
 */
namespace UMLCATeditor
{
    public class CATBoxObjexct : BoxObjectsWithConnections
    {
        public CATBoxObjexct():base()
        {

        }
    }
}
