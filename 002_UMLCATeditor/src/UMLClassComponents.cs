/*
 * One text row of a UMLClass. It forwards size changes to its owning class, so the whole class is
 * laid out again and its handles and association points move.
 */
using System.Windows.Forms;

namespace UMLCATeditor
{
    public class UMLClassComponents : BoxObjectsOnCanvas
    {
        // parent class to this text box
        public UMLClass childOfClass { get; set; }
        public string textInside { get; set; }
        public UMLClassComponents(int x, int y, int w, UMLClass c, string s)
        {
            this.x = x;
            this.y = y;
            width = w;
            height = 25;
            childOfClass = c;
            textInside = s;
        }
        public UMLClassComponents() : base()
        {
        }
        public override void ChangeHeight(int a)
        {
            // The row's own height is set first, so the class can restack its rows and sum the new
            // total before the handles are placed again.
            base.ChangeHeight(a);
            childOfClass.ChangeHeight();
            childOfClass.ModifiedOrMovedBox();
        }
        public override void ChangeWidth(int a)
        {
            // The class sets all three rows to the new width together.
            childOfClass.ChangeWidth(a);
            childOfClass.ModifiedOrMovedBox();
        }
    }
}
