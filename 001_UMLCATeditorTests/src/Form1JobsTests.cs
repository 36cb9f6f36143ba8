/*
 * Drives the real editor window through FormDriver, with one test per user job: adding boxes and
 * connections with the tool buttons, editing in the properties panel, right-drag moves and
 * resizes, erasing, undo and redo, switching between UML and CAT, tabs, close and exit prompts,
 * and saving and reopening JSON. The tests read private form state, such as the object list, undo
 * stacks and panels, by field name. Dialogs are answered by button text, so renaming a designer
 * field or a dialog button breaks these tests. A fresh driver per test, or per loop pass, keeps
 * canvases and undo history from carrying over between cases.
 */
using System.Drawing;
using System.IO;
using Newtonsoft.Json;
using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace UMLCATeditor.Tests
{
    /// <summary>
    /// One test a job of the editor, each through the real Form1 as a user drives it.
    /// </summary>
    [TestClass]
    public class Form1JobsTests
    {
        [TestMethod]
        public void StartOpensOneEmptyUmlTab()
        {
            using var d = new FormDriver();
            TabControl tabs = d.Get<TabControl>("tabControlForCanvases");
            // The first tab starts untitled and in UML mode, with only the UML tool panel shown.
            Assert.AreEqual(1, tabs.TabCount);
            Assert.AreEqual("withoutName_1", tabs.SelectedTab.Text);
            Assert.AreEqual(0, d.Objects.Count);
            Assert.IsTrue(d.Canvas.isModelingUML());
            Assert.IsTrue(d.Get<Panel>("panelUMLbuttons").Visible);
            Assert.IsFalse(d.Get<Panel>("panelCATbuttons").Visible);
        }

        [TestMethod]
        public void ClassAndNaryToolsAddUndoableBoxes()
        {
            using var d = new FormDriver();
            // Each tool click adds its box at once, with no placement press, so Objects[0] and
            // Objects[1] follow click order.
            d.Click("classButton");
            d.Click("naryButton");
            var c = (UMLClass)d.Objects[0];
            Assert.AreEqual("Class", c.nameOfClass.textInside);
            Assert.AreEqual("+ attribute", c.attributesOfClass.textInside);
            Assert.AreEqual("+ method", c.methodsOfClass.textInside);
            Assert.IsInstanceOfType(d.Objects[1], typeof(UMLNaryAssociation));

            // Undo removes the newest box first: after one undo only the class remains, and after
            // two the canvas is empty.
            d.Click("undoButton");
            CollectionAssert.AreEqual(new[] { c }, d.Objects);
            d.Click("undoButton");
            Assert.AreEqual(0, d.Objects.Count);
        }

        [TestMethod]
        public void ConnectionToolsJoinTwoBoxes()
        {
            // Each row pairs a tool button with the connection type it must create and the number
            // of text labels it adds to the canvas. For an association, the three labels are its
            // name and its two multiplicities.
            var tools = new (string button, Type type, int labels)[]
            {
                ("associationButton", typeof(UMLAssociation), 3),
                ("inheritanceButton", typeof(UMLInheritance), 0),
                ("agregationButton", typeof(UMLAggregation), 3),
                ("compositionButton", typeof(UMLComposition), 3),
            };
            foreach (var tool in tools)
            {
                // A new driver for each pass keeps the Single() lookups below limited to this
                // tool's one connection.
                using var d = new FormDriver();
                UMLClass a = d.AddClass(20, 200);
                UMLClass b = d.AddClass(400, 200);
                // The connection runs from point 1 of the left class to point 3 of the right
                // class. It must record each class as an end and be the only entry in each class's
                // connectionsOfBox.
                d.Connect(tool.button, a.pointsForConnection[1], b.pointsForConnection[3]);

                var connection = d.Objects.OfType<ConnectionsOnCanvas>().Single();
                Assert.AreEqual(tool.type, connection.GetType());
                Assert.AreSame(a, connection.startPoint.onObject);
                Assert.AreSame(b, connection.endPoint.onObject);
                CollectionAssert.AreEqual(new[] { connection }, a.connectionsOfBox);
                CollectionAssert.AreEqual(new[] { connection }, b.connectionsOfBox);
                Assert.AreEqual(tool.labels, d.Objects.OfType<TextArea>().Count());
                if (connection is UMLAssociation association)
                    CollectionAssert.IsSubsetOf(new[] { association.name, association.startMultiplicity, association.endMultiplicity }, d.Objects);
            }

            // Drawn from right to left, the name still sits halfway between the ends.
            using (var d = new FormDriver())
            {
                UMLClass a = d.AddClass(20, 200);
                UMLClass b = d.AddClass(400, 200);
                d.Connect("associationButton", b.pointsForConnection[3], a.pointsForConnection[1]);
                var association = d.Objects.OfType<UMLAssociation>().Single();
                // The name's x must lie within 1 of pointForAttributes.x, the association's
                // midpoint, even though the start end is now the right-hand class.
                Assert.AreEqual(association.pointForAttributes.x, association.name.x, 1);
            }
        }

        [TestMethod]
        public void AttributeToolMakesAnAssociationClassOnly()
        {
            using var d = new FormDriver();
            // Sets up classes a and b joined by an association, with c linked to its midpoint as
            // the association class.
            var association = d.TwoClassesWithAssociation(out UMLClass a, out UMLClass b);
            var link = d.AssociationClass(association, out UMLClass c);
            Assert.AreSame(link, association.attributeObjectConnection);
            CollectionAssert.Contains(c.connectionsOfBox, link);

            int count = d.Objects.Count;
            // The attribute tool from one class to another is refused with a Warning dialog. The
            // object count stays the same and a keeps its single association.
            string shown = d.Answer("OK", () => d.Connect("attributeButton", a.pointsForConnection[0], c.pointsForConnection[3]));
            StringAssert.Contains(shown, "Warning");
            Assert.AreEqual(count, d.Objects.Count);
            Assert.AreEqual(1, a.connectionsOfBox.Count);

            // A second link on the same association is refused and leaves nothing behind.
            var undo = d.Get<Stack<UndoRedoInterface>>("undoCommandsStack");
            // The undo count is taken here so the test can prove that the refused second link
            // pushes no command.
            int commands = undo.Count;
            StringAssert.Contains(d.Answer("OK", () => d.Connect("attributeButton", a.pointsForConnection[0], association.pointForAttributes)), "Warning");
            Assert.AreEqual(commands, undo.Count);
            Assert.AreEqual(1, a.connectionsOfBox.Count);
            Assert.AreSame(link, association.attributeObjectConnection);
        }

        [TestMethod]
        public void PropertiesPanelEditsTextOfClassesAndAssociations()
        {
            using var d = new FormDriver();
            var association = d.TwoClassesWithAssociation(out UMLClass a, out _);
            d.Select(a);
            // Enter sets the text box and fires its KeyDown with the Enter key, and that is when
            // the panel commits the edit.
            d.Enter("textBoxName", "Person");
            d.Enter("textBoxAttributes", "+ name");
            d.Enter("textBoxMethods", "+ walk()");
            Assert.AreEqual("Person", a.nameOfClass.textInside);
            Assert.AreEqual("+ name", a.attributesOfClass.textInside);
            Assert.AreEqual("+ walk()", a.methodsOfClass.textInside);

            // A press 20 pixels along the line from its start point selects the association rather
            // than either class.
            d.Press(new Point(association.startPoint.x + 20, association.startPoint.y));
            Assert.AreSame(association, d.Selected);
            d.Enter("textBoxAssociationName", "owns");
            d.Enter("textBoxLeftMultiplicity", "0..*");
            d.Enter("textBoxRightMultiplicity", "1");
            // An invalid multiplicity such as 1..2..3 is expected to be ignored, so the right
            // multiplicity keeps the last valid value, 1.
            d.Enter("textBoxRightMultiplicity", "1..2..3");
            Assert.AreEqual("owns", association.name.textInside);
            Assert.AreEqual("0..*", association.startMultiplicity.textInside);
            Assert.AreEqual("1", association.endMultiplicity.textInside);
        }

        [TestMethod]
        public void PropertiesPanelSetsSizeAndStyle()
        {
            using var d = new FormDriver();
            d.Click("naryButton");
            var nary = (UMLNaryAssociation)d.Objects[0];
            d.Select(nary);
            // An n-ary association keeps width and height equal. Setting width to 80 makes it 80
            // by 80, and setting height to 90 then makes the width 90 too.
            d.Get<NumericUpDown>("numericUpDownWidth").Value = 80;
            Assert.AreEqual(80, nary.width);
            Assert.AreEqual(80, nary.height);
            d.Get<NumericUpDown>("numericUpDownHeight").Value = 90;
            Assert.AreEqual(90, nary.width);

            UMLClass c = d.AddClass(300, 100);
            d.Select(c);
            // A second press inside the already selected class, on its attributes row, selects
            // that row's TextArea, so the font buttons act on the row.
            d.Press(new Point(c.x + 3, c.y + c.attributesOfClass.y + 3));
            Assert.AreSame(c.attributesOfClass, d.Selected);
            // Bold and italic toggle independently: the second Bold click clears bold while italic
            // stays on.
            d.Click("buttonFontBold");
            d.Click("buttonFontItalic");
            Assert.IsTrue(c.attributesOfClass.boldText && c.attributesOfClass.italicText);
            d.Click("buttonFontBold");
            Assert.IsFalse(c.attributesOfClass.boldText);

            d.Select(c);
            // The colour dialog opens with the colour set here, and pressing OK applies it to the
            // selected class's lines.
            d.Get<ColorDialog>("colorDialog").Color = Color.Red;
            d.Answer("OK", () => d.Click("buttonLineColor"));
            Assert.AreEqual(Color.Red.ToArgb(), c.lineColor.ToArgb());

            // Cancel in the colour dialog changes no colour and adds no command.
            var undo = d.Get<Stack<UndoRedoInterface>>("undoCommandsStack");
            int commands = undo.Count;
            d.Get<ColorDialog>("colorDialog").Color = Color.Blue;
            d.Answer("Cancel", () => d.Click("buttonLineColor"));
            d.Answer("Cancel", () => d.Click("buttonBackgroundColor"));
            Assert.AreEqual(Color.Red.ToArgb(), c.lineColor.ToArgb());
            Assert.AreEqual(Color.White.ToArgb(), c.backgroundColor.ToArgb());
            // Neither cancelled dialog may push an undo command. The line stays red and the
            // background keeps its default white.
            Assert.AreEqual(commands, undo.Count);
        }

        [TestMethod]
        public void RightDragMovesInsideAndResizesOnTheBorder()
        {
            using var d = new FormDriver();
            var association = d.TwoClassesWithAssociation(out UMLClass a, out UMLClass b);
            var undo = d.Get<Stack<UndoRedoInterface>>("undoCommandsStack");
            int commands = undo.Count;

            // A right-drag from a point inside the box moves it. The association's start point
            // follows a's right edge, and the move pushes exactly one undo command.
            d.Drag(a, new Point(60, 300));
            Assert.AreEqual(new Point(60, 300), new Point(a.x, a.y));
            Assert.AreEqual(a.x + a.width, association.startPoint.x);
            Assert.AreEqual(commands + 1, undo.Count);
            d.Click("undoButton");
            // Undo returns a to (20, 300), where TwoClassesWithAssociation placed it. The
            // association's start point moves back with it.
            Assert.AreEqual(new Point(20, 300), new Point(a.x, a.y));
            Assert.AreEqual(a.x + a.width, association.startPoint.x);

            d.Select(b);
            // A press on the right edge (x + width), rather than inside, starts a resize instead
            // of a move.
            Point border = new Point(b.x + b.width, b.y + 10);
            d.Mouse("MouseDown", border, MouseButtons.Right);
            d.Mouse("MouseMove", new Point(b.x + 200, b.y + 30), MouseButtons.Right);
            d.Mouse("MouseUp", new Point(b.x + 200, b.y + 30), MouseButtons.Right);
            // b was 120 by 75 at (400, 300). Dragging the edge to (x + 200, y + 30) makes it 200
            // by 30 without moving it, and the association's end point re-centres at y + height /
            // 2 - 7.
            Assert.AreEqual(new Point(400, 300), new Point(b.x, b.y));
            Assert.AreEqual(200, b.width);
            Assert.AreEqual(30, b.height);
            Assert.AreEqual(b.y + b.height / 2 - 7, association.endPoint.y);
            d.Click("undoButton");
            Assert.AreEqual(120, b.width);
            Assert.AreEqual(75, b.height);

            // A CAT box's border follows the mouse through several moves.
            d.Keys(Keys.Control | Keys.T);
            d.Click("buttonForCATmodeling");
            d.Click("catObjectButton");
            var box = (CATBoxObject)d.Objects.Single();
            d.Select(box);
            // The press on the bottom edge is followed by two moves, and the final height of 40
            // shows that the resize follows the latest mouse position rather than the first one.
            d.Mouse("MouseDown", new Point(box.x + 10, box.y + box.height), MouseButtons.Right);
            d.Mouse("MouseMove", new Point(box.x + 150, box.y + 30), MouseButtons.Right);
            d.Mouse("MouseMove", new Point(box.x + 150, box.y + 40), MouseButtons.Right);
            d.Mouse("MouseUp", new Point(box.x + 150, box.y + 40), MouseButtons.Right);
            Assert.AreEqual(40, box.height);
        }

        [TestMethod]
        public void EraseRemovesABoxWithItsAssociationAndUndoRestoresThem()
        {
            using var d = new FormDriver();
            var association = d.TwoClassesWithAssociation(out UMLClass a, out UMLClass b);
            var link = d.AssociationClass(association, out UMLClass c);
            var all = d.Objects.ToList();
            // This local check is reused after each undo: every object is back, and both the
            // association and c hold the attribute link again.
            void AssociationClassIsBack()
            {
                CollectionAssert.AreEquivalent(all, d.Objects);
                Assert.AreSame(link, association.attributeObjectConnection);
                CollectionAssert.AreEqual(new[] { link }, c.connectionsOfBox);
            }

            d.Select(a);
            d.Click("eraseButton");
            // Erasing a also removes the association, its three labels and the attribute link
            // hanging off the association. Both surviving classes are left with no connections.
            CollectionAssert.AreEquivalent(new[] { b, c }, d.Objects);
            Assert.AreEqual(0, b.connectionsOfBox.Count + c.connectionsOfBox.Count);

            d.Keys(Keys.Control | Keys.Z);
            AssociationClassIsBack();
            CollectionAssert.AreEqual(new[] { association }, a.connectionsOfBox);
            CollectionAssert.AreEqual(new[] { association }, b.connectionsOfBox);
            // Ctrl+Y repeats the erase with the same result, and a second Ctrl+Z must restore
            // everything again.
            d.Keys(Keys.Control | Keys.Y);
            CollectionAssert.AreEquivalent(new[] { b, c }, d.Objects);
            Assert.AreEqual(0, c.connectionsOfBox.Count);
            d.Keys(Keys.Control | Keys.Z);
            AssociationClassIsBack();

            d.Press(new Point(association.startPoint.x + 20, association.startPoint.y));
            // Ctrl+D erases the selected association instead. All three classes stay, but every
            // connection goes, including the link to c.
            d.Keys(Keys.Control | Keys.D);
            CollectionAssert.AreEquivalent(new[] { a, b, c }, d.Objects);
            Assert.AreEqual(0, a.connectionsOfBox.Count + b.connectionsOfBox.Count + c.connectionsOfBox.Count);
            d.Keys(Keys.Control | Keys.Z);
            AssociationClassIsBack();
        }

        [TestMethod]
        public void EraseOfABoxJoinedToItselfIsUndoable()
        {
            using var d = new FormDriver();
            UMLClass c = d.AddClass(100, 100);
            // Points 1 and 2 of the same class make a connection whose two ends are the same box,
            // so the connection appears twice in that box's connectionsOfBox.
            d.Connect("inheritanceButton", c.pointsForConnection[1], c.pointsForConnection[2]);
            var self = d.Objects.OfType<UMLInheritance>().Single();

            d.Select(c);
            d.Click("eraseButton");
            // Erasing the class takes its self connection with it. Undo must restore both, with
            // the connection listed twice again.
            Assert.AreEqual(0, d.Objects.Count);
            d.Click("undoButton");
            CollectionAssert.AreEquivalent(new EveryObjectOnCanvas[] { c, self }, d.Objects);
            CollectionAssert.AreEqual(new[] { self, self }, c.connectionsOfBox);
            d.Click("redoButton");
            Assert.AreEqual(0, d.Objects.Count);

            // A class that is an end of an association and also its association class.
            var association = d.TwoClassesWithAssociation(out UMLClass a, out UMLClass b);
            // The attribute link runs from the association to a, which is one of its own ends, so
            // a holds both the association and the link.
            d.Connect("attributeButton", association.pointForAttributes, a.pointsForConnection[2]);
            var link = d.Objects.OfType<UMLAttribute>().Single();
            var all = d.Objects.ToList();
            d.Select(a);
            d.Click("eraseButton");
            // Only b survives the erase. Undo must restore every object with a holding both
            // connections, and redo must erase them again.
            CollectionAssert.AreEqual(new[] { b }, d.Objects);
            Assert.AreEqual(0, b.connectionsOfBox.Count);
            d.Click("undoButton");
            CollectionAssert.AreEquivalent(all, d.Objects);
            Assert.AreSame(link, association.attributeObjectConnection);
            CollectionAssert.AreEquivalent(new ConnectionsOnCanvas[] { association, link }, a.connectionsOfBox);
            d.Click("redoButton");
            CollectionAssert.AreEqual(new[] { b }, d.Objects);
        }

        [TestMethod]
        public void UndoAndRedoReverseAndRepeatCommands()
        {
            using var d = new FormDriver();
            d.Click("classButton");
            var c = (UMLClass)d.Objects.Single();
            d.Select(c);
            // The rename is an undo command separate from adding the class. The first undo
            // restores the name Class and the second removes the class.
            d.Enter("textBoxName", "Person");
            d.Keys(Keys.Control | Keys.Z);
            Assert.AreEqual("Class", c.nameOfClass.textInside);
            d.Keys(Keys.Control | Keys.Z);
            Assert.AreEqual(0, d.Objects.Count);
            // The redo button and Ctrl+Y redo in the original order: first the class comes back,
            // then the rename.
            d.Click("redoButton");
            d.Keys(Keys.Control | Keys.Y);
            CollectionAssert.AreEqual(new[] { c }, d.Objects);
            Assert.AreEqual("Person", c.nameOfClass.textInside);

            d.Select(c);
            // A press on the methods row of the selected class selects that row for the font
            // buttons.
            d.Press(new Point(c.x + 3, c.y + c.methodsOfClass.y + 3));
            // These three clicks are three commands: italic on, bold on, bold off. Undoing one
            // brings bold back, and undoing two clears bold but keeps italic.
            d.Click("buttonFontItalic");
            d.Click("buttonFontBold");
            d.Click("buttonFontBold");
            d.Click("undoButton");
            Assert.IsTrue(c.methodsOfClass.boldText && c.methodsOfClass.italicText);
            d.Click("undoButton");
            Assert.IsFalse(c.methodsOfClass.boldText);
            Assert.IsTrue(c.methodsOfClass.italicText);

            // Any new command after undos empties the redo stack.
            d.Click("naryButton");
            Assert.AreEqual(0, d.Get<Stack<UndoRedoInterface>>("redoCommandsStack").Count);
        }

        [TestMethod]
        public void CatModeMakesObjectsArrowsAndIdentifiers()
        {
            using var d = new FormDriver();
            // On an empty canvas, switching modes shows no dialog and only changes which tool
            // panel is visible.
            d.Click("buttonForCATmodeling");
            Assert.IsFalse(d.Canvas.isModelingUML());
            d.Click("buttonForUMLmodeling");
            Assert.IsTrue(d.Get<Panel>("panelUMLbuttons").Visible);
            d.Click("buttonForCATmodeling");
            Assert.IsTrue(d.Get<Panel>("panelCATbuttons").Visible);

            var boxes = new List<CATBoxObject>();
            foreach (var (name, x) in new[] { ("car", 20), ("wheel", 250), ("tyre", 480) })
            {
                d.Click("catObjectButton");
                var box = (CATBoxObject)d.Objects.Last();
                // Each box is dragged into place before it is named, so Enter on textBoxName names
                // the box the drag left selected.
                d.Drag(box, new Point(x, 200));
                d.Enter("textBoxName", name);
                boxes.Add(box);
            }
            Assert.AreEqual("wheel", boxes[1].textInside);
            d.Connect("arrowButton", boxes[0].pointsForConnection[1], boxes[1].pointsForConnection[3]);
            d.Connect("arrowButton", boxes[1].pointsForConnection[1], boxes[2].pointsForConnection[3]);
            // The first arrow is the one from car to wheel.
            var arrow = d.Objects.OfType<CATConnectionArrow>().First();
            Assert.AreSame(boxes[1], arrow.endPoint.onObject);

            d.Press(new Point(arrow.startPoint.x + 20, arrow.startPoint.y));
            Assert.AreSame(arrow, d.Selected);
            // PerformClick on a radio button sets the kind of the selected arrow.
            d.Get<RadioButton>("radioButtonISA").PerformClick();
            Assert.AreEqual(CATArrowOptions.ISA, arrow.arrowSpecification);
            d.Get<RadioButton>("radioButtonNOTHING").PerformClick();
            Assert.AreEqual(CATArrowOptions.NOTHING, arrow.arrowSpecification);

            d.Select(boxes[0]);
            // car reaches wheel and tyre along outgoing arrows, so that identifier is accepted.
            // engine names no box, so it is refused with a Warning and the old text stays.
            d.Enter("textBoxCATIdentifier", "wheel; tyre;");
            Assert.AreEqual("wheel; tyre;", boxes[0].identifier.textInside);
            string shown = d.Answer("OK", () => d.Enter("textBoxCATIdentifier", "engine;"));
            StringAssert.Contains(shown, "Warning");
            Assert.AreEqual("wheel; tyre;", boxes[0].identifier.textInside);
        }

        [TestMethod]
        public void CatOnAUmlCanvasTranslatesIntoANewTab()
        {
            using var d = new FormDriver();
            d.TwoClassesWithAssociation(out _, out _);
            var uml = d.Objects;

            // Choosing CAT mode on a non-empty UML canvas asks first. Yes translates the canvas
            // into a new, second tab with its own object list.
            d.Answer("Yes", () => d.Click("buttonForCATmodeling"));
            Assert.AreEqual(2, d.Get<TabControl>("tabControlForCanvases").TabCount);
            Assert.AreNotSame(uml, d.Objects);
            Assert.IsFalse(d.Canvas.isModelingUML());
            Assert.IsTrue(d.Get<Panel>("panelCATbuttons").Visible);
            // Each class gives a box with its name and a "+ attribute" box. The association gives
            // a fifth box with null text, and two ROLE arrows.
            CollectionAssert.AreEquivalent(new[] { "Class", "Class", "+ attribute", "+ attribute", null },
                d.Objects.OfType<CATBoxObject>().Select(x => x.textInside).ToList());
            Assert.AreEqual(2, d.Objects.OfType<CATConnectionArrow>().Count(x => x.arrowSpecification == CATArrowOptions.ROLE));

            // Asking for UML mode on the CAT canvas only shows a message whose text includes the
            // title checked here, and the canvas stays in CAT mode.
            string shown = d.Answer("OK", () => d.Click("buttonForUMLmodeling"));
            StringAssert.Contains(shown, "Traslation CAT to UML");
            Assert.IsFalse(d.Canvas.isModelingUML());
            // Choosing CAT mode again on the translated canvas leaves the tab count at 2.
            d.Answer("Yes", () => d.Click("buttonForCATmodeling"));
            Assert.AreEqual(2, d.Get<TabControl>("tabControlForCanvases").TabCount);
        }

        [TestMethod]
        public void TabsKeepTheirOwnCanvases()
        {
            using var d = new FormDriver();
            TabControl tabs = d.Get<TabControl>("tabControlForCanvases");
            d.Click("classButton");
            OpenedCanvas first = d.Canvas;
            // Ctrl+T adds a second, empty tab and selects it.
            d.Keys(Keys.Control | Keys.T);
            Assert.AreEqual(2, tabs.TabCount);
            Assert.AreEqual(0, d.Objects.Count);
            d.Click("buttonForCATmodeling");
            d.Click("catObjectButton");

            // Selecting tab 0 brings back its own canvas, its class and the UML panel.
            tabs.SelectedIndex = 0;
            Assert.AreSame(first, d.Canvas);
            Assert.IsInstanceOfType(d.Objects.Single(), typeof(UMLClass));
            Assert.IsTrue(d.Get<Panel>("panelUMLbuttons").Visible);
            // Clear empties the canvas, and an undo after it does not bring the class back.
            d.Menu("clearToolStripMenuItem");
            Assert.AreEqual(0, d.Objects.Count);
            d.Click("undoButton");
            Assert.AreEqual(0, d.Objects.Count);

            tabs.SelectedIndex = 1;
            Assert.IsFalse(d.Canvas.isModelingUML());
            // Each tab keeps its own undo history: undo here removes the CAT box added on this
            // tab.
            d.Click("undoButton");
            Assert.AreEqual(0, d.Objects.Count);

            // Ctrl+W on the changed tab asks whether to save. Answering No closes it, and tab 0
            // becomes current again.
            StringAssert.Contains(d.Answer("No", () => d.Keys(Keys.Control | Keys.W)), "Save file");
            Assert.AreEqual(1, tabs.TabCount);
            Assert.AreSame(first, d.Canvas);
            d.Click("classButton");
            Assert.AreEqual(1, first.ObjectsOnCanvas.Count);
            // Closing the only tab leaves a fresh, empty canvas in its place, so the tab count
            // stays 1.
            d.Answer("No", () => d.Menu("closeCanvasToolStripMenuItem"));
            Assert.AreEqual(1, tabs.TabCount);
            Assert.AreNotSame(first, d.Canvas);
            Assert.AreEqual(0, d.Objects.Count);
        }

        [TestMethod]
        public void ExitCancelledAtTheSavePromptKeepsTheWindow()
        {
            using var d = new FormDriver();
            // Two dialogs are answered in turn: Yes to the saving prompt, then Cancel on the
            // dialog that follows. That Cancel must abort the exit and leave the window visible.
            StringAssert.Contains(d.Answer(new[] { "Yes", "Cancel" }, () => d.Menu("exitToolStripMenuItem")), "saving canvases");
            Assert.IsTrue(d.Form.Visible);
        }

        [TestMethod]
        public void SaveWritesJsonThatOpensIntoANewTab()
        {
            using var d = new FormDriver();
            var association = d.TwoClassesWithAssociation(out _, out _);
            d.AssociationClass(association, out _);
            // A GUID in the temp file name keeps runs apart, and the finally block deletes the
            // file.
            string path = Path.Combine(Path.GetTempPath(), "umlcat-" + Guid.NewGuid() + ".json");
            try
            {
                // Once the canvas has a file path, Ctrl+S writes to it without showing a file
                // dialog.
                d.Canvas.setFilePath(path);
                d.Keys(Keys.Control | Keys.S);

                // what Open file does with the file chosen in its dialog
                var settings = (JsonSerializerSettings)d.Call("getJsonSerializerSettings");
                var loaded = JsonConvert.DeserializeObject<List<EveryObjectOnCanvas>>(File.ReadAllText(path), settings);
                d.Call("AddNewCanvas", path, loaded, MyHelpers.isListOfObjectsToDrawOnCanvasModelingUML(loaded));

                Assert.AreEqual(Path.GetFileName(path), d.Get<TabControl>("tabControlForCanvases").SelectedTab.Text);
                // The 8 objects are the two classes, the association and its three labels, the
                // third class and the attribute link.
                Assert.AreEqual(8, d.Objects.Count);
                association = d.Objects.OfType<UMLAssociation>().Single();
                var classes = d.Objects.OfType<UMLClass>().ToList();
                // References are rebuilt on load: the association's ends are the loaded class
                // objects themselves, and the link it holds is the loaded UMLAttribute.
                Assert.AreSame(classes[0], association.startPoint.onObject);
                Assert.AreSame(classes[1], association.endPoint.onObject);
                CollectionAssert.AreEqual(new[] { association }, classes[0].connectionsOfBox);
                Assert.AreSame(d.Objects.OfType<UMLAttribute>().Single(), association.attributeObjectConnection);
                // The association's name is itself one of the loaded TextAreas in the object list.
                Assert.AreSame(association.name, d.Objects.OfType<TextArea>().First(t => t == association.name));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [TestMethod]
        public void OpenRefusesMixedOrForeignFiles()
        {
            using var d = new FormDriver();
            var settings = (JsonSerializerSettings)d.Call("getJsonSerializerSettings");
            // A list holding both a UML class and a CAT box serializes and loads, but the mode
            // check then throws ArgumentException.
            string mixed = JsonConvert.SerializeObject(new List<EveryObjectOnCanvas> { new UMLClass(), new CATBoxObject() }, settings);
            var loaded = JsonConvert.DeserializeObject<List<EveryObjectOnCanvas>>(mixed, settings);
            // Open file takes ArgumentException for "UML and CAT cannot be mixed."
            Assert.ThrowsException<ArgumentException>(() => MyHelpers.isListOfObjectsToDrawOnCanvasModelingUML(loaded));
            // and any other for "Opening file problem."
            Assert.ThrowsException<JsonSerializationException>(() => JsonConvert.DeserializeObject<List<EveryObjectOnCanvas>>("{\"name\": 1}", settings));
        }
    }
}
