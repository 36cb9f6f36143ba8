using System.Windows.Forms;

namespace UMLCATeditor
{
    /// <summary>
    /// A class made of three rows stacked from the top: name, attributes, methods.
    /// </summary>
    public class UMLClass : BoxObjectsWithConnections, UML
    {
        public UMLClassComponents nameOfClass { get; set; }
        public UMLClassComponents attributesOfClass { get; set; }
        public UMLClassComponents methodsOfClass { get; set; }
        public UMLClass() : base()
        {
            x = 10;
            y = 10;
            width = 120; // minimum width
            nameOfClass = new UMLClassComponents(0, 0, width, this, "Class");
            attributesOfClass = new UMLClassComponents(0, nameOfClass.height, width, this, "+ attribute");
            methodsOfClass = new UMLClassComponents(0, nameOfClass.height + attributesOfClass.height, width, this, "+ method");
            // Height must be set before the handles are computed, since their positions use it.
            // The default total is 75.
            SetHeightOfClass();
            CalculatePositionsOfPointsForConnection();
        }
        // overall height of class
        private void SetHeightOfClass()
        {
            height = nameOfClass.height + attributesOfClass.height + methodsOfClass.height;
        }

        public override void ChangeWidth(int w)
        {
            width = w;
            nameOfClass.width = w;
            attributesOfClass.width = w;
            methodsOfClass.width = w;
        }
        // cant be change by getting number only
        public override void ChangeHeight(int a)
        {
        }
        // corection of Y pos for attributes and methods after height was changed
        public void ChangeHeight()
        {
            SetHeightOfClass();
            attributesOfClass.y = nameOfClass.height;
            methodsOfClass.y = nameOfClass.height + attributesOfClass.height;
        }
        public void AddToHeight(int amount)
        {
            // The amount is split evenly among the three rows with integer division, so the
            // remainder is dropped; 10 adds 3 to each row, 9 in total.
            int div = amount / 3;
            nameOfClass.height += div;
            attributesOfClass.height += div;
            methodsOfClass.height += div;
            ChangeHeight();
        }
        public override void ChangePosition(MouseEventArgs e)
        {
            x = e.X;
            y = e.Y;
        }
        public override void ChangeWidth(MouseEventArgs e)
        {
            int diff = e.X - x;
            width = diff;
            nameOfClass.width = diff;
            attributesOfClass.width = diff;
            methodsOfClass.width = diff;
        }
        // change height is different because we are changing childs of class
        public override void ChangeHeight(MouseEventArgs e)
        {
            int diff = (e.Y - y) / 3;
            // Each row is set to a third of the distance from the class top to the mouse, so all
            // three rows become equal and the class ends at the mouse.
            nameOfClass.height += diff - nameOfClass.height;
            attributesOfClass.y = nameOfClass.height;
            attributesOfClass.height += diff - attributesOfClass.height;
            methodsOfClass.y = nameOfClass.height + attributesOfClass.height;
            methodsOfClass.height += diff - methodsOfClass.height;
            SetHeightOfClass();
        }
    }
}
