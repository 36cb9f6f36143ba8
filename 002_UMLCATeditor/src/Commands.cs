/*
 * Undoable canvas edits, each a command object that captures its target when built, plus either
 * the before and after values or a delta. Undo puts the old state back and Redo applies the new
 * one again, so each command expects the two calls to alternate, starting from the state it was
 * built in. Creation commands hold the shared canvas list and add to it or remove from it.
 * Connection creation also keeps the endpoint objects' connection lists and an association's
 * labels in step.
 */
using System.Drawing;
using System.Linq;

namespace UMLCATeditor;
public class CreateBoxObjectOnCanvasCommand : UndoRedoInterface
{
    EveryObjectOnCanvas canvasObject;
    List<EveryObjectOnCanvas> canvasObjects;
    public CreateBoxObjectOnCanvasCommand(EveryObjectOnCanvas canvasObject, List<EveryObjectOnCanvas> canvasObjects)
    {
        this.canvasObject = canvasObject;
        this.canvasObjects = canvasObjects;
    }
    public void Undo()
    {
        if (canvasObjects != null && canvasObject != null)
        {
            canvasObjects.Remove(canvasObject);
        }
    }

    public void Redo()
    {
        // The Contains check keeps a repeated Redo from adding the same object twice.
        if (canvasObjects != null && canvasObject != null && !canvasObjects.Contains(canvasObject))
        {
            canvasObjects.Add(canvasObject);
        }
    }
}
public class CreateConnectionOnCanvasCommand : UndoRedoInterface
{
    ConnectionsOnCanvas canvasConnection;
    List<EveryObjectOnCanvas> canvasObjects;
    public CreateConnectionOnCanvasCommand(ConnectionsOnCanvas canvasConnection, List<EveryObjectOnCanvas> canvasObjects)
    {
        this.canvasConnection = canvasConnection;
        this.canvasObjects = canvasObjects;
    }
    public void Undo()
    {
        // An association's name and multiplicity labels are separate entries in the list, so they
        // are removed together with it.
        if (canvasConnection is UMLAssociation association)
        {
            this.canvasObjects.Remove(association.name);
            this.canvasObjects.Remove(association.startMultiplicity);
            this.canvasObjects.Remove(association.endMultiplicity);
        }
        // Also detaches the connection from the objects at both ends, which Redo reattaches.
        this.canvasConnection.RemoveConnectionFromBoxes();
        this.canvasObjects.Remove(canvasConnection);

    }

    public void Redo()
    {
        if (canvasConnection is UMLAssociation association)
        {

            this.canvasObjects.Add(association.name);
            this.canvasObjects.Add(association.startMultiplicity);
            this.canvasObjects.Add(association.endMultiplicity);
        }
        // Adds without a Contains check, so this relies on Undo having removed the connection
        // first.
        this.canvasConnection.startPoint.onObject.AddConnection(this.canvasConnection);
        this.canvasConnection.endPoint.onObject.AddConnection(this.canvasConnection);
        this.canvasObjects.Add(canvasConnection);
    }
}

public class LineColorChangeCommand : UndoRedoInterface
{
    EveryObjectOnCanvas obj;
    /// <summary>
    /// Colors are stored as absolute values, so repeating Undo or Redo gives the same result,
    /// unlike the offset-based position command.
    /// </summary>
    Color cBefore;
    Color cAfter;

    public LineColorChangeCommand(EveryObjectOnCanvas obj, Color cBefore, Color cAfter)
    {
        this.obj = obj;
        this.cBefore = cBefore;
        this.cAfter = cAfter;
    }
    public void Undo()
    {
        this.obj.lineColor = cBefore;
    }

    public void Redo()
    {
        this.obj.lineColor = cAfter;
    }
}

public class BackgroundColorChangeCommand : UndoRedoInterface
{
    BoxObjectsOnCanvas box;
    Color cBefore;
    Color cAfter;

    public BackgroundColorChangeCommand(BoxObjectsOnCanvas box, Color cBefore, Color cAfter)
    {
        this.box = box;
        this.cBefore = cBefore;
        this.cAfter = cAfter;
    }
    public void Undo()
    {
        this.box.backgroundColor = cBefore;

    }

    public void Redo()
    {
        this.box.backgroundColor = cAfter;
    }
}

public class PositionChangeCommand : UndoRedoInterface
{
    BoxObjectsOnCanvas box;
    int xdiff;
    int ydiff;
    /// <summary>
    /// Stores only the offset, not positions, so Undo and Redo shift from wherever the box now is:
    /// with xdiff 30, Undo takes x from 130 back to 100.
    /// </summary>
    public PositionChangeCommand(BoxObjectsOnCanvas box, int xdiff, int ydiff)
    {
        this.box = box;
        this.xdiff = xdiff;
        this.ydiff = ydiff;
    }
    public void Undo()
    {
        this.box.x = this.box.x - xdiff;
        this.box.y = this.box.y - ydiff;
        if(box is BoxObjectsWithConnections b)
        {
            // x and y are set directly rather than through ChangePosition, so the connection
            // points and a CAT box's identifier are recomputed here by hand.
            b.ModifiedOrMovedBox();
            if (b is CATBoxObject cat) cat.ChangeIdentifierPosition();
        }
    }

