/*
 * Positioned text label with a transparent border and fill. The constructor takes height before
 * width, and the text may be null.
 */
using System.Drawing;

namespace UMLCATeditor;
public class TextArea : BoxObjectsOnCanvas, BASIC
{
    public string textInside {get;set;}
    public TextArea(string text,int h, int w,int x,int y)
    {
        this.width = w;
        this.height = h;
        this.textInside = text;
        this.x= x;
        this.y= y;
        this.lineColor = Color.Transparent;
        this.backgroundColor = Color.Transparent;
    }
}
