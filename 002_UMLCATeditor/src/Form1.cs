/*
 * Runs the main window of a diagram editor that draws UML or CAT models on a panel, with one tab
 * per open canvas. Each canvas carries its own object list, undo and redo stacks and modeling
 * mode, and ChangeActualWorkingCanvas loads these into the form's fields that every handler works
 * on. Mouse presses on the drawing panel select, move or resize boxes. While a connection tool is
 * active, presses instead collect two connection points, which AddClickedPointForConnection turns
 * into a connection. Every edit pushes a command so undo and redo can replay it. Painting walks
 * the object list in order, the properties panel's Paint syncs its controls to the selection, and
 * canvases are saved and loaded as JSON with subtype discriminators.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Converters;
using JsonSubTypes;
using System.IO;

namespace UMLCATeditor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Background shown on a tool or style button while it is active; colorNormalButton puts it
        /// back.
        /// </summary>
        private readonly Color colorForPressedButton = Color.LightCyan;
        private readonly Color colorNormalButton = Color.WhiteSmoke;
        /// <summary>
        /// Idle color of the UML and CAT mode switch buttons, kept apart from the tool buttons'
        /// idle WhiteSmoke.
        /// </summary>
        private readonly Color colorNormalForUmlCatButtons = Color.White;
        /// <summary>
        /// Outline and brush color for whatever is selected, and also the fill given to a
        /// connection point when it is picked.
        /// </summary>
        private readonly Color colorForClickedObject = Color.Cyan;
        /// <summary>
        /// Fill given back to connection points once a connection is made or abandoned.
        /// </summary>
        private readonly Color colorForPointForConnection = Color.OrangeRed;
        /// <summary>
        /// Shared default returned by GetFont for plain text; bold or italic text gets a new Font
        /// on each call.
        /// </summary>
        private readonly Font font = new Font("Arial", 9);
        /// <summary>
        /// The current selection: a box, one section of a class, a connection, a text area, or
        /// null. Painting, the properties panel and every edit button read it.
        /// </summary>
        private EveryObjectOnCanvas clickedObject = null;
        /// <summary>
        /// Holds the drag mode, not the physical button. Both drags start with the right mouse
        /// button; MouseDown stores Left to mean move and Right to mean resize, MouseMove
        /// dispatches on it, and None ends the drag.
        /// </summary>
        private MouseButtons mousePressedButton;
        /// <summary>
        /// Object list of the working canvas. Its order is the painting order, so later items cover
        /// earlier ones, and also the search order of every hit-test, so earlier items win a click.
        /// </summary>
        private List<EveryObjectOnCanvas> objectsToDrawOnCanvas;
        /// <summary>
        /// End picked by the first click while a connection tool is active; the second click builds
        /// the connection from both ends.
        /// </summary>
        private PointOfObjectForConnection PointOfObjectForConnectionFirst = null;
        private PointOfObjectForConnection PointOfObjectForConnectionSecond = null;
        /// <summary>
        /// Active connection tool; nothing means presses on the panel select objects instead of
        /// picking points.
        /// </summary>
        private ClickedConnectionButton ClickedButtonForConnection = ClickedConnectionButton.nothing;
        /// <summary>
        /// Every open tab's canvas, searched by tab page when the selected tab changes.
        /// </summary>
        private List<OpenedCanvas> openedCanvases;
        /// <summary>
        /// Canvas of the selected tab, switched only through ChangeActualWorkingCanvas.
        /// </summary>
        private OpenedCanvas actualWorkingCanvas = null;
        /// <summary>
        /// Taken from the working canvas, so each tab keeps its own history.
        /// </summary>
        private Stack<UndoRedoInterface> undoCommandsStack;
        private Stack<UndoRedoInterface> redoCommandsStack;
        /// <summary>
        /// Mode of the working canvas; decides which tool panel is shown and which tool buttons get
        /// highlighted.
        /// </summary>
        private bool modelingWithUML;
        /// <summary>
        /// Position saved when a move starts, so MouseUp can record the move as a delta for undo.
        /// </summary>
        private int xBeforeMovingBox;
        private int yBeforeMovingBox;
        /// <summary>
        /// Size saved when a resize starts, so MouseUp can record both the old and the new size.
        /// </summary>
        private int widthBeforeResizingBox;
        private int heightBeforeResizingBox;

        public Form1()
        {
            DoubleBuffered = true;
            InitializeComponent();
            this.mousePressedButton = MouseButtons.None;
            // Placeholder only: AddNewCanvas at the end of the constructor replaces it with the
            // new canvas's list through ChangeActualWorkingCanvas.
            this.objectsToDrawOnCanvas = new List<EveryObjectOnCanvas>();
            // Must exist before AddNewCanvas runs, because AddNewCanvas registers the first canvas
            // in it.
            this.openedCanvases = new List<OpenedCanvas>();
            textBoxRightMultiplicity.Visible = false;
            textBoxLeftMultiplicity.Visible = false;
            // Every window starts with one empty canvas tab.
            AddNewCanvas();
        }

        /// <summary>
        /// Returns the editor to idle: no selection, no drag, no half-made connection, every tool
        /// and style button unhighlighted, and the property text boxes emptied and hidden.
        /// </summary>
        private void ResetAllButtonsVariables()
        {
            // Cleared first on purpose. Zeroing the NumericUpDown values below raises their
            // ValueChanged handlers, which do nothing when clickedObject is null, so no resize
            // command gets recorded.
            clickedObject = null;
            mousePressedButton = MouseButtons.None;
            PointOfObjectForConnectionFirst = null;
            PointOfObjectForConnectionSecond = null;
            ClickedButtonForConnection = ClickedConnectionButton.nothing;
            classButton.BackColor = colorNormalButton;
            naryButton.BackColor = colorNormalButton;
            associationButton.BackColor = colorNormalButton;
            attributeButton.BackColor = colorNormalButton;
            inheritanceButton.BackColor = colorNormalButton;
            agregationButton.BackColor = colorNormalButton;
            compositionButton.BackColor = colorNormalButton;
            catObjectButton.BackColor = colorNormalButton;
            arrowButton.BackColor = colorNormalButton;
            buttonBackgroundColor.BackColor = colorNormalButton;
            buttonLineColor.BackColor = colorNormalButton;
            buttonFontItalic.BackColor = colorNormalButton;
            buttonFontBold.BackColor = colorNormalButton;
            // With the selection gone and the connection tool already cleared, these assignments
            // reach the ValueChanged handlers but change no object.
            numericUpDownHeight.Value = 0;
            numericUpDownWidth.Value = 0;
            textBoxName.Text = string.Empty;
            textBoxAttributes.Text = string.Empty;
            textBoxMethods.Text = string.Empty;
            textBoxName.Visible = false;
            textBoxAttributes.Visible = false;
            textBoxMethods.Visible = false;
            textBoxAssociationName.Text = String.Empty;
            textBoxAssociationName.Visible = false;
            labelMultiplicity.Visible = false;
            textBoxLeftMultiplicity.Text = String.Empty;
            textBoxLeftMultiplicity.Visible = false;
            textBoxRightMultiplicity.Text = String.Empty;
            textBoxRightMultiplicity.Visible = false;
            // Invalidate makes panelProperties_Paint run again, which hides the remaining property
            // controls for a null selection.
            panelProperties.Invalidate();
            panelUMLbuttons.Invalidate();
            panelCATbuttons.Invalidate();
        }
        /// <summary>
        /// Creates an empty canvas in a new tab titled withoutName_ plus one more than the tab
        /// count. With two tabs open the new one is withoutName_3, so titles can repeat once tabs
        /// have been closed.
        /// </summary>
        private void AddNewCanvas()
        {
            TabPage newPage = new TabPage("withoutName_" + (tabControlForCanvases.TabCount + 1));
            OpenedCanvas openedCanvas = new OpenedCanvas(newPage);
            tabControlForCanvases.Controls.Add(newPage);
            // Registered before its tab is selected, so the Selected handler can find this canvas
            // in openedCanvases if the event fires.
            openedCanvases.Add(openedCanvas);
            tabControlForCanvases.SelectedTab = newPage;
            // Called directly as well, so the new canvas becomes the working one whether or not
            // selecting the tab raised the Selected event.
            ChangeActualWorkingCanvas(openedCanvas);
        }

        /// <summary>
        /// Opens a canvas already holding objects, in the given mode; the CAT mode button uses it
        /// for the result of a translation.
        /// </summary>
        private void AddNewCanvas(List<EveryObjectOnCanvas> l, bool modelingUML)
        {
            TabPage newPage = new TabPage("withoutName_" + (tabControlForCanvases.TabCount + 1));
            OpenedCanvas openedCanvas = new OpenedCanvas(newPage, l, modelingUML);
            tabControlForCanvases.Controls.Add(newPage);
            openedCanvases.Add(openedCanvas);
            tabControlForCanvases.SelectedTab = newPage;
            ChangeActualWorkingCanvas(openedCanvas);
        }

        /// <summary>
        /// Opens a canvas loaded from filePath. The tab is titled with the file name and the path
        /// is kept, so later saves write back to the same file.
        /// </summary>
        private void AddNewCanvas(string filePath,List<EveryObjectOnCanvas> l, bool modelingUML)
        {
            TabPage newPage = new TabPage(Path.GetFileName(filePath));
            OpenedCanvas openedCanvas = new OpenedCanvas(newPage,l,filePath, modelingUML);
            tabControlForCanvases.Controls.Add(newPage);
            openedCanvases.Add(openedCanvas);
            tabControlForCanvases.SelectedTab = newPage;
            ChangeActualWorkingCanvas(openedCanvas);
        }

        /// <summary>
        /// Points every per-canvas field at the given canvas: objects, mode and both stacks. It
        /// then resets selection and tools, so nothing chosen in the previous tab is acted on here.
        /// </summary>
        private void ChangeActualWorkingCanvas(OpenedCanvas canvas)
        {
            actualWorkingCanvas = canvas;
            objectsToDrawOnCanvas = canvas.ObjectsOnCanvas;
            modelingWithUML = canvas.isModelingUML();
            undoCommandsStack = canvas.undoStack;
            redoCommandsStack = canvas.redoStack;
            // Must follow the field updates, because the reset and the repaints that follow read
            // the new canvas's state.
            ResetAllButtonsVariables();
            SetModelingMode();
            panelForDrawing.Invalidate();
        }

        /// <summary>
        /// Shows only the tool panel for the current mode and marks the matching mode button as
        /// pressed.
        /// </summary>
        private void SetModelingMode()
        {
            if (modelingWithUML)
            {
                panelCATbuttons.Visible = false;
                panelUMLbuttons.Visible = true;
                buttonForUMLmodeling.BackColor = colorForPressedButton;
                buttonForCATmodeling.BackColor = colorNormalForUmlCatButtons;
            }
            else
            {
                panelCATbuttons.Visible = true;
                panelUMLbuttons.Visible = false;
                buttonForUMLmodeling.BackColor = colorNormalForUmlCatButtons;
                buttonForCATmodeling.BackColor = colorForPressedButton;
            }
        }

        /// <summary>
        /// Appends, so a new object is painted on top of existing ones but is found last by
        /// hit-tests.
        /// </summary>
        private void AddToCanvas(EveryObjectOnCanvas e)
        {
            objectsToDrawOnCanvas.Add(e);
        }

        /// <summary>
        /// Removes just this one object; the UMLAssociation overload also removes the objects that
        /// belong to an association.
        /// </summary>
        private void RemoveFromCanvas(EveryObjectOnCanvas e)
        {
            objectsToDrawOnCanvas.Remove(e);
        }

        /// <summary>
        /// Removes an association together with the objects added alongside it: its attribute
        /// connection, which is also detached from the boxes it joins, its name and both
        /// multiplicity labels. Detaching the association itself from its boxes is left to the
        /// caller. Overloads are chosen by static type, so a UMLAssociation held in an
        /// EveryObjectOnCanvas variable goes to the plain overload instead.
        /// </summary>
        private void RemoveFromCanvas(UMLAssociation association)
        {
            // At most one attribute is attached, and there may be none.
            if (association.attributeObjectConnection != null)
            {
                RemoveFromCanvas(association.attributeObjectConnection);
                association.attributeObjectConnection.RemoveConnectionFromBoxes();
            }
            RemoveFromCanvas(association.name);
            RemoveFromCanvas(association.startMultiplicity);
            RemoveFromCanvas(association.endMultiplicity);
            objectsToDrawOnCanvas.Remove(association);
        }

        private void uMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("UML zakladny popis", "UML");
        }

        /// <summary>
        /// Adds a new UMLClass with its default geometry and records a create command for undo.
        /// </summary>
        private void classButton_Click(object sender, EventArgs e)
        {
            // Abandons any half-picked connection before the new box appears.
            StopProcessOfConnectingObjects();
            UMLClass c = new UMLClass();
            CreateBoxObjectOnCanvasCommand cmd = new CreateBoxObjectOnCanvasCommand(c, objectsToDrawOnCanvas);
            this.AddToCanvas(c);
            addToUndoStack(cmd);
            panelForDrawing.Invalidate();
        }

        /// <summary>
        /// Only Yes to the first prompt continues; No and Cancel both leave the window open. At the
        /// second prompt, Yes saves each open canvas in turn and asks for a path where a canvas has
        /// none, No closes without saving, and Cancel aborts.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you want exit?", "Exit", MessageBoxButtons.YesNoCancel);
            if (result == DialogResult.Cancel)
            {
                return;
            }
            else if(result == DialogResult.Yes)
            {
                DialogResult result2 = MessageBox.Show("Do you want to save canvases?", "Exit - saving canvases", MessageBoxButtons.YesNoCancel);
                if (result2 == DialogResult.Yes)
                {
                    foreach(OpenedCanvas openedCanvasToSave in openedCanvases)
                    {
                        saveCanvasIntoJSONFIle(openedCanvasToSave);
                    }   
                }
                else if (result2 == DialogResult.Cancel)
                {
                    return;
                }
                this.Close();
            }   
        }
        /// <summary>
        /// Changes the selection's line color through a color dialog and records an undo command
        /// holding the old and new colors.
        /// </summary>
        private void buttonLineColor_Click(object sender, EventArgs e)
        {
            StopProcessOfConnectingObjects();
            EveryObjectOnCanvas changeObject = clickedObject;
            // Class sections are excluded because they are outlined with their class's lineColor,
            // so a color set on a section would not show.
            if (changeObject != null && !(clickedObject is UMLClassComponents))
            {
                // Cancelling the dialog leaves the object unchanged and records nothing.
                if (colorDialog.ShowDialog() != DialogResult.OK) return;
                Color newColor = colorDialog.Color;
                // The command captures the current color before the assignment below overwrites
                // it.
                LineColorChangeCommand cmd = new LineColorChangeCommand(changeObject,changeObject.lineColor,newColor);
                addToUndoStack(cmd);
                changeObject.lineColor = newColor;
                panelForDrawing.Invalidate();
            }
        }

        /// <summary>
        /// Background color applies only to boxes. Class sections count as boxes, so each section
        /// of a class can get its own fill.
        /// </summary>
        private void buttonBackgroundColor_Click(object sender, EventArgs e)
        {
            StopProcessOfConnectingObjects();
            BoxObjectsOnCanvas changeObject = clickedObject as BoxObjectsOnCanvas;
            if (changeObject != null)
            {
                if (colorDialog.ShowDialog() != DialogResult.OK) return;
                Color newColor = colorDialog.Color;
                BackgroundColorChangeCommand cmd = new BackgroundColorChangeCommand(changeObject, changeObject.backgroundColor, newColor);
                addToUndoStack(cmd);
                changeObject.backgroundColor = newColor;
                panelForDrawing.Invalidate();
            }
        }
        /// <summary>
        /// Repaints the whole canvas in list order, so later objects cover earlier ones. While a
        /// connection tool is active, it then overlays the points where connections can attach.
        /// </summary>
        private void panelForDrawing_Paint(object sender, PaintEventArgs e)
        {
            #region drawings part
            // Pens shared across the loop; per-object pens are created wherever the color depends
            // on the object.
            Pen clickedPen = new Pen(colorForClickedObject, 3);
            Pen normalPen = new Pen(Color.Black, 2);
            Pen pen = normalPen;
            foreach (EveryObjectOnCanvas canvas in objectsToDrawOnCanvas)
            {
                pen = normalPen;
                // Sections are placed from the class origin, and each section's y is an offset
                // inside the class. A class at y 50 whose attributes section has y 30 and height
                // 40 draws that section from y 80 to 120.
                if (canvas is UMLClass umlclass)
                {
                    Rectangle nameClassR = new Rectangle(umlclass.x, umlclass.y, umlclass.width, umlclass.nameOfClass.height);
                    Rectangle attributesClassR = new Rectangle(umlclass.x, umlclass.y + umlclass.attributesOfClass.y, umlclass.width, umlclass.attributesOfClass.height);
                    Rectangle methodsClassR = new Rectangle(umlclass.x, umlclass.y + umlclass.methodsOfClass.y, umlclass.width, umlclass.methodsOfClass.height);
                    DrawClassComponents(umlclass,umlclass.nameOfClass, nameClassR, e);
                    DrawClassComponents(umlclass,umlclass.attributesOfClass, attributesClassR, e);
                    DrawClassComponents(umlclass, umlclass.methodsOfClass, methodsClassR, e);
                }
                else if (canvas is UMLNaryAssociation naryObj)
                {
                    // A selected n-ary association is drawn with the highlight pen instead of its
                    // own line color.
                    if(clickedObject != null && naryObj == clickedObject)
                    {
                        e.Graphics.DrawPolygon(clickedPen, naryObj.GetPointsForDrawingRhombus());
                    }
                    else
                    {
                        e.Graphics.DrawPolygon(new Pen(naryObj.lineColor,2), naryObj.GetPointsForDrawingRhombus());
                    }
                }
                else if(canvas is CATBoxObject catObj){
                    // CAT box: outline, fill and text first, then the identifier box with its text
                    // centered in both directions.
                    Rectangle catObjRectangle = new Rectangle(catObj.x, catObj.y, catObj.width, catObj.height);
                    pen = GetPen(catObj);
                    e.Graphics.DrawRectangle(pen, catObjRectangle);
                    e.Graphics.FillRectangle(new SolidBrush(catObj.backgroundColor), catObjRectangle);
                    // Text is drawn only for a positive size, since a resize can shrink the box to
                    // nothing.
                    if(catObj.height > 0 && catObj.width > 0)
                        e.Graphics.DrawString(catObj.textInside, GetFont(catObj), Brushes.Black, catObjRectangle);

                    Rectangle catObjRectangleId = new Rectangle(catObj.identifier.x, catObj.identifier.y, catObj.identifier.width, catObj.identifier.height);
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    pen = GetPen(catObj.identifier);
                    e.Graphics.DrawRectangle(pen, catObjRectangleId);
                    e.Graphics.FillRectangle(new SolidBrush(catObj.identifier.backgroundColor), catObjRectangleId);
                    e.Graphics.DrawString(catObj.identifier.textInside, GetFont(catObj.identifier), Brushes.Black, catObjRectangleId, stringFormat);
                }
                else if(canvas is ConnectionsOnCanvas connection)
                {
                    // A connection's width is its pen width; selecting it keeps the width and
                    // swaps only the color.
                    pen = new Pen(connection.lineColor, connection.width);
                    SolidBrush brush = new SolidBrush(connection.lineColor);
                    if(clickedObject != null && connection == clickedObject)
                    {
                        pen = new Pen(colorForClickedObject, connection.width);
                        brush = new SolidBrush(colorForClickedObject);
                    }
                    if (connection is UMLAssociation association)
                    {
                        // Each end is drawn at the connection point's position plus its correction
                        // offsets.
                        e.Graphics.DrawLine(pen, association.startPoint.x + association.startPoint.correctionX, association.startPoint.y + association.startPoint.correctionY, association.endPoint.x + association.endPoint.correctionX, association.endPoint.y + association.endPoint.correctionY);
                        if (association is UMLAggregation aggregation)
                        {
                            // The aggregation end is filled white, so it appears hollow; the
                            // composition end below is filled with the line or highlight brush.
                            e.Graphics.DrawPolygon(pen, aggregation.getPointsForObjectOnSpecificConnection());
                            e.Graphics.FillPolygon(new SolidBrush(Color.White), aggregation.getPointsForObjectOnSpecificConnection());
                        }
                        else if (association is UMLComposition composition)
                        {
                            e.Graphics.DrawPolygon(pen, composition.getPointsForObjectOnSpecificConnection());
                            e.Graphics.FillPolygon(brush, composition.getPointsForObjectOnSpecificConnection());
                        }
                    }
                    else if (connection is UMLAttribute)
                    {
                        // Attributes are drawn dashed, two units on and two off.
                        pen.DashPattern = new float[] { 2, 2 };
                        e.Graphics.DrawLine(pen, connection.startPoint.x + connection.startPoint.correctionX, connection.startPoint.y + connection.startPoint.correctionY, connection.endPoint.x + connection.endPoint.correctionX, connection.endPoint.y + connection.endPoint.correctionY);
                    }
                    else if (connection is UMLInheritance inheritance)
                    {
                        e.Graphics.DrawLine(pen, inheritance.startPoint.x + inheritance.startPoint.correctionX, inheritance.startPoint.y + inheritance.startPoint.correctionY, inheritance.endPoint.x + inheritance.endPoint.correctionX, inheritance.endPoint.y + inheritance.endPoint.correctionY);
                        // The inheritance head is filled white, so it appears hollow.
                        e.Graphics.DrawPolygon(pen, inheritance.getPointsForObjectOnSpecificConnection());
                        e.Graphics.FillPolygon(new SolidBrush(Color.White), inheritance.getPointsForObjectOnSpecificConnection());
                    }
                    else if (connection is CATConnectionArrow arrow)
                    {
                        e.Graphics.DrawLine(pen, arrow.startPoint.x + arrow.startPoint.correctionX, arrow.startPoint.y + arrow.startPoint.correctionY, arrow.endPoint.x + arrow.endPoint.correctionX, arrow.endPoint.y + arrow.endPoint.correctionY);
                        e.Graphics.DrawPolygon(pen, arrow.getPointsForObjectOnSpecificConnection());
                        e.Graphics.FillPolygon(brush, arrow.getPointsForObjectOnSpecificConnection());
                        // The arrow's specification label goes through DrawTextArea, which skips
                        // it when it has no text.
                        DrawTextArea(arrow.getTextAreaForArrowSpecification(),e);
                    }
                    brush.Dispose();
                }
                else if(canvas is TextArea textArea)
                {
                    // Free text areas in the list are drawn by DrawTextArea, which skips empty
                    // ones.
                    DrawTextArea(textArea, e);
                }
                #endregion drawings part
                // Overlay while a connection tool is active: the connection points of every box
                // that can take connections.
                if (ClickedButtonForConnection != ClickedConnectionButton.nothing && canvas is BoxObjectsWithConnections withPoints)
                {
                    // The condition reduces to this: n-ary associations show their points only for
                    // the association tool, and every other box shows them for every tool.
                    if ((ClickedButtonForConnection != ClickedConnectionButton.buttonAssociaton && withPoints is not UMLNaryAssociation) || ClickedButtonForConnection == ClickedConnectionButton.buttonAssociaton)
                    {
                        withPoints.ModifiedOrMovedBox();
                        for (int i = 0; i < withPoints.pointsForConnection.Count; i++)
                        {
                            SolidBrush brush = new SolidBrush(withPoints.pointsForConnection[i].fillColor);
                            Pen penForPoints = new Pen(withPoints.pointsForConnection[i].fillColor, 1);
                            // Each point is a square of side width with its corner at (x, y);
                            // ClickedInPointForConnection hit-tests the same square.
                            Rectangle r = new Rectangle(withPoints.pointsForConnection[i].x, withPoints.pointsForConnection[i].y,
                                            withPoints.pointsForConnection[i].width, withPoints.pointsForConnection[i].width);
                            e.Graphics.DrawRectangle(penForPoints, r);
                            e.Graphics.FillRectangle(brush, r);
                            brush.Dispose();
                            penForPoints.Dispose();
                        }
                    } 
                }
                else if (ClickedButtonForConnection == ClickedConnectionButton.buttonAttribute && canvas is UMLAssociation asoc && canvas is not UMLAggregation && canvas is not UMLComposition)
                {

                    SolidBrush brush = new SolidBrush(asoc.pointForAttributes.fillColor);
                    Pen penForPoints = new Pen(asoc.pointForAttributes.fillColor, 1);
                    Rectangle r = new Rectangle(asoc.pointForAttributes.x, asoc.pointForAttributes.y,
                                    asoc.pointForAttributes.width, asoc.pointForAttributes.width);
                    e.Graphics.DrawRectangle(penForPoints, r);
                    e.Graphics.FillRectangle(brush, r);
                    brush.Dispose();
                    penForPoints.Dispose();
                }
            }
            normalPen.Dispose();
            clickedPen.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// The selected object gets the thick highlight pen; any other object gets its own line
        /// color at width 2.
        /// </summary>
        private Pen GetPen(EveryObjectOnCanvas everything)
        {
            if (clickedObject != null && everything == clickedObject)
            {
                return new Pen(colorForClickedObject, 3);
            }
            else
            {
                return new Pen(everything.lineColor, 2);
            }
        }

        /// <summary>
        /// Text areas are outlined at width 0, a hairline, unless they are selected.
        /// </summary>
        private Pen GetPen(TextArea t)
        {
            if (clickedObject != null && t == clickedObject)
            {
                return new Pen(colorForClickedObject, 3);
            }
            else
            {
                return new Pen(t.lineColor, 0);
            }
        }

        /// <summary>
        /// Highlights a section of a class only when that section is the selection; otherwise the
        /// section uses its class's line color.
        /// </summary>
        private Pen GetPen(UMLClass uclass, UMLClassComponents c)
        {
            if (clickedObject != null && clickedObject is UMLClassComponents && clickedObject == c)
            {
                return new Pen(colorForClickedObject, 3);
            }
            else
            {
                return new Pen(uclass.lineColor, 2);
            }
        }

        /// <summary>
        /// Draws a text area only when it has text and a positive size. An erased label, whose text
        /// is null, therefore vanishes while staying in the list.
        /// </summary>
        private void DrawTextArea(TextArea t, PaintEventArgs e)
        {
            if (!String.IsNullOrEmpty(t.textInside) && t.width > 0 && t.height > 0)
            {
                Pen pen = GetPen(t);
                Rectangle tR = new Rectangle(t.x, t.y, t.width, t.height);
                e.Graphics.DrawRectangle(pen, tR);
                e.Graphics.FillRectangle(new SolidBrush(t.backgroundColor), tR);
                e.Graphics.DrawString(t.textInside, GetFont(t), Brushes.Black, tR);
            }
        }

        /// <summary>
        /// The whole-class check comes first. When the class itself is selected, all three sections
        /// are highlighted; otherwise GetPen highlights a section only if that section is selected.
        /// </summary>
        private void DrawClassComponents(UMLClass uclass, UMLClassComponents comp, Rectangle r, PaintEventArgs e)
        {
            Pen pen;
            if (clickedObject != null && clickedObject == uclass)
            {
                pen = new Pen(colorForClickedObject, 3);
            }
            else
            {
                pen = GetPen(uclass, comp);
            }
            e.Graphics.DrawRectangle(pen, r);
            e.Graphics.FillRectangle(new SolidBrush(comp.backgroundColor), r);
            // Text is skipped when the class or the section has no size, for example right after a
            // resize to zero.
            if (uclass.width > 0 && uclass.height > 0 && comp.height > 0)
                e.Graphics.DrawString(comp.textInside, GetFont(comp), Brushes.Black, r);
        }

        /// <summary>
        /// Picks the font from the object's bold and italic flags: both give Arial 9 bold italic,
        /// one gives that style alone, and neither returns the shared default font.
        /// </summary>
        private Font GetFont(EveryObjectOnCanvas e)
        {
            if (e.boldText)
            {
                if (e.italicText)
                {
                    return new Font("Arial", 9, FontStyle.Bold | FontStyle.Italic);
                }
                return new Font("Arial", 9, FontStyle.Bold);
            }
            else if (e.italicText)
            {
                return new Font("Arial", 9, FontStyle.Italic);
            }
            return font;
        }

        /// <summary>
        /// Ends a drag: clears the drag mode and stops the repaint timer. For boxes with
        /// connections, it records the finished move or resize as a single undo command.
        /// </summary>
        private void panelForDrawing_MouseUp(object sender, MouseEventArgs e)
        {
            mousePressedButton = MouseButtons.None;
            timerForMovingObjects.Enabled = false;
            // The cursor set in MouseDown tells which drag ended: Hand for a move, SizeAll for a
            // resize. Arrow means no drag took place.
            if (clickedObject is BoxObjectsWithConnections changedPositionOrSize && (Cursor.Current != Cursors.Arrow))
            {
                if (Cursor.Current == Cursors.Hand) //Cursor moves clicked object
                {
                    changedPositionOrSize.ModifiedOrMovedBox();//after changed position add connections to boxes, that are in range of connection for both connection boxse are getting info
                    // Recorded as a delta from the saved start: a box moved from (100, 50) to
                    // (130, 40) gives (30, -10).
                    PositionChangeCommand cmd = new PositionChangeCommand(changedPositionOrSize,changedPositionOrSize.x - xBeforeMovingBox, changedPositionOrSize.y - yBeforeMovingBox);
                    addToUndoStack(cmd);
                    

                }
                else if (Cursor.Current == Cursors.SizeAll)
                {
                    changedPositionOrSize.ModifiedOrMovedBox();//after changed size add connections to boxes, that are in range of connection for both connection boxse are getting info
                    WidthHeightChangeCommand cmd = new WidthHeightChangeCommand(changedPositionOrSize, widthBeforeResizingBox, changedPositionOrSize.width, heightBeforeResizingBox, changedPositionOrSize.height);
                    addToUndoStack(cmd);
                }
                // Back to Arrow, so the next MouseUp without a drag records nothing.
                Cursor.Current = Cursors.Arrow;
            }
            panelForDrawing.Invalidate();
        }

        /// <summary>
        /// Decides what a press on the panel means, in priority order: start a drag on the selected
        /// object, pick a connection point, change the selection inside a selected class, select a
        /// box or a non-empty text area, select a connection, or clear the selection.
        /// </summary>
        private void panelForDrawing_MouseDown(object sender, MouseEventArgs e)
        {
            // All three hit-tests run first; each returns the first match in list order.
            BoxObjectsOnCanvas clickedOnLineOfBox = ClickedOnLineOfObject(e);
            BoxObjectsOnCanvas clickedObj = ClickedInObject(e);
            ConnectionsOnCanvas clickedConnection = ClickedOnConnection(e);
            PointOfObjectForConnection clickedPointForConnection = null;
            // Drags start only with the right button and only on the object that is already
            // selected. A right press on another box while something is selected leaves the
            // selection unchanged.
            if (clickedObj != null && clickedObject != null && e.Button == MouseButtons.Right)
            {
                // A press exactly on the selected box's border starts a resize; the old size is
                // saved for the undo command.
                if (clickedOnLineOfBox != null && clickedObject == clickedOnLineOfBox)
                {
                    Cursor.Current = Cursors.SizeAll;
                    mousePressedButton = MouseButtons.Right;
                    widthBeforeResizingBox = clickedOnLineOfBox.width;
                    heightBeforeResizingBox = clickedOnLineOfBox.height;
                    
                    //before I changed positon or size, I had to save old values -> because of command pattern
                    timerForMovingObjects.Enabled = true;
                }
                else if (clickedObj is UMLClassComponents umlclass)
                {
                    clickedObj = umlclass.childOfClass;
                }
                else if (clickedObject == clickedObj)
                {
                    // A press inside the selected object starts a move. mousePressedButton becomes
                    // Left, so MouseMove moves the box instead of resizing it.
                    Cursor.Current = Cursors.Hand;
                    mousePressedButton = MouseButtons.Left;

                    xBeforeMovingBox = clickedObj.x;
                    yBeforeMovingBox = clickedObj.y;
                    
                    // The timer repaints during the drag, because MouseMove changes the geometry
                    // without invalidating the panel.
                    timerForMovingObjects.Enabled = true;
                }
            }
            else if (ClickedButtonForConnection != ClickedConnectionButton.nothing)
            {
                // While a connection tool is active, a press only picks points and never changes
                // the selection.
                clickedPointForConnection = ClickedInPointForConnection(e);
                if (clickedPointForConnection != null)
                {
                    // The highlight marks the picked point until its connection is completed or
                    // abandoned.
                    clickedPointForConnection.fillColor = colorForClickedObject;
                    AddClickedPointForConnection(clickedPointForConnection);
                }
            }
            else if (clickedObj != null && (clickedObject is UMLClass))
            {//after click on something new of UMLclass(on name, arributes, methods) the object will change
                // With a class selected, ClickedInObject can return one of its sections. A second
                // left click on a selected class therefore selects its name, attributes or methods
                // section.
                clickedObject = clickedObj;
                if (clickedObj is UMLClassComponents comp)
                {
                    // The style buttons show the state of the section just picked.
                    if (comp.boldText)
                        buttonFontBold.BackColor = colorForPressedButton;
                    else
                        buttonFontBold.BackColor = colorNormalButton;
                    if (comp.italicText)
                        buttonFontItalic.BackColor = colorForPressedButton;
                    else
                        buttonFontItalic.BackColor = colorNormalButton;
                }
            }
            else if (clickedObj != null && (clickedObj is not TextArea t || !String.IsNullOrEmpty(t.textInside)))
            {
                // Empty text areas, such as erased labels, cannot be selected and fall through to
                // the connection hit-test.
                clickedObject = clickedObj;
            }
            else if (clickedConnection != null)
            {//after click on dot of object, change clickedObject value(I want to be able to select tool icons for connections)
                clickedObject = clickedConnection;
            }
            else
            {
                clickedObject = null;
            }
            // Repaints the properties panel, so its Paint handler syncs the controls with the new
            // selection.
            panelProperties.Invalidate();
        }

        /// <summary>
        /// Inclusive bounds test: a box at x 10 with width 100 accepts x from 10 through 110.
        /// </summary>
        private bool ClickedInsideRectange(MouseEventArgs e, BoxObjectsOnCanvas o)
        {
            if (e.X <= (o.x + o.width) && e.X >= o.x)
            {
                if (e.Y <= o.y + o.height && e.Y >= o.y)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same test for a class section, whose x and y are offsets from the class origin.
        /// </summary>
        private bool ClickedInsideRectange(MouseEventArgs e, UMLClass uclass,BoxObjectsOnCanvas box)
        {
            if (e.X <= (box.x + uclass.x + box.width) && e.X >= (box.x + uclass.x))
            {
                if (e.Y <= (box.y + uclass.y + box.height) && e.Y >= (box.y + uclass.y))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first box under the cursor in list order. For the selected class and a
        /// non-right press, it goes one level deeper and returns the section hit. A right press
        /// always returns the class, so a drag moves the whole class.
        /// </summary>
        private BoxObjectsOnCanvas ClickedInObject(MouseEventArgs e)
        {
            foreach (EveryObjectOnCanvas obj in objectsToDrawOnCanvas)
            {
                if (obj is UMLClass uclass)
                {
                    if (ClickedInsideRectange(e, uclass))
                    {//if last clicked object was in this UML class, then I can return also components of this class
                        if (uclass == clickedObject && e.Button != MouseButtons.Right) 
                        {
                            if (ClickedInsideRectange(e, uclass, uclass.nameOfClass))
                                return uclass.nameOfClass;
                            if (ClickedInsideRectange(e, uclass, uclass.attributesOfClass))
                                return uclass.attributesOfClass;
                            if (ClickedInsideRectange(e, uclass, uclass.methodsOfClass))
                                return uclass.methodsOfClass;
                        }
                        return uclass;
                    }
                }
                else if (obj is BoxObjectsOnCanvas box)
                {
                    if (ClickedInsideRectange(e, box))
                    {
                        return box;
                    }
                }
            
            }
            return null;
        }

        /// <summary>
        /// Border hit-test by exact pixel equality. Because &amp;&amp; binds tighter than ||, the
        /// test reads as: within the x range and on the top or bottom edge, or within the y range
        /// and on the left or right edge. For a box at (10, 20) sized 100 by 50, (60, 20) and (10,
        /// 45) hit, while (11, 45) does not.
        /// </summary>
        private BoxObjectsOnCanvas ClickedOnLineOfObject(MouseEventArgs e)
        {
            foreach (EveryObjectOnCanvas obj in objectsToDrawOnCanvas)
            {
                if (obj is UMLClass uclass)
                {
                    if (e.X <= uclass.x + uclass.width && e.X >= uclass.x 
                        && (e.Y == uclass.y || e.Y == uclass.y + uclass.height)
                        || e.Y <= uclass.y + uclass.height && e.Y >= uclass.y
                        && (e.X == uclass.x || e.X == uclass.x + uclass.width) )
                    {
                        return uclass;
                    }
                }
                else if (obj is BoxObjectsOnCanvas box)
                {
                    if (e.X <= box.x + box.width && e.X >= box.x
                        && (e.Y == box.y || e.Y == box.y + box.height)
                        || e.Y <= box.y + box.height && e.Y >= box.y
                        && (e.X == box.x || e.X == box.x + box.width))
                    {
                        return box;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first connection point whose square contains the cursor, searching boxes in
        /// list order. A point at (200, 100) with width 8 accepts x from 200 to 208 and y from 100
        /// to 108.
        /// </summary>
        private PointOfObjectForConnection ClickedInPointForConnection(MouseEventArgs e)
        {
            foreach (EveryObjectOnCanvas obj in objectsToDrawOnCanvas)
            {
                if (obj is BoxObjectsWithConnections withPoints)
                {
                    for (int i = 0; i < withPoints.pointsForConnection.Count; i++)
                    {
                        if (e.X >= withPoints.pointsForConnection[i].x && e.X <= withPoints.pointsForConnection[i].x + withPoints.pointsForConnection[i].width
                            && e.Y >= withPoints.pointsForConnection[i].y && e.Y <= withPoints.pointsForConnection[i].y + withPoints.pointsForConnection[i].width)
                        {
                            return withPoints.pointsForConnection[i];
                        }
                    }
                }
                // An association's midpoint is drawn, and taken, only for the attribute tool and
                // only on a plain association.
                else if(ClickedButtonForConnection == ClickedConnectionButton.buttonAttribute && obj is UMLAssociation association && obj is not UMLAggregation && obj is not UMLComposition)
                {
                    if (e.X >= association.pointForAttributes.x && e.X <= association.pointForAttributes.x + association.pointForAttributes.width
                            && e.Y >= association.pointForAttributes.y && e.Y <= association.pointForAttributes.y + association.pointForAttributes.width)
                    {
                        return association.pointForAttributes;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first connection in list order whose own ClickedOnConnection accepts the
        /// cursor position.
        /// </summary>
        private ConnectionsOnCanvas ClickedOnConnection(MouseEventArgs e)
        {
            foreach (EveryObjectOnCanvas obj in objectsToDrawOnCanvas)
            {
                if (obj is ConnectionsOnCanvas connection)
                {
                    if (connection.ClickedOnConnection(e.Location))
                    {
                        return connection;
                    }
                }
            }
            return null;
        }
        
        /// <summary>
        /// Collects two connection points. The first is only stored. The second builds the
        /// connection for the active tool, records a create command, adds the connection to the
        /// canvas, registers it with the boxes at both ends, and then leaves connecting mode.
        /// </summary>
        private void AddClickedPointForConnection(PointOfObjectForConnection point)
        {
            if (PointOfObjectForConnectionFirst == null)
            {
                PointOfObjectForConnectionFirst = point;
            }
            else
            {
                PointOfObjectForConnectionSecond = point;
                // Both points return to their normal fill once the pair is complete.
                PointOfObjectForConnectionFirst.fillColor = colorForPointForConnection;
                PointOfObjectForConnectionSecond.fillColor = colorForPointForConnection;
                if (ClickedButtonForConnection == ClickedConnectionButton.buttonAssociaton)
                {
                    // The command is pushed before the objects are added. For association kinds,
                    // the name and both multiplicity labels enter the list as separate entries, so
                    // the main loops paint and hit-test them on their own.
                    UMLAssociation asoc = new UMLAssociation(PointOfObjectForConnectionFirst, PointOfObjectForConnectionSecond);
                    CreateConnectionOnCanvasCommand cmd = new CreateConnectionOnCanvasCommand(asoc, objectsToDrawOnCanvas);
                    addToUndoStack(cmd);
                    this.AddToCanvas(asoc);
                    this.AddToCanvas(asoc.name);
                    this.AddToCanvas(asoc.startMultiplicity);
                    this.AddToCanvas(asoc.endMultiplicity);                 
                    // Both end boxes register the connection through onObject.AddConnection;
                    // eraseButton_Click later walks a box's connectionsOfBox to remove what is
                    // attached to it.
                    PointOfObjectForConnectionFirst.onObject.AddConnection(asoc);
                    PointOfObjectForConnectionSecond.onObject.AddConnection(asoc);
                }
                else if (ClickedButtonForConnection == ClickedConnectionButton.buttonAttribute)
                {
                    try
                    {
                        // A UMLAttribute must join exactly one association and one class, in
                        // either order, and the association must hold no attribute yet. Anything
                        // else throws into the catch below, which shows a warning and creates nothing.
                        if (!(PointOfObjectForConnectionFirst.onObject is UMLAssociation && PointOfObjectForConnectionSecond.onObject is UMLClass)
                            && !(PointOfObjectForConnectionFirst.onObject is UMLClass && PointOfObjectForConnectionSecond.onObject is UMLAssociation))
                            throw new Exception();
                        // Whichever end is the association, it must not already hold an attribute;
                        // a second attribute on it goes to the warning.
                        if ((PointOfObjectForConnectionFirst.onObject as UMLAssociation ?? (UMLAssociation)PointOfObjectForConnectionSecond.onObject).attributeObjectConnection != null)
                            throw new Exception();
                        // Nothing is created or pushed until both checks pass, so a rejected pair
                        // leaves no command behind.
                        UMLAttribute attribute = new UMLAttribute(PointOfObjectForConnectionFirst, PointOfObjectForConnectionSecond);
                        CreateConnectionOnCanvasCommand cmd = new CreateConnectionOnCanvasCommand(attribute, objectsToDrawOnCanvas);
                        addToUndoStack(cmd);
                        PointOfObjectForConnectionFirst.onObject.AddConnection(attribute);
                        PointOfObjectForConnectionSecond.onObject.AddConnection(attribute);
                        this.AddToCanvas(attribute);
                    }catch(Exception)
                    {
                        // Any exception raised inside the try ends here with this message, not
                        // only the two checks.
                        MessageBox.Show("UML attribute can have only one object.", "Warning");
                    }
                }
                else if (ClickedButtonForConnection == ClickedConnectionButton.buttonAgregation)
                {
                    // Aggregation follows the association steps, labels included.
                    UMLAggregation asoc = new UMLAggregation(PointOfObjectForConnectionFirst, PointOfObjectForConnectionSecond);
                    CreateConnectionOnCanvasCommand cmd = new CreateConnectionOnCanvasCommand(asoc, objectsToDrawOnCanvas);
                    addToUndoStack(cmd);
                    this.AddToCanvas(asoc);
                    this.AddToCanvas(asoc.name);
                    this.AddToCanvas(asoc.startMultiplicity);
                    this.AddToCanvas(asoc.endMultiplicity);
                    PointOfObjectForConnectionFirst.onObject.AddConnection(asoc);
                    PointOfObjectForConnectionSecond.onObject.AddConnection(asoc);
                }
                else if (ClickedButtonForConnection == ClickedConnectionButton.buttonComposition)
                {
                    UMLComposition asoc = new UMLComposition(PointOfObjectForConnectionFirst, PointOfObjectForConnectionSecond);
                    CreateConnectionOnCanvasCommand cmd = new CreateConnectionOnCanvasCommand(asoc, objectsToDrawOnCanvas);
                    addToUndoStack(cmd);
                    this.AddToCanvas(asoc);
                    this.AddToCanvas(asoc.name);
                    this.AddToCanvas(asoc.startMultiplicity);
                    this.AddToCanvas(asoc.endMultiplicity);
                    PointOfObjectForConnectionFirst.onObject.AddConnection(asoc);
                    PointOfObjectForConnectionSecond.onObject.AddConnection(asoc);
                }
                else if (ClickedButtonForConnection == ClickedConnectionButton.buttonInheritance)
                {
                    // Inheritance has no name or multiplicity labels, so only the connection
                    // itself is added.
                    UMLInheritance inheritance = new UMLInheritance(PointOfObjectForConnectionFirst, PointOfObjectForConnectionSecond);
                    CreateConnectionOnCanvasCommand cmd = new CreateConnectionOnCanvasCommand(inheritance,objectsToDrawOnCanvas);
                    addToUndoStack(cmd);
                    this.AddToCanvas(inheritance);
                    PointOfObjectForConnectionFirst.onObject.AddConnection(inheritance);
                    PointOfObjectForConnectionSecond.onObject.AddConnection(inheritance);
                }else if(ClickedButtonForConnection == ClickedConnectionButton.buttonCATArrow){
                    CATConnectionArrow arrow = new CATConnectionArrow(PointOfObjectForConnectionFirst, PointOfObjectForConnectionSecond);
                    CreateConnectionOnCanvasCommand cmd = new CreateConnectionOnCanvasCommand(arrow, objectsToDrawOnCanvas);
                    addToUndoStack(cmd);
                    this.AddToCanvas(arrow);
                    PointOfObjectForConnectionFirst.onObject.AddConnection(arrow);
                    PointOfObjectForConnectionSecond.onObject.AddConnection(arrow);
                    // After a new arrow, the CAT identifiers are recomputed over the whole object
                    // list.
                    CatModelIdetifiers automaticallyId = new CatModelIdetifiers();
                    automaticallyId.setPossibleIdentifiers(objectsToDrawOnCanvas);
                }
                // Clears the tool, the points and the highlights, so each use of a tool makes one
                // connection and the tool must be chosen again.
                StopProcessOfConnectingObjects();
            }
        }

        /// <summary>
        /// Enabled only during a drag (InitializeComponent sets a 150 ms interval), and does
        /// nothing but force a repaint.
        /// </summary>
        private void timerForMovingObjects_Tick(object sender, EventArgs e)
        {
            panelForDrawing.Invalidate();
        }
   
        /// <summary>
        /// Applies the drag chosen in MouseDown, either a move or a resize of the selected box. The
        /// mouse event is passed to the box, which computes its new geometry. Nothing is repainted
        /// here; the timer does that.
        /// </summary>
        private void panelForDrawing_MouseMove(object sender, MouseEventArgs e)
        {
            if (mousePressedButton == MouseButtons.Left && clickedObject is BoxObjectsOnCanvas box)
            {
                box.ChangePosition(e);
            }
            else if (mousePressedButton == MouseButtons.Right && clickedObject is BoxObjectsOnCanvas boxObj)
            {
                boxObj.ChangeHeight(e);
                boxObj.ChangeWidth(e);
            }
        }

        /// <summary>
        /// Toggles bold on the selection. Classes and n-ary associations are excluded, while class
        /// sections and other boxes qualify.
        /// </summary>
        private void buttonFontBold_Click(object sender, EventArgs e)
        {
            StopProcessOfConnectingObjects();

            if (clickedObject != null && clickedObject is BoxObjectsOnCanvas && clickedObject is not UMLClass && clickedObject is not UMLNaryAssociation)
            {
                clickedObject.NegateBoldText();
                // The command's flags name the style that was toggled, here bold only.
                ItalicBoldTextCommand cmd = new ItalicBoldTextCommand(clickedObject, false, true);
                addToUndoStack(cmd);
                panelProperties.Invalidate();
                panelForDrawing.Invalidate();
            }
        }
        private void buttonFontItalic_Click(object sender, EventArgs e)
        {
            StopProcessOfConnectingObjects();
            if (clickedObject != null && clickedObject is BoxObjectsOnCanvas && clickedObject is not UMLClass && clickedObject is not UMLNaryAssociation)
            {
                clickedObject.NegateItalicText();
                // Here the flags mark italic as the toggled style.
                ItalicBoldTextCommand cmd = new ItalicBoldTextCommand(clickedObject, true, false);
                addToUndoStack(cmd);
                panelProperties.Invalidate();
                panelForDrawing.Invalidate();
            }
           
        }


        /// <summary>
        /// Adds a new n-ary association with its defaults and records a create command.
        /// </summary>
        private void naryButton_Click(object sender, EventArgs e)
        {   
            StopProcessOfConnectingObjects();
            UMLNaryAssociation n = new UMLNaryAssociation();
            CreateBoxObjectOnCanvasCommand cmd = new CreateBoxObjectOnCanvasCommand(n, objectsToDrawOnCanvas);
            addToUndoStack(cmd);
            this.AddToCanvas(n);
            panelForDrawing.Invalidate();
        }

        /// <summary>
        /// Deletes the selection, and what deletion means depends on its type. Each branch pushes
        /// its command before changing anything, so the command captures the state before deletion.
        /// </summary>
        private void eraseButton_Click(object sender, EventArgs e)
        {
            StopProcessOfConnectingObjects();
            if (clickedObject != null)
            {              
                if(clickedObject is BoxObjectsWithConnections box)
                {
                    DeleteBoxObjectOnCanvasCommand cmd = new DeleteBoxObjectOnCanvasCommand(box, objectsToDrawOnCanvas);
                    addToUndoStack(cmd);
                    // Iterates a copy, so removals that touch connectionsOfBox during the loop
                    // cannot break the enumeration.
                    foreach (ConnectionsOnCanvas connection in box.connectionsOfBox.ToList())//remove all connections, that was connected to deleted object
                    {
                        // Associations go through the overload that also removes their labels and
                        // attribute.
                        if(connection is UMLAssociation association)
                        {
                            RemoveFromCanvas(association);
                        }
                        else
                        {
                            RemoveFromCanvas(connection);
                        }
                    }
                    // Detaches the removed connections from the boxes at their other ends.
                    box.RemoveAllConnectionsFromConnectedBoxes();
                    this.RemoveFromCanvas(box);
                }
                else if (clickedObject is TextArea t){
                    // A text area stays in the list. Its text becomes null, which DrawTextArea and
                    // MouseDown treat as gone, and the command keeps the old text for undo.
                    TextChangeCommand cmd = new TextChangeCommand(t, t.textInside, null);
                    addToUndoStack(cmd);
                    t.textInside = null;
                }
                else if(clickedObject is UMLAssociation association)
                {
                    DeleteConnectionOnCanvasCommand cmd = new DeleteConnectionOnCanvasCommand(association, objectsToDrawOnCanvas);
                    addToUndoStack(cmd);
                    RemoveFromCanvas(association);
                    association.RemoveConnectionFromBoxes();
                }
                else if(clickedObject is ConnectionsOnCanvas connection)
                {
                    DeleteConnectionOnCanvasCommand cmd = new DeleteConnectionOnCanvasCommand(connection, objectsToDrawOnCanvas);
                    addToUndoStack(cmd);
                    RemoveFromCanvas(connection);
                    connection.RemoveConnectionFromBoxes();
                }
                panelForDrawing.Invalidate();
                panelProperties.Invalidate();
            }
      
        }

        /// <summary>
        /// Syncs the property controls with the selection on every repaint: sizes into the numeric
        /// boxes, style button colors, and which text boxes and groups are visible. Setting a
        /// NumericUpDown Value here raises its ValueChanged handler, which records nothing because
        /// the object already has that size. InitializeComponent limits both numeric boxes to at
        /// most 1000.
        /// </summary>
        private void panelProperties_Paint(object sender, PaintEventArgs e)
        {
            if (clickedObject is BoxObjectsOnCanvas boxObj)
            {
                numericUpDownHeight.Value = boxObj.height;
                numericUpDownWidth.Value = boxObj.width;
                labelAssociationName.Visible = false;
                textBoxAssociationName.Visible = false;
                labelMultiplicity.Visible = false;
                textBoxLeftMultiplicity.Visible = false;
                textBoxRightMultiplicity.Visible = false;
                groupBoxCATArrowSpecification.Visible = false;
                // Style buttons reflect the flags only where bold and italic can be toggled;
                // classes and n-ary associations show them unpressed.
                if (clickedObject is not UMLClass && clickedObject is not UMLNaryAssociation)
                {
                    if (boxObj.boldText)
                    {
                        buttonFontBold.BackColor = colorForPressedButton;
                    }
                    else
                    {
                        buttonFontBold.BackColor = colorNormalButton;
                    }
                    if (boxObj.italicText)
                    {
                        buttonFontItalic.BackColor = colorForPressedButton;
                    }
                    else
                    {
                        buttonFontItalic.BackColor = colorNormalButton;
                    }
              
                }
                else
                {
                    buttonFontBold.BackColor = colorNormalButton;
                    buttonFontItalic.BackColor = colorNormalButton;
                }
                // Whole class: the texts of all three sections are shown for editing.
                if (boxObj is UMLClass umlclass)
                {
                    labelClassInside.Visible = true;
                    labelObjectInside.Visible = false;
                    labelCATIdentifier.Visible = false;
                    textBoxName.Visible = true;
                    textBoxAttributes.Visible = true;
                    textBoxMethods.Visible = true;
                    textBoxName.Text = umlclass.nameOfClass.textInside;
                    textBoxAttributes.Text = umlclass.attributesOfClass.textInside;
                    textBoxMethods.Text = umlclass.methodsOfClass.textInside;
                }
                else if (boxObj is UMLClassComponents boxObjComp)
                {
                    if (clickedObject == boxObjComp.childOfClass.attributesOfClass)
                    {
                        textBoxAttributes.Text = boxObjComp.textInside;
                        labelClassInside.Visible = true;
                        labelObjectInside.Visible = false;
                        textBoxName.Visible = false;
                        textBoxAttributes.Visible = true;
                        textBoxMethods.Visible = false;
                    }
                    else if (clickedObject == boxObjComp.childOfClass.methodsOfClass)
                    {
                        textBoxMethods.Text = boxObjComp.textInside;
                        labelClassInside.Visible = true;
                        labelObjectInside.Visible = false;
                        textBoxName.Visible = false;
                        textBoxAttributes.Visible = false;
                        textBoxMethods.Visible = true;
                    }
                    else if (clickedObject == boxObjComp.childOfClass.nameOfClass)
                    {
                        textBoxName.Text = boxObjComp.textInside;
                        labelClassInside.Visible = true;
                        labelObjectInside.Visible = false;
                        textBoxName.Visible = true;
                        textBoxAttributes.Visible = false;
                        textBoxMethods.Visible = false;
                    }
                }
                else if (boxObj is CATBoxObject catObj){
                    labelClassInside.Visible = false;
                    labelObjectInside.Visible = true;
                    labelCATIdentifier.Visible = true;
                    textBoxName.Visible = true;
                    textBoxName.Text = catObj.textInside;
                    textBoxCATIdentifier.Visible = true;
                    textBoxCATIdentifier.Text = catObj.identifier.textInside;
                }
                else
                {
                    labelClassInside.Visible = false;
                    labelObjectInside.Visible = false;
                    labelCATIdentifier.Visible = false;
                    textBoxName.Visible = false;
                    textBoxAttributes.Visible = false;
                    textBoxMethods.Visible = false;
                    textBoxCATIdentifier.Visible = false;
                }
            }
            else if (clickedObject is ConnectionsOnCanvas connection)
            {
                // For connections, the Width box holds the line width and Height is forced to 0;
                // the height handler ignores connections.
                numericUpDownWidth.Value = connection.width;
                numericUpDownHeight.Value = 0;
                labelClassInside.Visible = false;
                labelObjectInside.Visible = false;
                labelCATIdentifier.Visible = false;
                textBoxName.Visible = false;
                textBoxAttributes.Visible = false;
                textBoxMethods.Visible = false;
                textBoxCATIdentifier.Visible = false;

                // CAT arrows show only the specification radio group, set from the arrow's current
                // value.
                if(connection is CATConnectionArrow){
                    labelAssociationName.Visible = false;
                    textBoxAssociationName.Visible = false;
                    labelMultiplicity.Visible = false;
                    textBoxLeftMultiplicity.Visible = false;
                    textBoxRightMultiplicity.Visible = false;
                    groupBoxCATArrowSpecification.Visible = true;
                    setGroupCATArrowRadioButtons();

                }else if (connection is UMLAssociation association)
                {
                    labelAssociationName.Visible = true;
                    textBoxAssociationName.Visible = true;
                    labelMultiplicity.Visible = true;
                    groupBoxCATArrowSpecification.Visible = false;
                    // The name and multiplicities may be null, in which case the boxes show empty
                    // text.
                    if (association.name != null)
                    {
                        textBoxAssociationName.Text = association.name.textInside;
                    }
                    else
                    {
                        textBoxAssociationName.Text = "";
                    }
                    textBoxLeftMultiplicity.Visible = true;
                    if (association.startMultiplicity != null)
                    {
                        textBoxLeftMultiplicity.Text = association.startMultiplicity.textInside;
                    }
                    else
                    {
                        textBoxLeftMultiplicity.Text = "";
                    }
                    textBoxRightMultiplicity.Visible = true;
                    if (association.endMultiplicity != null)
                    {
                        textBoxRightMultiplicity.Text = association.endMultiplicity.textInside;
                    }
                    else
                    {
                        textBoxRightMultiplicity.Text = "";
                    }
                }
                else
                {
                    labelAssociationName.Visible = false;
                    textBoxAssociationName.Visible = false;
                    labelMultiplicity.Visible = false;
                    textBoxLeftMultiplicity.Visible = false;
                    textBoxRightMultiplicity.Visible = false;
                    groupBoxCATArrowSpecification.Visible = false;
                }
            }
            else
            {
                numericUpDownWidth.Value = 0;
                numericUpDownHeight.Value = 0;
                labelAssociationName.Visible = false;
                textBoxAssociationName.Visible = false;
                labelMultiplicity.Visible = false;
                textBoxLeftMultiplicity.Visible = false;
                textBoxRightMultiplicity.Visible = false;
                groupBoxCATArrowSpecification.Visible = false;

                labelClassInside.Visible = false;
                labelObjectInside.Visible = false;
                labelCATIdentifier.Visible = false;
                textBoxName.Visible = false;
                textBoxAttributes.Visible = false;
                textBoxMethods.Visible = false;
                textBoxCATIdentifier.Visible = false;
                buttonFontBold.BackColor = colorNormalButton;
                buttonFontItalic.BackColor = colorNormalButton;
            }
        }

        /// <summary>
        /// Checks the radio button that matches the selected arrow's specification; any unlisted
        /// value shows as nothing.
        /// </summary>
        private void setGroupCATArrowRadioButtons()
        { 
            CATConnectionArrow arrow = clickedObject as CATConnectionArrow;
            if (arrow != null)
            {
                switch (arrow.arrowSpecification)
                {
                    case CATArrowOptions.ISA:
                        radioButtonISA.Checked = true;
                        break;
                    case CATArrowOptions.ROLE:
                        radioButtonROLE.Checked = true;
                        break;
                    case CATArrowOptions.NOTHING:
                        radioButtonNOTHING.Checked = true;
                        break;
                    default:
                        radioButtonNOTHING.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Enter commits textBoxName to the selection: a whole class edits its name section, a
        /// section edits itself, and a CAT box edits its text. Each command is built before the
        /// assignment, so it keeps the old text.
        /// </summary>
        private void textBoxName_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key pressed here abandons a half-picked connection, not only Enter.
            StopProcessOfConnectingObjects();
            if (e.KeyCode == Keys.Enter)
            {
                if (clickedObject is UMLClass umlclass)
                {
                    TextChangeCommand cmd = new TextChangeCommand(umlclass.nameOfClass, umlclass.nameOfClass.textInside, textBoxName.Text);
                    umlclass.nameOfClass.textInside = textBoxName.Text;
                    addToUndoStack(cmd);
                    
                }
                else if (clickedObject is UMLClassComponents umlclassC)
                {
                    TextChangeCommand cmd = new TextChangeCommand(umlclassC, umlclassC.textInside, textBoxName.Text);
                    umlclassC.textInside = textBoxName.Text;
                    addToUndoStack(cmd);
                }
                else if (clickedObject is CATBoxObject catObj)
                {
                    TextChangeCommand cmd = new TextChangeCommand(catObj, catObj.textInside, textBoxName.Text);
                    catObj.textInside = textBoxName.Text;
                    addToUndoStack(cmd);
                    // Changing a CAT box's text can change which identifiers apply, so they are
                    // recomputed over the whole list.
                    CatModelIdetifiers automaticallyId = new CatModelIdetifiers();
                    automaticallyId.setPossibleIdentifiers(objectsToDrawOnCanvas);
                }
                panelForDrawing.Invalidate();
            }
        }
        /// <summary>
        /// Same commit on Enter for the attributes text: a whole class edits its attributes
        /// section, and a selected section edits itself.
        /// </summary>
        private void textBoxAttributes_KeyDown(object sender, KeyEventArgs e)
        {
            StopProcessOfConnectingObjects();
            if (e.KeyCode == Keys.Enter)
            {
                if (clickedObject is UMLClass umlclass)
                {
                    TextChangeCommand cmd = new TextChangeCommand(umlclass.attributesOfClass, umlclass.attributesOfClass.textInside, textBoxAttributes.Text);
                    umlclass.attributesOfClass.textInside = textBoxAttributes.Text;
                    addToUndoStack(cmd);
                }
                else if (clickedObject is UMLClassComponents umlclassC)
                {
                    TextChangeCommand cmd = new TextChangeCommand(umlclassC, umlclassC.textInside, textBoxAttributes.Text);
                    umlclassC.textInside = textBoxAttributes.Text;
                    addToUndoStack(cmd);
                }
                panelForDrawing.Invalidate();
            }
        }
        /// <summary>
        /// Same commit on Enter for the methods text, targeting the methods section or the selected
        /// section.
        /// </summary>
        private void textBoxMethods_KeyDown(object sender, KeyEventArgs e)
        {
            StopProcessOfConnectingObjects();
            if (e.KeyCode == Keys.Enter)
            {
                if (clickedObject is UMLClass umlclass)
                {
                    TextChangeCommand cmd = new TextChangeCommand(umlclass.methodsOfClass, umlclass.methodsOfClass.textInside, textBoxMethods.Text);
                    umlclass.methodsOfClass.textInside = textBoxMethods.Text;
                    addToUndoStack(cmd);
                }
                else if (clickedObject is UMLClassComponents umlclassC)
                {
                    TextChangeCommand cmd = new TextChangeCommand(umlclassC, umlclassC.textInside, textBoxMethods.Text);
                    umlclassC.textInside = textBoxMethods.Text;
                    addToUndoStack(cmd);
                }
                panelForDrawing.Invalidate();
            }
        }
     
        /// <summary>
        /// Applies the Height box to the selected box. Comparing with the current height keeps
        /// value changes made by panelProperties_Paint and ResetAllButtonsVariables from recording
        /// commands.
        /// </summary>
        private void numericUpDownHeight_ValueChanged(object sender, EventArgs e)
        {
            StopProcessOfConnectingObjects();
            if (clickedObject != null && clickedObject is BoxObjectsOnCanvas boxObj && boxObj.height != (int)numericUpDownHeight.Value)
            {//need throw event only when clicked object is not null 'cause It will call this code after change clicked object, when control panel is not visible
                // Width is passed as both the old and the new value, so undoing this command
                // restores only the height.
                WidthHeightChangeCommand cmd = new WidthHeightChangeCommand(boxObj, boxObj.width, boxObj.width, boxObj.height, (int)numericUpDownHeight.Value);
                addToUndoStack(cmd);
                if (clickedObject is UMLClass umlclass)
                {
                    // Classes take a change of height, not a height: with a class 120 high and the
                    // box set to 150, AddToHeight receives 30.
                    int newHeight = (int)numericUpDownHeight.Value - umlclass.height;//of each component I get their changes (change of height, not new height)
                    umlclass.AddToHeight(newHeight);
                    umlclass.ModifiedOrMovedBox();
                    panelForDrawing.Invalidate();
                }
                else
                {
                    boxObj.ChangeHeight((int)numericUpDownHeight.Value);
                    if (boxObj is BoxObjectsWithConnections boxObjConnection)
                    {
                        boxObjConnection.ModifiedOrMovedBox();
                    }
                    panelForDrawing.Invalidate();
                }
                if (boxObj is UMLNaryAssociation)//if object is UMLNary then I have to set width -> because shape of object
                {
                    // N-ary associations stay square. Mirroring into Width raises the width
                    // handler, which resizes the box and records its own command. Its mirror back
                    // into Height finds the value already equal, so no further event fires and the
                    // chain stops.
                    numericUpDownWidth.Value = numericUpDownHeight.Value;
                }
                
            }
        }

        /// <summary>
        /// Applies the Width box to boxes, or to a connection's line width, with the same guard
        /// against value changes made by code as the height handler.
        /// </summary>
        private void numericUpDownWidth_ValueChanged(object sender, EventArgs e)
        {
            StopProcessOfConnectingObjects();
            if (clickedObject != null && clickedObject.width != (int)numericUpDownWidth.Value)
            {
                if (clickedObject is BoxObjectsOnCanvas boxObj)
                {
                    WidthHeightChangeCommand cmd = new WidthHeightChangeCommand(boxObj, boxObj.width, (int)numericUpDownWidth.Value, boxObj.height, boxObj.height);
                    addToUndoStack(cmd);

                    boxObj.ChangeWidth((int)numericUpDownWidth.Value);
                    if (boxObj is BoxObjectsWithConnections boxObjConnection)
                    {
                        boxObjConnection.ModifiedOrMovedBox();
                    }
                    panelForDrawing.Invalidate();
                    if (boxObj is UMLNaryAssociation)
                    {
                        numericUpDownHeight.Value = numericUpDownWidth.Value;
                    }
                }
                else if (clickedObject is ConnectionsOnCanvas connectionObj)
                {
                    // Connections have no height, so both height values are 0.
                    WidthHeightChangeCommand cmd = new WidthHeightChangeCommand(connectionObj, connectionObj.width, (int)numericUpDownWidth.Value,0,0);
                    addToUndoStack(cmd);

                    connectionObj.ChangeWidth((int)numericUpDownWidth.Value);
                    panelForDrawing.Invalidate();
                }
            }
        }
        /// <summary>
        /// Tool buttons toggle. Choosing the active tool again ends connecting mode; choosing a
        /// different tool switches to it.
        /// </summary>
        private void associationButton_Click(object sender, EventArgs e)
        {
            if (ClickedButtonForConnection != ClickedConnectionButton.buttonAssociaton)
            {
                ClickedButtonForConnection = ClickedConnectionButton.buttonAssociaton;
                clickedButtonForConnectionBackgroundColor();
                panelForDrawing.Invalidate();
                panelProperties.Invalidate();
            }
            else
            {
                StopProcessOfConnectingObjects();
            }
        }

        /// <summary>
        /// Leaves connecting mode if it is active: restores point colors, drops the picked points,
        /// unhighlights the tool buttons and repaints. Most actions call it first, so a half-made
        /// connection never survives another edit.
        /// </summary>
        private void StopProcessOfConnectingObjects() //if clicked object which create connection(aggregation, association,inheritance) then if after this a change another object, we escape from connection process
        {
            if (ClickedButtonForConnection != ClickedConnectionButton.nothing)
            {
                ClickedButtonForConnection = ClickedConnectionButton.nothing;
                if(PointOfObjectForConnectionFirst != null)
                    PointOfObjectForConnectionFirst.fillColor = colorForPointForConnection;
                if(PointOfObjectForConnectionSecond != null)
                    PointOfObjectForConnectionFirst.fillColor = colorForPointForConnection;
                PointOfObjectForConnectionFirst = null;
                PointOfObjectForConnectionSecond = null;
                associationButton.BackColor = colorNormalButton;
                attributeButton.BackColor = colorNormalButton;
                inheritanceButton.BackColor = colorNormalButton;
                agregationButton.BackColor = colorNormalButton;
                compositionButton.BackColor = colorNormalButton;
                arrowButton.BackColor = colorNormalButton;
                panelForDrawing.Invalidate();
            }
        }

        /// <summary>
        /// Accepts text that ".." splits into one or two parts. "5", "0..*" and an empty string
        /// pass; "1..2..3" splits into three parts and is rejected. The parts themselves are not
        /// checked.
        /// </summary>
        private bool IsMultiplicityCorrect(String x)
        {//split multiplicity and check, if splited parts are correct. Ex: splitted multiplicity(0..*) have 2 parts(0 , *)
            if(x.Split(new[] { ".." }, StringSplitOptions.None).Length == 2 || x.Split(new[] { ".." }, StringSplitOptions.None).Length == 1){
                return true;
            }
            return false;
        }
        /// <summary>
        /// The right box sets the association's end multiplicity and the left box its start. Enter
        /// commits only if the text passes IsMultiplicityCorrect; otherwise nothing happens.
        /// </summary>
        private void textBoxRightMultiplicity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && IsMultiplicityCorrect(textBoxRightMultiplicity.Text) && clickedObject is UMLAssociation association)
            {
                TextChangeCommand cmd = new TextChangeCommand(association.endMultiplicity, association.endMultiplicity.textInside, textBoxRightMultiplicity.Text);
                association.SetEndMultiplicity(textBoxRightMultiplicity.Text);
                addToUndoStack(cmd);
                panelForDrawing.Invalidate();
            }

        }

        private void textBoxLeftMultiplicity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && IsMultiplicityCorrect(textBoxLeftMultiplicity.Text) && clickedObject is UMLAssociation association)
            {
                TextChangeCommand cmd = new TextChangeCommand(association.startMultiplicity, association.startMultiplicity.textInside, textBoxLeftMultiplicity.Text);
                association.SetStartMultiplicity(textBoxLeftMultiplicity.Text);
                addToUndoStack(cmd);
                panelForDrawing.Invalidate();
            }
        }

        /// <summary>
        /// Enter renames the selected association through SetName, with the old name kept in the
        /// command.
        /// </summary>
        private void textBoxAssociationName_KeyDown(object sender, KeyEventArgs e)
        {
            StopProcessOfConnectingObjects();
            if (e.KeyCode == Keys.Enter)
            {
                if (clickedObject is UMLAssociation association)
                {
                    TextChangeCommand cmd = new TextChangeCommand(association.name, association.name.textInside, textBoxAssociationName.Text);
                    association.SetName(textBoxAssociationName.Text);
                    addToUndoStack(cmd);
                    panelForDrawing.Invalidate();
                }
            }
        }

        private void inheritanceButton_Click(object sender, EventArgs e)
        {
            if (ClickedButtonForConnection != ClickedConnectionButton.buttonInheritance)
            {
                ClickedButtonForConnection = ClickedConnectionButton.buttonInheritance;
                clickedButtonForConnectionBackgroundColor();
                panelForDrawing.Invalidate();
                panelProperties.Invalidate();
            }
            else
            {
                StopProcessOfConnectingObjects();
            }
        }

        private void agregationButton_Click(object sender, EventArgs e)
        {
            if (ClickedButtonForConnection != ClickedConnectionButton.buttonAgregation )
            {
                ClickedButtonForConnection = ClickedConnectionButton.buttonAgregation;
                clickedButtonForConnectionBackgroundColor();
                panelForDrawing.Invalidate();
                panelProperties.Invalidate();
            }
            else
            {
                StopProcessOfConnectingObjects();
            }
        }

        private void compositionButton_Click(object sender, EventArgs e)
        {
            if (ClickedButtonForConnection != ClickedConnectionButton.buttonComposition)
            {
                ClickedButtonForConnection = ClickedConnectionButton.buttonComposition;
                clickedButtonForConnectionBackgroundColor();
                panelForDrawing.Invalidate();
                panelProperties.Invalidate();
            }
            else
            {
                StopProcessOfConnectingObjects();
            }
        }

        private void attributeButton_Click(object sender, EventArgs e)
        {
            if (ClickedButtonForConnection != ClickedConnectionButton.buttonAttribute)
            {
                ClickedButtonForConnection = ClickedConnectionButton.buttonAttribute;
                clickedButtonForConnectionBackgroundColor();
                panelForDrawing.Invalidate();
                panelProperties.Invalidate();
            }
            else
            {
                StopProcessOfConnectingObjects();
            }
        }
        /// <summary>
        /// The CAT arrow tool toggles the same way; its highlight is handled in the CAT branch of
        /// clickedButtonForConnectionBackgroundColor.
        /// </summary>
        private void arrowButton_Click(object sender, EventArgs e)
        {
            if (ClickedButtonForConnection != ClickedConnectionButton.buttonCATArrow)
            {
                ClickedButtonForConnection = ClickedConnectionButton.buttonCATArrow;
                clickedButtonForConnectionBackgroundColor();
                panelForDrawing.Invalidate();
                panelProperties.Invalidate();
            }
            else
            {
                StopProcessOfConnectingObjects();
            }
        }

        /// <summary>
        /// Highlights only the active tool among the buttons of the current mode; in CAT mode that
        /// is the arrow button alone.
        /// </summary>
        private void clickedButtonForConnectionBackgroundColor()
        {
            if (modelingWithUML)
            {
                associationButton.BackColor = colorNormalButton;
                attributeButton.BackColor = colorNormalButton;
                inheritanceButton.BackColor = colorNormalButton;
                agregationButton.BackColor = colorNormalButton;
                compositionButton.BackColor = colorNormalButton;
                if (ClickedButtonForConnection == ClickedConnectionButton.buttonAssociaton)
                {
                    associationButton.BackColor = colorForPressedButton;
                }
                else if (ClickedButtonForConnection == ClickedConnectionButton.buttonAttribute)
                {
                    attributeButton.BackColor = colorForPressedButton;
                }
                else if (ClickedButtonForConnection == ClickedConnectionButton.buttonInheritance)
                {
                    inheritanceButton.BackColor = colorForPressedButton;
                }
                else if (ClickedButtonForConnection == ClickedConnectionButton.buttonAgregation)
                {
                    agregationButton.BackColor = colorForPressedButton;
                }
                else if (ClickedButtonForConnection == ClickedConnectionButton.buttonComposition)
                {
                    compositionButton.BackColor = colorForPressedButton;
                }
            }
            else
            {
                arrowButton.BackColor = colorNormalButton;
                if (ClickedButtonForConnection == ClickedConnectionButton.buttonCATArrow)
                {
                    arrowButton.BackColor = colorForPressedButton;
                }
            }
        }

        /// <summary>
        /// Each tool button names its tool in a tooltip while the pointer hovers over it.
        /// </summary>
        private void classButton_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("UML Class", classButton);


        }

        private void naryButton_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("UML n-ary association", naryButton);
        }

        private void associationButton_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("UML association", associationButton);
        }

        private void attributeButton_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("UML attribute", attributeButton);
        }

        private void inheritanceButton_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("UML inheritance", inheritanceButton);
        }

        private void agregationButton_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("UML agregation", agregationButton);
        }

        private void compositionButton_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("UML composition", compositionButton);
        }
        private void catObjectButton_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("CAT object", catObjectButton);
        }
        private void arrowButton_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("CAT arrow", arrowButton);
        }

        /// <summary>
        /// Switches the working canvas to UML only while it is empty. A canvas with objects keeps
        /// its mode and shows a message, since translating CAT to UML is not offered.
        /// </summary>
        private void buttonForUMLmodeling_Click(object sender, EventArgs e)
        {
            // The selection is cleared in either case.
            clickedObject = null;
            panelProperties.Invalidate();
            panelForDrawing.Invalidate();
            
            if (objectsToDrawOnCanvas.Count == 0)
            {
                ResetAllButtonsVariables();
                panelCATbuttons.Visible = false;
                panelUMLbuttons.Visible = true;
                buttonForUMLmodeling.BackColor = colorForPressedButton;
                buttonForCATmodeling.BackColor = colorNormalForUmlCatButtons;
                modelingWithUML = true;
                // The mode is stored on the canvas, so ChangeActualWorkingCanvas restores it after
                // a tab switch.
                actualWorkingCanvas.modelingModeUML();
            }
            else
            {
                MessageBox.Show("This is not supported. \nHave a nice day :)", "Traslation CAT to UML");
            }
        }
        /// <summary>
        /// Switching an empty canvas to CAT is direct; a canvas with objects can instead be
        /// translated into a new one.
        /// </summary>
        private void buttonForCATmodeling_Click(object sender, EventArgs e)
        {
            clickedObject = null;
            panelProperties.Invalidate();
            panelForDrawing.Invalidate();
            if (objectsToDrawOnCanvas.Count == 0)
            {
                ResetAllButtonsVariables();
                panelCATbuttons.Visible = true;
                panelUMLbuttons.Visible = false;
                buttonForUMLmodeling.BackColor = colorNormalForUmlCatButtons;
                buttonForCATmodeling.BackColor = colorForPressedButton;
                modelingWithUML = false;
                actualWorkingCanvas.modelingModeCAT();
            }
            else
            {
                if(MessageBox.Show("Do you want to translate UML objects to CAT objects?", "Traslation UML to CAT", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    UMLandCATtranslator translator = new UMLandCATtranslator();
                    List<EveryObjectOnCanvas> translatedObjects = translator.TranslateFromUMLToCAT(objectsToDrawOnCanvas);
                    // The translation opens in a new tab. The UML source canvas stays as it is;
                    // a CAT canvas has no translation (null) and opens none.
                    if (translatedObjects != null) AddNewCanvas(translatedObjects, false);
                }
            }
        }

        private void newToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AddNewCanvas();
        }

        /// <summary>
        /// Closes the selected tab after offering to save it. The prompt names the file, or the tab
        /// title for a canvas not yet saved.
        /// </summary>
        private void closeCanvasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only when the selected tab belongs to the working canvas.
            if (tabControlForCanvases.SelectedTab == actualWorkingCanvas.myTabPage)
            {
                string fileName = Path.GetFileName(actualWorkingCanvas.getFilePath());
                if (string.IsNullOrEmpty(fileName)) fileName = actualWorkingCanvas.myTabPage.Text;
                DialogResult result = MessageBox.Show("Do you want to save file? \n " + fileName, "Save file", MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                else if(result == DialogResult.Yes)
                {
                    // Yes saves through the same path as Ctrl+S, so a canvas without a path first
                    // gets a Save As dialog.
                    saveCanvasIntoJSONFIle(sender, e);
                }
                openedCanvases.Remove(actualWorkingCanvas);
                tabControlForCanvases.Controls.Remove(tabControlForCanvases.SelectedTab);
                // Closing the last tab opens a fresh empty one, so there is always a working
                // canvas.
                if (openedCanvases.Count == 0)
                {
                    AddNewCanvas();
                }
                
            }
            

        }

        /// <summary>
        /// Keyboard shortcuts, which the form sees before the focused control because KeyPreview is
        /// on: Ctrl+S save, Ctrl+O open, Ctrl+W close tab, Ctrl+T new tab, Ctrl+D erase, Ctrl+Z
        /// undo, Ctrl+Y redo.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Control && e.KeyCode == Keys.S){
                saveCanvasIntoJSONFIle(sender, e);
            }else if(e.Control && e.KeyCode == Keys.O){
                openFileToolStripMenuItem_Click(sender, e);
            }else if(e.Control && e.KeyCode == Keys.W){
                // Suppresses the key, so the focused control does not also receive Ctrl+W.
                e.SuppressKeyPress = true;
               closeCanvasToolStripMenuItem_Click(sender, e);
            }else if(e.Control && e.KeyCode == Keys.T){
                AddNewCanvas();
            }else if(e.Control && e.KeyCode == Keys.D){
                eraseButton_Click(sender, e);
            }else if(e.Control && e.KeyCode == Keys.Z){
                undoButton_Click(sender, e);
            }else if(e.Control && e.KeyCode == Keys.Y){
                redoButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Finds the canvas that owns the newly selected tab and makes it the working canvas; a tab
        /// with no matching canvas is ignored.
        /// </summary>
        private void tabControlForCanvases_Selected(object sender, TabControlEventArgs e)
        {
            foreach(OpenedCanvas canvas in openedCanvases){
                if(canvas.myTabPage == tabControlForCanvases.SelectedTab){
                    ChangeActualWorkingCanvas(canvas);
                    return;
                }
            }
        }

        /// <summary>
        /// Empties the working canvas and both of its stacks, so the clear itself cannot be undone.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetAllButtonsVariables();
            objectsToDrawOnCanvas.Clear();
            actualWorkingCanvas.undoStack.Clear();
            actualWorkingCanvas.redoStack.Clear();
            panelForDrawing.Invalidate();
        }

        /// <summary>
        /// Adds a new CAT box with its defaults and records a create command.
        /// </summary>
        private void catObjectButton_Click(object sender, EventArgs e)
        {
            StopProcessOfConnectingObjects();
            CATBoxObject c = new CATBoxObject();
            CreateBoxObjectOnCanvasCommand cmd = new CreateBoxObjectOnCanvasCommand(c, objectsToDrawOnCanvas);
            this.AddToCanvas(c);
            addToUndoStack(cmd);
            panelForDrawing.Invalidate();
        }

        /// <summary>
        /// Undoes the latest command and moves it to the redo stack. The selection is dropped,
        /// because the undone change may have removed the selected object.
        /// </summary>
        private void undoButton_Click(object sender, EventArgs e)
        {
            if (undoCommandsStack != null && undoCommandsStack.Count > 0)
            {
                UndoRedoInterface cmd = undoCommandsStack.Pop();
                cmd.Undo();
                addToRedoStack(cmd);
                clickedObject = null;
                panelForDrawing.Invalidate();
                panelProperties.Invalidate();
            }
        }

        /// <summary>
        /// Saves the working canvas to its stored path; with no path yet, it goes through Save As
        /// instead.
        /// </summary>
        private void saveCanvasIntoJSONFIle(object sender, EventArgs e)
        {
            if (actualWorkingCanvas != null && actualWorkingCanvas.getFilePath() != "")
            {
                try{
                    File.WriteAllText(actualWorkingCanvas.getFilePath(), JsonConvert.SerializeObject(objectsToDrawOnCanvas, Formatting.Indented, getJsonSerializerSettings())); 
                }catch(Exception){
                    MessageBox.Show("Saving file problem.", "Warning");
                }
            }
            else
            {
                saveAsToolStripMenuItem_Click(sender, e);
            }
        }
        
        /// <summary>
        /// Settings shared by saving and loading. Each concrete type is written with a string
        /// discriminator in TypeDiscriminator. A new subclass must be registered here to
        /// round-trip, and changing any string makes previously saved files unreadable.
        /// </summary>
        private JsonSerializerSettings getJsonSerializerSettings()
        {
            JsonSerializerSettings serializerSettings = new JsonSerializerSettings();
            serializerSettings.Converters.Add(
                JsonSubtypesConverterBuilder
                    .Of(typeof(EveryObjectOnCanvas), "TypeDiscriminator")
                    .RegisterSubtype(typeof(BoxObjectsOnCanvas), "boxCanvas")
                    .RegisterSubtype(typeof(BoxObjectsWithConnections), "boxCanvasConnections")
                    .RegisterSubtype(typeof(UMLClassComponents), "umlClassComponent")
                    .RegisterSubtype(typeof(UMLClass), "umlClass")
                    .RegisterSubtype(typeof(UMLNaryAssociation), "umlNary")
                    .RegisterSubtype(typeof(CATBoxObject), "catBox")
                    .RegisterSubtype(typeof(ConnectionsOnCanvas), "connectionCanvas")
                    .RegisterSubtype(typeof(UMLAssociation), "umlAssociation")
                    .RegisterSubtype(typeof(UMLAttribute), "umlAttribute")
                    .RegisterSubtype(typeof(UMLInheritance), "umlInheritance")
                    .RegisterSubtype(typeof(UMLAggregation), "umlAgregation")
                    .RegisterSubtype(typeof(UMLComposition), "umlComposition")
                    .RegisterSubtype(typeof(CATConnectionArrow), "catArrow")
                    .RegisterSubtype(typeof(TextArea), "textArea")
                    .SerializeDiscriminatorProperty() // ask the converter to serialize the discriminator property
                    .Build());
                                                
            // Writes $id and $ref, so objects shared within the graph, such as a box and the
            // connections that point back to it, load as one instance instead of copies.
            serializerSettings.PreserveReferencesHandling = PreserveReferencesHandling.All;
            // Lets the reader find metadata properties such as $id and $ref even when they are not
            // the first properties of an object.
            serializerSettings.MetadataPropertyHandling = MetadataPropertyHandling.ReadAhead;
            serializerSettings.ObjectCreationHandling = ObjectCreationHandling.Replace; // if list of objects contains same object, always will create new instance of object, because default json was trying to use same object-> I have commands UNDO/REDO and according to it, If used object in prev command was removed, we can remove lists of this removed object
            return serializerSettings;
        }
        
        /// <summary>
        /// Saves one given canvas; exit and Save As use it. With no stored path, a dialog asks for
        /// one first. It writes that canvas's own object list.
        /// </summary>
        private void saveCanvasIntoJSONFIle(OpenedCanvas canvas)
        {
            if (canvas != null)
            {   
                if(canvas.getFilePath() == ""){
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.Filter = "Json files (*.json)|*.json";
                    saveFileDialog1.ShowDialog();
                    if (saveFileDialog1.FileName != "")
                    {
                        canvas.setFilePath(saveFileDialog1.FileName);
                    }
                }

                try{
                    File.WriteAllText(canvas.getFilePath(), JsonConvert.SerializeObject(canvas.ObjectsOnCanvas, Formatting.Indented, getJsonSerializerSettings()));
                }catch(Exception){
                    MessageBox.Show("Saving file problem.", "Warning");
                }
            }
        }

        /// <summary>
        /// Always asks for a path. The chosen path is stored on the working canvas before writing,
        /// so a later Ctrl+S writes to the same file.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Json files (*.json)|*.json";
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName != "" && actualWorkingCanvas != null)
            {
                actualWorkingCanvas.setFilePath(saveFileDialog1.FileName);
                saveCanvasIntoJSONFIle(actualWorkingCanvas);                
            }
        }

        /// <summary>
        /// Opens a JSON file into a new tab, with the modeling mode derived from the loaded
        /// objects.
        /// </summary>
        private void openFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Json files (*.json)|*.json";
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName != "")
            {
                try
                {
                    List<EveryObjectOnCanvas> loadedList = JsonConvert.DeserializeObject<List<EveryObjectOnCanvas>>(File.ReadAllText(openFileDialog1.FileName), getJsonSerializerSettings());
                    bool modelingUML = MyHelpers.isListOfObjectsToDrawOnCanvasModelingUML(loadedList);
                    AddNewCanvas(openFileDialog1.FileName,loadedList, modelingUML);
                    panelForDrawing.Invalidate();
                }
                catch (ArgumentException)
                {
                    MessageBox.Show("File is not valid. UML and CAT cannot be mixed.", "Warning");
                }
                catch (Exception)
                {
                    MessageBox.Show("Opening file problem.", "Warning");
                }
            }
        }

        /// <summary>
        /// Redoes the latest undone command and pushes it straight onto the undo stack.
        /// addToUndoStack is avoided here because it would clear the rest of the redo history.
        /// </summary>
        private void redoButton_Click(object sender, EventArgs e)
        {
            if (redoCommandsStack != null && redoCommandsStack.Count > 0)
            {
                UndoRedoInterface cmd = redoCommandsStack.Pop();
                cmd.Redo();
                undoCommandsStack.Push(cmd);
                clickedObject = null;
                panelForDrawing.Invalidate();
                panelProperties.Invalidate();
            }
        }

        /// <summary>
        /// Enter passes the text to setIdentifier, which signals rejection by returning false. The
        /// command pairs the text saved before the call with the text afterwards, so a rejected
        /// entry still records a command, possibly with equal old and new text.
        /// </summary>
        private void textBoxCATIdentifier_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if(clickedObject is CATBoxObject catObj)
                {
                    String previousText = catObj.identifier.textInside;
                    if (!catObj.setIdentifier(textBoxCATIdentifier.Text))
                    {
                        MessageBox.Show("Requested indentifiers are not correct.", "Warning");
                    }
                    TextChangeCommand cmd = new TextChangeCommand(catObj.identifier,previousText, catObj.identifier.textInside);
                    addToUndoStack(cmd);
                    panelForDrawing.Invalidate();
                }
            }
        }

        /// <summary>
        /// Each radio click sets the selected arrow's specification; nothing happens when the
        /// selection is not an arrow.
        /// </summary>
        private void radioButtonISA_Click(object sender, EventArgs e)
        {
            CATConnectionArrow arrow = clickedObject as CATConnectionArrow;
            if(arrow != null){
                arrow.arrowSpecification = CATArrowOptions.ISA;
                panelForDrawing.Invalidate();
            }
        }

        private void radioButtonNOTHING_Click(object sender, EventArgs e)
        {
            CATConnectionArrow arrow = clickedObject as CATConnectionArrow;
            if(arrow != null){
                arrow.arrowSpecification = CATArrowOptions.NOTHING;
                panelForDrawing.Invalidate();
            }
        }

        private void radioButtonROLE_Click(object sender, EventArgs e)
        {
            CATConnectionArrow arrow = clickedObject as CATConnectionArrow;
            if(arrow != null){
                arrow.arrowSpecification = CATArrowOptions.ROLE;
                panelForDrawing.Invalidate();
            }
        }
        /// <summary>
        /// Pushes a new command after discarding any redo history, since that history no longer
        /// follows from the current state. Null stacks are tolerated.
        /// </summary>
        private void addToUndoStack(UndoRedoInterface command)
        {//if a new command appeared, all commands, that was in Redo stack, I will remove
            if (redoCommandsStack != null && redoCommandsStack.Count > 0)
            {
                redoCommandsStack.Clear();
            }
            if(undoCommandsStack != null)
                undoCommandsStack.Push(command);
        }

        /// <summary>
        /// Used only by undo; unlike addToUndoStack, it keeps the existing redo entries.
        /// </summary>
        private void addToRedoStack(UndoRedoInterface command)
        {
            if(redoCommandsStack != null)
                redoCommandsStack.Push(command);
        }
    }
}
