using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace UMLCATeditor.Tests
{
    [TestClass]
    public class CATBoxObjectTests
    {
        [TestMethod]
        public void setIdentifierTest()
        {
            //we assume there are identifiers a, b, c, d, and x, cannot change during the test
            CATBoxObject CATBox = new CATBoxObject("X", 5, 5, 20, 20);
            // The identifier set is fixed for the whole test, so each result depends only on the
            // entry string.
            HashSet<string> CATvalues = new HashSet<string>() { "a", "b", "c", "d", "x" };
            CATBox.SetPossibleIdentifiers(CATvalues);

            //not selected
            Assert.AreEqual(CATBox.identifier.textInside, "ɛ;");

            //single selection
            Assert.IsTrue(CATBox.setIdentifier("x;")); //one should be able to select from hashset
            Assert.IsFalse(CATBox.setIdentifier("x")); //not a valid format, needs to end in ;
            Assert.IsTrue(CATBox.setIdentifier(";")); //to clear
            Assert.IsFalse(CATBox.setIdentifier("")); //not a valid format, should end in ;

            //multiple selections (3)
            Assert.IsTrue(CATBox.setIdentifier("x; a&&b; c &&d;")); //one should be able to select from hashset
            // A combination needs identifiers on both sides of &&; a single & is rejected.
            Assert.IsFalse(CATBox.setIdentifier("x; &d;")); //one should select two adjacent identifiers
            Assert.IsFalse(CATBox.setIdentifier("x; &&d;")); //second identifier missing
            Assert.IsTrue(CATBox.setIdentifier("d;"));
            // Identifiers must be separated by ; and a space alone is not accepted.
            Assert.IsFalse(CATBox.setIdentifier("x d;"));
            // Dropping an identifier set by the previous call must succeed.
            Assert.IsTrue(CATBox.setIdentifier("x; d;")); //Removal, important, since it was set in the previous one
            Assert.IsTrue(CATBox.setIdentifier("ɛ;")); //To clear (Default option)
        }
    }
}