    public void Redo()
    {
        this.box.x = this.box.x + xdiff;
        this.box.y = this.box.y + ydiff;
        if (box is BoxObjectsWithConnections b)
        {
            b.ModifiedOrMovedBox();
            if (b is CATBoxObject cat) cat.ChangeIdentifierPosition();
        }
    }
}

public class ItalicBoldTextCommand : UndoRedoInterface
{
    EveryObjectOnCanvas obj;
    bool italic;
    bool bold;
    public ItalicBoldTextCommand(EveryObjectOnCanvas obj,bool italic,bool bold)
    {
        this.obj = obj;
        this.italic = italic;   
        this.bold = bold;
    }
    /// <summary>
    /// Each flag toggles its style, and toggling twice restores it, so Undo and Redo make the same
    /// calls.
    /// </summary>
    public void Undo()
    {
        if(this.italic) this.obj.NegateItalicText();
        if(this.bold) this.obj.NegateBoldText();
    }

    public void Redo()
    {
        if (this.italic) this.obj.NegateItalicText();
        if (this.bold) this.obj.NegateBoldText();
    }
}
public class WidthHeightChangeCommand : UndoRedoInterface
{
    EveryObjectOnCanvas box;
    int widthBefore;
    int widthAfter;
    int heightBefore;
    int heightAfter;

    public WidthHeightChangeCommand(EveryObjectOnCanvas box, int widthBefore, int widthAfter,int heightBefore,int heightAfter)
    {
        this.box = box;
        this.widthBefore = widthBefore;
        this.widthAfter = widthAfter;    
        this.heightBefore = heightBefore;
        this.heightAfter = heightAfter;
    }
    public void Undo()
    {
        // Only the first matching branch runs. A UMLClass gets its width set absolutely, but its
        // height is restored as a delta: before 60 and after 90 add -30.
        if(this.box is UMLClass umlClass)
        {
            umlClass.ChangeWidth(this.widthBefore);
            umlClass.AddToHeight((this.heightAfter - this.heightBefore) * -1);
        }
        else if( box is UMLNaryAssociation nary)       
        {
            // Setting the width also sets the height, so one call restores both sides.
            nary.ChangeWidth(this.widthBefore);
           
        }
        else if(box is BoxObjectsOnCanvas boxObject)
        {
            boxObject.ChangeWidth(widthBefore);
            boxObject.ChangeHeight(heightBefore);
        }
        else if(box is ConnectionsOnCanvas connection)
        {
            // For a connection, only the width (its line thickness) is restored.
            connection.ChangeWidth(widthBefore);
        }
        if(this.box is BoxObjectsWithConnections withConnections)withConnections.ModifiedOrMovedBox();
    }

    public void Redo()
    {
        if (this.box is UMLClass umlClass)
        {
            umlClass.ChangeWidth(this.widthAfter);
            umlClass.AddToHeight( this.heightAfter - this.heightBefore);
        }
        else if (box is UMLNaryAssociation nary)
        {
            nary.ChangeWidth(this.widthAfter);
        }
        else if ( box is BoxObjectsOnCanvas boxObject)
        {
            boxObject.ChangeWidth(widthAfter);
            boxObject.ChangeHeight(heightAfter);
        }
        else if (box is ConnectionsOnCanvas connection)
        {
            connection.ChangeWidth(widthAfter);
            
        }
        if (this.box is BoxObjectsWithConnections withConnections) withConnections.ModifiedOrMovedBox();
    }
}
public class TextChangeCommand : UndoRedoInterface
{
    BoxObjectsOnCanvas box;
    string textBefore;
    string textAfter;


    public TextChangeCommand(BoxObjectsOnCanvas box, string textBefore,string textAfter)
    {
        this.box = box;
        this.textBefore = textBefore;
        this.textAfter = textAfter;
    }
    public void Undo()
    {
        // Handles only these three types; for any other box, Undo and Redo change nothing.
        if(this.box is TextArea textArea)textArea.textInside = this.textBefore;
        else if(this.box is UMLClassComponents component)component.textInside = this.textBefore;   
        else if(this.box is CATBoxObject catBox)catBox.textInside=this.textBefore;
    }

    public void Redo()
    {
        if (this.box is TextArea textArea)textArea.textInside = this.textAfter;
        else if (this.box is UMLClassComponents component) component.textInside = this.textAfter;
        else if (this.box is CATBoxObject catBox) catBox.textInside = this.textAfter;
    }
}
