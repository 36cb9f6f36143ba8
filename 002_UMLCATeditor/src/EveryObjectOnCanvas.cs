/*
 * Base of every object drawn on a canvas: it holds the width, line colour and bold/italic flags,
 * and has connection hooks that do nothing here and that box classes override.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace UMLCATeditor
{
    public class EveryObjectOnCanvas
    {
        public int width { get; set; }
        public Color lineColor { get; set; }
        // bool draw text bold
        public bool boldText { get; set; }
        // bool draw text italic
        public bool italicText { get; set; }
        public EveryObjectOnCanvas()
        {
            lineColor = Color.Black;
            boldText = false;
            italicText = false;
        }
        public virtual void ChangeWidth(int a)
        {
            width = a;
        }
        public void NegateBoldText()
        {
            boldText = !boldText;
        }
        public void NegateItalicText()
        {
            italicText = !italicText;
        }
        /// <summary>
        /// Left empty so any canvas object can be handed a connection; BoxObjectsWithConnections
        /// overrides it to record the connection.
        /// </summary>
        public virtual void AddConnection(ConnectionsOnCanvas c)
        {
        }
        public virtual void RemoveConnection(ConnectionsOnCanvas c)
        {
        }
    }
}
