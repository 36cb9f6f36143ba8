/*
 * Builds four CAT boxes joined by arrows, runs setPossibleIdentifiers over the canvas, then checks
 * which identifier strings each box accepts. A box may name only boxes it reaches along outgoing
 * arrows, so adding a closing arrow and running the computation again widens what each box
 * accepts.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace UMLCATeditor.Tests
{
    [TestClass]
    public class CatModelIdetifiersTests
    {
        [TestMethod]
        public void IdentifiersFollowOutgoingArrowsOnly()
        {
            var names = new[] { "a", "b", "c", "d" };
            // The boxes sit 150 apart in x (0, 150, 300, 450) and are 100 wide, so none overlap.
            var boxes = names.Select((n, i) => new CATBoxObject(n, i * 150, 10, 100, 20)).ToList();
            var canvas = new List<EveryObjectOnCanvas>(boxes);
            // a -> b -> c, and d -> b
            foreach (var (from, to) in new[] { (0, 1), (1, 2), (3, 1) })
            {
                // Each arrow runs from point 1 of the source box to point 3 of the target box. It
                // is added to both boxes and to the canvas, so both ends list it.
                var arrow = new CATConnectionArrow(boxes[from].pointsForConnection[1], boxes[to].pointsForConnection[3]);
                boxes[from].AddConnection(arrow);
                boxes[to].AddConnection(arrow);
                canvas.Add(arrow);
            }
            new CatModelIdetifiers().setPossibleIdentifiers(canvas);

            Assert.IsTrue(boxes[0].setIdentifier("a; b && c;"));
            Assert.IsTrue(boxes[3].setIdentifier("c;"));
            Assert.IsTrue(boxes[1].setIdentifier("c;"));
            // b reaches only c, and c has no outgoing arrow, so naming a from b or b from c is
            // refused.
            Assert.IsFalse(boxes[1].setIdentifier("a;"));
            Assert.IsFalse(boxes[2].setIdentifier("b;"));

            // On the cycle a -> b -> c -> a every box reaches the other two.
            var arrowBack = new CATConnectionArrow(boxes[2].pointsForConnection[1], boxes[0].pointsForConnection[3]);
            boxes[2].AddConnection(arrowBack);
            boxes[0].AddConnection(arrowBack);
            canvas.Add(arrowBack);
            new CatModelIdetifiers().setPossibleIdentifiers(canvas);
            Assert.IsTrue(boxes[0].setIdentifier("c;"));
            Assert.IsTrue(boxes[1].setIdentifier("a;"));
        }
    }
}
