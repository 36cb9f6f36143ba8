/*
 * Models a named box that carries a second text label, the identifier, kept 5 pixels below the box
 * and as wide as it. Moving or resizing the box moves and resizes that label to match.
 * setIdentifier accepts a line only if it ends with ';' and every part between '&&' and ';' is in
 * the allowed set, which always holds 'ɛ'. A bare ';' is stored as 'ɛ;'.
 */
using System.Windows.Forms;

namespace UMLCATeditor;

public class CATBoxObject : BoxObjectsWithConnections,CAT
{
    public CATBoxObject()
    {
        this.width = 100;
        this.height = 20;
        this.textInside = "name";
        // Identifier label: 15 high, as wide as the box, with its top edge 5 pixels under the
        // box's bottom edge. ChangeIdentifierPosition keeps that same rule.
        this.identifier = new TextArea("ɛ;",15,width,x,y+height+5);
        possibleIdentifiers = new HashSet<string>() { "ɛ" };
        CalculatePositionsOfPointsForConnection();
    }
    public CATBoxObject(string textInside,int x, int y, int width, int height)
    {
        this.textInside = textInside;
        this.x = x;
        this.y = y;
        this.width = width;
        this.height = height;
        this.identifier = new TextArea("ɛ;",15,width,x,y+height+5);
        possibleIdentifiers = new HashSet<string>() { "ɛ" };
        CalculatePositionsOfPointsForConnection();
    }
    public string textInside { get; set; }
    public TextArea identifier { get; set; }
    public override void ChangePosition(MouseEventArgs e)
    {
        base.ChangePosition(e);
        ChangeIdentifierPosition();
    }
    public void ChangeIdentifierPosition()
    {
        this.identifier.x = this.x;
        this.identifier.y = this.y + this.height + 5;
    }
    public override void ChangeWidth(int a)
    {
        base.ChangeWidth(a);
        identifier.width = a;
    }
    public override void ChangeHeight(int a)
    {
        // Taken before the base call changes this.height, so growing from 20 to 30 moves the label
        // down by 10.
        int heightChange = a - this.height;
        base.ChangeHeight(a);
        identifier.y+=heightChange;
    }

    private HashSet<string> possibleIdentifiers;
    public void SetPossibleIdentifiers(HashSet<string> idt)
    {
        // Keeps the caller's set itself, so the added 'ɛ' also appears in that set.
        possibleIdentifiers = idt;
        this.AddPossibleIdentifier();
    }
    private void AddPossibleIdentifier()
    {
        possibleIdentifiers.Add("ɛ");
    }

    private bool IsRequestedIdentifierCorrect(string line)
    {
        string[]separator = { "&&",";"};
        line = line.Trim();
        if(!line.EndsWith(";"))
        {
            return false;
        }
        // "a && b;" splits into "a" and "b", and both must be allowed. A line of only separators,
        // such as " ;", gives no parts and passes.
        string[] identifiers = line.Split(separator,StringSplitOptions.RemoveEmptyEntries).Select(s=>s.Trim()).ToArray();
        if(identifiers.All(x => possibleIdentifiers.Contains(x)))
        {
            return true;
        }
        return false;
        
    }
    public bool setIdentifier(string line)
    {
        if(line==";")
        {
            this.identifier.textInside = "ɛ;";
        }
        else if(IsRequestedIdentifierCorrect(line))
        {
            // Stored as given, without trimming.
            this.identifier.textInside = line;
        }
        else
        {
            return false;
        }
        return true;
    }
    
}
