/*
 * Builds small UML canvases directly, without the form, and checks what TranslateFromUMLToCAT
 * makes of them. Class names and their "+ attribute" text become CAT boxes. An association becomes
 * a box with two ROLE arrows to its ends, unless an association class takes that box's place.
 * Aggregation and composition become one NOTHING arrow running from the end class to the start
 * class, and inheritance becomes one ISA arrow from start to end. A canvas holding any CAT object
 * gives null.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace UMLCATeditor.Tests
{
    [TestClass]
    public class UMLandCATtranslatorTests
    {
        private static UMLClass Class(string name, int x)
        {
            // All classes share y 200 and differ only by x. ModifiedOrMovedBox is called after the
            // position and name are set, before the class is joined to anything.
            var c = new UMLClass { x = x, y = 200 };
            c.nameOfClass.textInside = name;
            c.ModifiedOrMovedBox();
            return c;
        }

        // joins a connection to its two ends, as Form1 does when the second point is clicked
        private static T Join<T>(T connection) where T : ConnectionsOnCanvas
        {
            connection.startPoint.onObject.AddConnection(connection);
            connection.endPoint.onObject.AddConnection(connection);
            return connection;
        }

        /// <summary>
        /// Single fails the test if no box, or more than one, carries the name.
        /// </summary>
        private static CATBoxObject Box(List<EveryObjectOnCanvas> cat, string name) =>
            cat.OfType<CATBoxObject>().Single(b => b.textInside == name);

        [TestMethod]
        public void AssociationBecomesAMiddleBoxWithTwoRoleArrows()
        {
            UMLClass a = Class("A", 20), b = Class("B", 400), c = Class("C", 200);
            var association = Join(new UMLAssociation(a.pointsForConnection[1], b.pointsForConnection[3]));
            // SetName gives the association's name label the text that its middle box in CAT
            // should carry.
            association.SetName("owns");
            var uml = new List<EveryObjectOnCanvas> { a, b, association, association.name };

            var cat = new UMLandCATtranslator().TranslateFromUMLToCAT(uml);
            CATBoxObject middle = Box(cat, "owns");
            var roles = cat.OfType<CATConnectionArrow>().Where(x => x.arrowSpecification == CATArrowOptions.ROLE).ToList();
            // Every ROLE arrow starts at the middle box, and their ends are exactly the boxes for
            // A and B.
            Assert.IsTrue(roles.All(x => x.startPoint.onObject == middle));
            CollectionAssert.AreEquivalent(new[] { Box(cat, "A"), Box(cat, "B") }, roles.Select(x => x.endPoint.onObject).ToList());
            // Each class's default "+ attribute" text becomes a box of its own, one for each
            // class.
            Assert.AreEqual(2, cat.Count(x => x is CATBoxObject box && box.textInside == "+ attribute"));

            // an association class takes the middle box's place
            var link = Join(new UMLAttribute(association.pointForAttributes, c.pointsForConnection[2]));
            uml.AddRange(new EveryObjectOnCanvas[] { c, link });
            // A fresh translator runs over the extended list. Box c replaces the "owns" box and
            // takes the two ROLE arrows to A and B.
            cat = new UMLandCATtranslator().TranslateFromUMLToCAT(uml);
            Assert.IsFalse(cat.OfType<CATBoxObject>().Any(x => x.textInside == "owns"));
            CATBoxObject associationClass = Box(cat, "C");
            var classRoles = associationClass.connectionsOfBox.Cast<CATConnectionArrow>().Where(x => x.arrowSpecification == CATArrowOptions.ROLE).ToList();
            CollectionAssert.AreEquivalent(new[] { Box(cat, "A"), Box(cat, "B") }, classRoles.Select(x => x.endPoint.onObject).ToList());
        }

        [TestMethod]
        public void WholePartAndInheritanceBecomeSingleArrows()
        {
            var cases = new (Func<PointOfObjectForConnection, PointOfObjectForConnection, ConnectionsOnCanvas> make, CATArrowOptions kind, bool reversed)[]
            {
                ((s, e) => new UMLAggregation(s, e), CATArrowOptions.NOTHING, true),
                ((s, e) => new UMLComposition(s, e), CATArrowOptions.NOTHING, true),
                ((s, e) => new UMLInheritance(s, e), CATArrowOptions.ISA, false),
            };
            foreach (var (make, kind, reversed) in cases)
            {
                UMLClass a = Class("A", 20), b = Class("B", 400);
                var connection = Join(make(a.pointsForConnection[1], b.pointsForConnection[3]));
                var cat = new UMLandCATtranslator().TranslateFromUMLToCAT(new List<EveryObjectOnCanvas> { a, b, connection });

                // The filter drops arrows that start and end at the same box, and any arrow
                // touching a box with a multi-letter name, such as the "+ attribute" boxes. That
                // leaves the single arrow between A and B.
                CATConnectionArrow arrow = cat.OfType<CATConnectionArrow>().Single(x => x.startPoint.onObject != x.endPoint.onObject
                    && ((CATBoxObject)x.startPoint.onObject).textInside.Length == 1 && ((CATBoxObject)x.endPoint.onObject).textInside.Length == 1);
                Assert.AreEqual(kind, arrow.arrowSpecification);
                // Aggregation and composition arrows are expected to run from B to A, the reverse
                // of the UML start and end. Inheritance keeps the A to B direction.
                Assert.AreSame(Box(cat, reversed ? "B" : "A"), arrow.startPoint.onObject);
                Assert.AreSame(Box(cat, reversed ? "A" : "B"), arrow.endPoint.onObject);
                CollectionAssert.Contains(Box(cat, "A").connectionsOfBox, arrow);
            }
        }

        [TestMethod]
        public void CatOrMixedCanvasIsNotTranslated()
        {
            var translator = new UMLandCATtranslator();
            // The result is null, not an empty list, when the canvas holds a CAT box, whether
            // alone or mixed with UML.
            Assert.IsNull(translator.TranslateFromUMLToCAT(new List<EveryObjectOnCanvas> { new CATBoxObject() }));
            Assert.IsNull(translator.TranslateFromUMLToCAT(new List<EveryObjectOnCanvas> { new CATBoxObject(), new UMLClass() }));
        }
    }
}
