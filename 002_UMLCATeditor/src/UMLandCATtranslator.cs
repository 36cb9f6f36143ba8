/*
 * Turns a UML canvas into a list of new CAT objects. TranslateFromUMLToCAT checks the mode, then
 * starts a depth-first walk from every box not yet reached. UMLtoCATrecursionDFS makes a
 * CATBoxObject for each UML class or n-ary association and records the pair in a dictionary. It
 * follows each connection once, translating the box at the other end first, and then
 * createCATconnectionBetweenObjects builds the matching arrows. The visited list, the
 * visited-connection list, the result list and the dictionary are shared by all of these calls.
 */
using System.Linq;

namespace UMLCATeditor
{
    public class UMLandCATtranslator 
    {
        public List<EveryObjectOnCanvas> TranslateFromUMLToCAT(List<EveryObjectOnCanvas> listCanvas)
        {
            try
            {
                // Returns null for a CAT canvas, and also when the helper throws ArgumentException
                // for a mixed or unknown list; an empty list passes and gives an empty result.
                if(!MyHelpers.isListOfObjectsToDrawOnCanvasModelingUML(listCanvas))
                {
                    return null;
                }
            }
            catch (ArgumentException)
            {
                return null;
            }
            List<BoxObjectsWithConnections> visited = new List<BoxObjectsWithConnections> ();
            // A connection can be reached from both boxes it joins, so this list makes sure it is
            // translated only once.
            List<ConnectionsOnCanvas> visitedConnections = new List<ConnectionsOnCanvas>();
            Stack<BoxObjectsWithConnections> boxes = new Stack<BoxObjectsWithConnections>();
            List<EveryObjectOnCanvas> translated = new List<EveryObjectOnCanvas>();
            Dictionary<BoxObjectsWithConnections, CATBoxObject> translatedUMLtoCAT = new Dictionary<BoxObjectsWithConnections, CATBoxObject>(); 
            // take only boxes from list of objects
            foreach(EveryObjectOnCanvas o in listCanvas)
            {
                // Only boxes start a walk; connections are reached through the lists of their
                // boxes.
                if(o is BoxObjectsWithConnections b)
                {
                    boxes.Push(b);
                }
            }
            // start translating for each object
            while (boxes.Count > 0)
            {
                BoxObjectsWithConnections current = boxes.Pop();
                // Boxes reached by an earlier walk, including association classes marked during
                // arrow building, are skipped here.
                if (!visited.Contains(current))
                {
                    UMLtoCATrecursionDFS(current, visited, visitedConnections, translated, translatedUMLtoCAT);
                }
            }
            return translated;
        }
        // translate object based on its type (class or aggregation)
        private CATBoxObject UMLtoCATrecursionDFS(BoxObjectsWithConnections box, List<BoxObjectsWithConnections> visitedObjects,List<ConnectionsOnCanvas> visitedConnections, List<EveryObjectOnCanvas> translated, Dictionary<BoxObjectsWithConnections, CATBoxObject> translatedUMLtoCAT)
        {
            // The box is marked before its connections are followed, so a cycle that leads back to
            // it uses the dictionary instead of recursing.
            visitedObjects.Add(box);
            if (box is UMLClass uc) {
                // The CAT box takes the class name, position and width, with a fixed height of 25;
                // its fill and text style come from the name row and its line colour from the
                // class.
                CATBoxObject createdCATbox = new CATBoxObject(uc.nameOfClass.textInside,uc.x,uc.y,uc.width, 25);
                createdCATbox.lineColor = uc.lineColor;
                createdCATbox.backgroundColor = uc.nameOfClass.backgroundColor;
                createdCATbox.boldText = uc.nameOfClass.boldText;
                createdCATbox.italicText = uc.nameOfClass.italicText;
                translated.Add(createdCATbox);
                translatedUMLtoCAT.Add(uc, createdCATbox);
                // attributes from UML class are translated into independent named boxes out of which arrows coming out
                translateUMLattributesToCat(uc, createdCATbox, translated);
                // only UML connections have to be translated; attributes will be automaticaly
                foreach (ConnectionsOnCanvas c in uc.connectionsOfBox)
                {
                    // Skips connections already handled from the box at their other end.
                    if (visitedConnections.Contains(c))
                        continue;
                    visitedConnections.Add(c);
                    // When another box is the start, the arrow runs from that box's CAT box to
                    // this one, keeping the UML direction. A connection from the class to itself
                    // goes to the end branch and finds this class's own box in the dictionary.
                    if (c.startPoint.onObject != box && c.startPoint.onObject is BoxObjectsWithConnections startBox)
                    {
                        CATBoxObject b;
                        // A box that is already translated is reused; otherwise the recursion
                        // translates it first and returns its CAT box.
                        if (translatedUMLtoCAT.TryGetValue(startBox, out b))
                        {
                            createCATconnectionBetweenObjects(c, b, createdCATbox, translated, visitedObjects, translatedUMLtoCAT);
                            continue;
                        }
                        b = UMLtoCATrecursionDFS(startBox, visitedObjects, visitedConnections, translated, translatedUMLtoCAT);
                        createCATconnectionBetweenObjects(c, b, createdCATbox, translated, visitedObjects, translatedUMLtoCAT);
                    }
                    else if(c.endPoint.onObject is BoxObjectsWithConnections endBox)
                    {
                        CATBoxObject b;
                        if (translatedUMLtoCAT.TryGetValue(endBox, out b))
                        {
                            createCATconnectionBetweenObjects(c, createdCATbox, b, translated, visitedObjects, translatedUMLtoCAT);
                            continue;
                        }
                        b = UMLtoCATrecursionDFS(endBox, visitedObjects, visitedConnections, translated, translatedUMLtoCAT);
                        createCATconnectionBetweenObjects(c, createdCATbox, b, translated, visitedObjects, translatedUMLtoCAT);
                    }
                }
                return createdCATbox;
            }
            else if(box is UMLNaryAssociation un)
            {
                // An n-ary association becomes a box labelled N-ARY, with its own size and
                // colours.
                CATBoxObject createdCATbox = new CATBoxObject("N-ARY", un.x, un.y, un.width, un.height);
                createdCATbox.lineColor = un.lineColor;
                createdCATbox.backgroundColor = un.backgroundColor;
                translated.Add(createdCATbox);
                translatedUMLtoCAT.Add(un, createdCATbox);
                // N-Ary objects have only connections
                foreach (ConnectionsOnCanvas c in un.connectionsOfBox)
                {
                    if (visitedConnections.Contains(c))
                        continue;
                    visitedConnections.Add(c);
                    // Only associations get arrows from an n-ary box; other kinds were already
                    // added to visitedConnections above, so the box at their other end skips them
                    // too.
                    if (c is UMLAssociation)
                    {
                        if (c.startPoint.onObject != box && c.startPoint.onObject is BoxObjectsWithConnections startBox)
                        {
                            CATBoxObject b;
                            if (translatedUMLtoCAT.TryGetValue(startBox, out b))
                            {
                                createCATconnectionBetweenObjects(c, b, createdCATbox, translated, visitedObjects, translatedUMLtoCAT);
                                continue;
                            }
                            b = UMLtoCATrecursionDFS(startBox, visitedObjects, visitedConnections, translated, translatedUMLtoCAT);
                            createCATconnectionBetweenObjects(c, b, createdCATbox, translated, visitedObjects, translatedUMLtoCAT);
                        }
                        else if (c.endPoint.onObject is BoxObjectsWithConnections endBox)
                        {
                            CATBoxObject b;
                            if (translatedUMLtoCAT.TryGetValue(endBox, out b))
                            {
                                createCATconnectionBetweenObjects(c, createdCATbox, b, translated, visitedObjects, translatedUMLtoCAT);
                                continue;
                            }
                            b = UMLtoCATrecursionDFS(endBox, visitedObjects, visitedConnections, translated, translatedUMLtoCAT);
                            createCATconnectionBetweenObjects(c, createdCATbox, b, translated, visitedObjects, translatedUMLtoCAT);
                        }
                    }
                }
                return createdCATbox;
            }
            // Any other box type yields a new CATBoxObject that is neither added to the result nor
            // put in the dictionary.
            return new CATBoxObject();
        }
        /*
         * Translating connections, for selfconnections is not neccessary to translate twice
         * varios cases for assosiciation class connections to draw right correct connections 
         */
        private void createCATconnectionBetweenObjects(ConnectionsOnCanvas connection, CATBoxObject cStart, CATBoxObject cEnd,
            List<EveryObjectOnCanvas> translated, List<BoxObjectsWithConnections> visited,
            Dictionary<BoxObjectsWithConnections, CATBoxObject> translatedUMLtoCAT)
        {
            // Handles on the CAT boxes are chosen by the side the UML connection used; for
            // example, a connection leaving the right of a class leaves the right of its CAT box.
            // The result is null if no handle has that side.
            PointOfObjectForConnection trueStartPoint = getPointOnOriginalSideOfObject(connection.startPoint, cStart);
            PointOfObjectForConnection trueEndPoint = getPointOnOriginalSideOfObject(connection.endPoint, cEnd);
            // Plain associations, not aggregations or compositions, become a box for the
            // association name or its association class, joined by two ROLE arrows to the two end
            // boxes.
            if(connection is UMLAssociation ta && connection is not UMLAggregation && connection is not UMLComposition)
            {
                CATBoxObject assocClassBox;
                PointOfObjectForConnection startAssocClassPoint, endAssocClassPoint;
                if(ta.attributeObjectConnection != null)
                {
                    // The association-class link must join a UMLAssociation and a UMLClass, in
                    // either order; any other pairing throws, and this class does not catch that
                    // exception.
                    if(ta.attributeObjectConnection.startPoint.onObject is not UMLAssociation || ta.attributeObjectConnection.endPoint.onObject is not UMLClass)
                    {
                        if(ta.attributeObjectConnection.startPoint.onObject is not UMLClass || ta.attributeObjectConnection.endPoint.onObject is not UMLAssociation)
                        {
                            throw new Exception("wrong association class connection");
                        }
                    }
                    if (ta.attributeObjectConnection.startPoint.onObject is UMLClass uc)
                    {
                        if (!visited.Contains(uc))
                        {
                            // Marking the association class as visited stops the main walk from
                            // translating it again as an ordinary class, so it appears once, at
                            // the position of the association name.
                            visited.Add(uc);
                            assocClassBox = new CATBoxObject(uc.nameOfClass.textInside, ta.name.x, ta.name.y, ta.name.width, ta.name.height);
                            translated.Add(assocClassBox);
                            translatedUMLtoCAT.Add(uc, assocClassBox);
                            translateUMLattributesToCat(uc, assocClassBox, translated);
                        }
                        else
                        {
                            // If the class was visited but never put in the dictionary, this
                            // leaves the box null, and no ROLE arrows are made.
                            translatedUMLtoCAT.TryGetValue(uc, out assocClassBox);
                        }
                    }
                    else if (ta.attributeObjectConnection.endPoint.onObject is UMLClass ucl)
                    {
                        if (!visited.Contains(ucl))
                        {
                            visited.Add(ucl);
                            assocClassBox = new CATBoxObject(ucl.nameOfClass.textInside, ta.name.x, ta.name.y, ta.name.width, ta.name.height);
                            translated.Add(assocClassBox);
                            translatedUMLtoCAT.Add(ucl, assocClassBox);
                            translateUMLattributesToCat(ucl, assocClassBox, translated);
                        }
                        else
                        {
                            translatedUMLtoCAT.TryGetValue(ucl, out assocClassBox);
                        }
                    }
                    else
                    {
                        assocClassBox = null;
                    }
                    
                }
                else
                {
                    // Without an association class, the name label becomes a box in its style; it
                    // is not put in the dictionary, so each association gets its own box.
                    assocClassBox = new CATBoxObject(ta.name.textInside,ta.name.x,ta.name.y,ta.name.width,ta.name.height);
                    assocClassBox.lineColor = ta.lineColor;
                    assocClassBox.italicText = ta.name.italicText;
                    assocClassBox.boldText = ta.name.boldText;
                    assocClassBox.backgroundColor = ta.name.backgroundColor;
                    translated.Add(assocClassBox);
                }
                // The association box handle is on the side facing the class handle; for example,
                // a connection leaving the bottom of the start class uses the top handle of the
                // association box.
                startAssocClassPoint = assocClassBox == null || trueStartPoint == null ? null : getPointOnOppositeSideOfAnotherObject(trueStartPoint, assocClassBox);
                endAssocClassPoint = assocClassBox == null || trueEndPoint == null ? null : getPointOnOppositeSideOfAnotherObject(trueEndPoint, assocClassBox);
                // The two arrows are made only when all four handles were found; otherwise the
                // association's box stays in the result without arrows.
                if(assocClassBox != null && trueStartPoint != null && trueEndPoint != null && startAssocClassPoint != null && endAssocClassPoint != null)
                {
                    CATConnectionArrow conArrow = new CATConnectionArrow(startAssocClassPoint, trueStartPoint);
                    conArrow.lineColor = ta.lineColor;
                    conArrow.width = ta.width;
                    conArrow.arrowSpecification = CATArrowOptions.ROLE;
                    // Each arrow is registered on both boxes it joins and added to the result.
                    assocClassBox.AddConnection(conArrow);
                    cStart.AddConnection(conArrow);
                    translated.Add(conArrow);

                    conArrow = new CATConnectionArrow(endAssocClassPoint, trueEndPoint);
                    conArrow.lineColor = ta.lineColor;
                    conArrow.width = ta.width;
                    conArrow.arrowSpecification = CATArrowOptions.ROLE;
                    assocClassBox.AddConnection(conArrow);
                    cEnd.AddConnection(conArrow);
                    translated.Add(conArrow);
                }
            } 
            else if(connection is UMLAggregation || connection is UMLComposition)
            {
                // Built with the end handle first and the start handle second, the reverse of the
                // inheritance arrow below, and marked NOTHING.
                CATConnectionArrow conArrow = new CATConnectionArrow(trueEndPoint, trueStartPoint);
                conArrow.lineColor = connection.lineColor;
                conArrow.width = connection.width;
                conArrow.arrowSpecification = CATArrowOptions.NOTHING;
                cStart.AddConnection(conArrow);
                cEnd.AddConnection(conArrow);
                translated.Add(conArrow);
            }
            else if (connection is UMLAttribute)
            {
                // Attribute connections make no arrow; attributes come from the class text through
                // translateUMLattributesToCat.
                return;
            }
            else if (connection is UMLInheritance ui)
            {        
                // Inheritance keeps the UML handle order and is marked ISA.
                CATConnectionArrow conArrow = new CATConnectionArrow(trueStartPoint, trueEndPoint);
                conArrow.lineColor = ui.lineColor;
                conArrow.width = ui.width;
                conArrow.arrowSpecification = CATArrowOptions.ISA;
                cStart.AddConnection(conArrow);
                cEnd.AddConnection(conArrow);
                translated.Add(conArrow);
            }
        }
        // get point on a original side of a object
        private PointOfObjectForConnection getPointOnOriginalSideOfObject(PointOfObjectForConnection point, BoxObjectsWithConnections box)
        {
            // Returns the first handle of the box on the same side as the given point.
            for (int i = 0; i < box.pointsForConnection.Count; i++)
            {
                if (box.pointsForConnection[i].position == point.position)
                {
                    return box.pointsForConnection[i];
                }
            }
            return null;
        }
        // get corresponding opposite point
        private PointOfObjectForConnection getPointOnOppositeSideOfAnotherObject(PointOfObjectForConnection point, BoxObjectsWithConnections anotherObject)
        {
            // Pairs top with bottom and left with righ, and returns the first matching handle;
            // null is returned when the point or the box has no such side.
            for(int i = 0;i< anotherObject.pointsForConnection.Count; i++)
            {
                if(anotherObject.pointsForConnection[i].position == PositionOfPoint.top && point.position == PositionOfPoint.bottom)
                { 
                    return anotherObject.pointsForConnection[i];
                }
                if (anotherObject.pointsForConnection[i].position == PositionOfPoint.bottom && point.position == PositionOfPoint.top)
                {
                    return anotherObject.pointsForConnection[i];
                }
                if (anotherObject.pointsForConnection[i].position == PositionOfPoint.righ && point.position == PositionOfPoint.left)
                {
                    return anotherObject.pointsForConnection[i];
                }
                if (anotherObject.pointsForConnection[i].position == PositionOfPoint.left && point.position == PositionOfPoint.righ)
                {
                    return anotherObject.pointsForConnection[i];
                }
            }
            return null;
        }
        // separte attributes in UMLClass and translate them into new named boxes from which are going arrows
        private void translateUMLattributesToCat(UMLClass uc, CATBoxObject createdCATbox, List<EveryObjectOnCanvas> translated)
        {
            // The class box's top handle is shared by all attribute arrows.
            PointOfObjectForConnection classPoint = null;
            for (int i = 0; i < createdCATbox.pointsForConnection.Count; i++)
            {
                if (createdCATbox.pointsForConnection[i].position == PositionOfPoint.top)
                {
                    classPoint = createdCATbox.pointsForConnection[i];
                    break;
                }
            }
            string[] stringSeparators = new string[] { "\n", "\r\n", "\r" };
            // Lines split on any of the three line-ending styles are trimmed, and empty lines are
            // dropped; for example, "+ a\r\n\r\n+ b " gives two boxes, "+ a" and "+ b".
            string[] attributes = uc.attributesOfClass.textInside.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
            foreach (string attribute in attributes)
            {
                // Every attribute box starts at the class position and width with height 20, so
                // the boxes sit stacked on the class until moved.
                CATBoxObject attBox = new CATBoxObject(attribute,uc.x,uc.y,uc.width, 20);
                attBox.italicText = uc.attributesOfClass.italicText;
                attBox.boldText = uc.attributesOfClass.boldText;
                attBox.backgroundColor = uc.attributesOfClass.backgroundColor;
                attBox.lineColor = uc.lineColor;
                translated.Add(attBox);
                PointOfObjectForConnection attPoint = null;
                for (int i = 0; i < attBox.pointsForConnection.Count; i++)
                {
                    if (attBox.pointsForConnection[i].position == PositionOfPoint.bottom)
                    {
                        attPoint = attBox.pointsForConnection[i];
                        break;
                    }
                }
                // If either handle is missing, the attribute box stays in the result without an
                // arrow.
                if (classPoint != null && attPoint != null)
                {
                    // Joins the class's top handle to the attribute's bottom handle, and registers
                    // the arrow on both boxes.
                    CATConnectionArrow con = new CATConnectionArrow(classPoint, attPoint);
                    con.lineColor = uc.lineColor;
                    attBox.AddConnection(con);
                    createdCATbox.AddConnection(con);
                    translated.Add(con);
                }
            }
        }
    }
}
