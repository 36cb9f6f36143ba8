using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace UMLCATeditor.Tests
{
    [TestClass]
    public class Form1JobsTests
    {
        [TestMethod]
        public void StartOpensOneEmptyUmlTab()
        {
            using var d = new FormDriver();
            TabControl tabs = d.Get<TabControl>("tabControlForCanvases");
            Assert.AreEqual(1, tabs.TabCount);
            Assert.AreEqual("withoutName_1", tabs.SelectedTab.Text);
            Assert.AreEqual(0, d.Objects.Count);
            Assert.IsTrue(d.Canvas.isModelingUML());
            Assert.IsTrue(d.Get<Panel>("panelUMLbuttons").Visible);
            Assert.IsFalse(d.Get<Panel>("panelCATbuttons").Visible);
        }
    }
}
