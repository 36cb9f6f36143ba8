/*
 * Deletions on the canvas are recorded as commands that can be undone and redone. Each command
 * holds the deleted item and the canvas object list, which it edits in place. Redo carries out the
 * removal and Undo puts things back. Deleting a box also takes its connections. Deleting an
 * association also takes its name and multiplicity labels and any association-class link. Building
 * a command removes nothing; only Redo does.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UMLCATeditor
{
    /// <summary>
    /// Redo applies a command's change and Undo reverses it. For both commands here, Redo is the
    /// deletion itself.
    /// </summary>
    public interface UndoRedoInterface
    {
        void Redo();
        void Undo();
    }
    public class DeleteBoxObjectOnCanvasCommand : UndoRedoInterface
    {
        EveryObjectOnCanvas canvasObject;
        /// <summary>
        /// The list of everything drawn on the canvas; the command adds and removes entries in this
        /// same list object.
        /// </summary>
        List<EveryObjectOnCanvas> canvasObjects;
        // The association-class links of the box's associations, read before the erase detaches them.
        List<ConnectionsOnCanvas> attributeConnections = new List<ConnectionsOnCanvas>();
        public DeleteBoxObjectOnCanvasCommand(EveryObjectOnCanvas canvasObject, List<EveryObjectOnCanvas> canvasObjects)
        {
            this.canvasObject = canvasObject;
            this.canvasObjects = canvasObjects;
            // Only boxes with connections take linked objects along. The links are gathered here,
            // so the command must be built while they are still attached.
            if (canvasObject is BoxObjectsWithConnections box)
                foreach (var connection in box.connectionsOfBox)
                    if (connection is UMLAssociation association && association.attributeObjectConnection != null)
                        attributeConnections.Add(association.attributeObjectConnection);
        }

        public void Undo()
        {
            // The Contains check makes a repeated Undo do nothing, so the box and its connections
            // are never added twice.
            if (canvasObjects != null && canvasObject != null && !canvasObjects.Contains(canvasObject))
            {
                canvasObjects.Add(canvasObject);
                if (canvasObject is BoxObjectsWithConnections box)
                {
                    // Restoring depends on box.connectionsOfBox still listing the connections
                    // after Redo, since no separate copy of them is kept.
                    foreach (var connection in box.connectionsOfBox)
                    {
                        // A connection from the box to itself stands twice in its list.
                        if (canvasObjects.Contains(connection)) continue;
                        if (connection is UMLAssociation association)
                        {
                            // An association's name and its two multiplicity labels are canvas
                            // objects of their own, so they return with it.
                            canvasObjects.Add(association.name);
                            canvasObjects.Add(association.startMultiplicity);
                            canvasObjects.Add(association.endMultiplicity);
                        }
                        connection.AddConnectionToDisconnectedBox(box);
                        canvasObjects.Add(connection);
                    }
                    // Association-class links are reattached to both ends only after every
                    // connection of the box is back.
                    foreach (var attribute in attributeConnections)
                    {
                        attribute.startPoint.onObject.AddConnection(attribute);
                        attribute.endPoint.onObject.AddConnection(attribute);
                        canvasObjects.Add(attribute);
                    }
                }
            }
        }
        public void Redo()
        {
            // Unlike Undo, there is no presence check; List.Remove returns false for anything
            // already gone.
            if (canvasObjects != null && canvasObject != null)
            {
                canvasObjects.Remove(canvasObject);
                if (canvasObject is BoxObjectsWithConnections box)
                {
                    foreach (var connection in box.connectionsOfBox)
                    {
                        if (connection is UMLAssociation association)
                        {
                            canvasObjects.Remove(association.name);
                            canvasObjects.Remove(association.startMultiplicity);
                            canvasObjects.Remove(association.endMultiplicity);
                        }
                        connection.RemoveConnectionFromConnectedBox(box);
                        canvasObjects.Remove(connection);
                    }
                    // The captured links are detached from both of their ends and dropped from the
                    // canvas list.
                    foreach (var attribute in attributeConnections)
                    {
                        attribute.RemoveConnectionFromBoxes();
                        canvasObjects.Remove(attribute);
                    }
                }
            }
        }
    }
    public class DeleteConnectionOnCanvasCommand : UndoRedoInterface
    {
        ConnectionsOnCanvas canvasConnection;
        List<EveryObjectOnCanvas> canvasObjects;
        // An association's association-class link, read before the erase detaches it.
        ConnectionsOnCanvas attributeConnection;
        public DeleteConnectionOnCanvasCommand(ConnectionsOnCanvas canvasConnection, List<EveryObjectOnCanvas> canvasObjects)
        {
            this.canvasConnection = canvasConnection;
            this.canvasObjects = canvasObjects;
            // The as-cast gives null for any connection that isn't a UMLAssociation, so only
            // associations carry a link to restore.
            attributeConnection = (canvasConnection as UMLAssociation)?.attributeObjectConnection;
        }
        public void Undo()
        {
            if (canvasConnection is UMLAssociation association)
            {
                canvasObjects.Add(association.name);
                canvasObjects.Add(association.startMultiplicity);
                canvasObjects.Add(association.endMultiplicity);
            }
            // Both end objects get the connection back before it rejoins the canvas list.
            canvasConnection.startPoint.onObject.AddConnection(canvasConnection);
            canvasConnection.endPoint.onObject.AddConnection(canvasConnection);
            canvasObjects.Add(canvasConnection);
            // The association-class link is restored only after its association is back on the
            // canvas.
            if (attributeConnection != null)
            {
                attributeConnection.startPoint.onObject.AddConnection(attributeConnection);
                attributeConnection.endPoint.onObject.AddConnection(attributeConnection);
                canvasObjects.Add(attributeConnection);
            }
        }

        public void Redo()
        {
            if (canvasConnection is UMLAssociation association)
            {
                canvasObjects.Remove(association.name);
                canvasObjects.Remove(association.startMultiplicity);
                canvasObjects.Remove(association.endMultiplicity);
            }
            // This detaches both ends, reversing the two AddConnection calls in Undo.
            canvasConnection.RemoveConnectionFromBoxes();
            canvasObjects.Remove(canvasConnection);
            if (attributeConnection != null)
            {
                // The link is removed after the association, which is the reverse of the order
                // Undo uses.
                attributeConnection.RemoveConnectionFromBoxes();
                canvasObjects.Remove(attributeConnection);
            }
        }
    }
}
