/*
 * Holds the state of one open editor tab: the objects drawn on it, undo and redo stacks, the file
 * path, and whether it models UML or CAT. The constructors differ only in which of the object
 * list, path and mode they are given, and each starts with empty undo and redo stacks. setFilePath
 * also renames the tab.
 */
using System.IO;

namespace UMLCATeditor
{
    public class OpenedCanvas
    {
        public List<EveryObjectOnCanvas> ObjectsOnCanvas { get; set; }
        public Stack<UndoRedoInterface> undoStack;
        public Stack<UndoRedoInterface> redoStack;
        private string filePath;
        private bool modelingUML;
        public readonly TabPage myTabPage;

        public OpenedCanvas(TabPage tabPage)
        {
            ObjectsOnCanvas = new List<EveryObjectOnCanvas>();
            modelingUML = true;
            filePath = "";
            myTabPage = tabPage;
            undoStack = new Stack<UndoRedoInterface>();
            redoStack = new Stack<UndoRedoInterface>();
        }
        public OpenedCanvas(TabPage tabPage, List<EveryObjectOnCanvas> l, string filePath,bool modelingUML)
        {
            // The given list is stored by reference, so later changes made through ObjectsOnCanvas
            // also appear in the caller's list.
            ObjectsOnCanvas = l;
            this.modelingUML = modelingUML;
            this.filePath = filePath;
            myTabPage = tabPage;
            undoStack = new Stack<UndoRedoInterface>();
            redoStack = new Stack<UndoRedoInterface>();
        }
        public OpenedCanvas(TabPage tabPage, List<EveryObjectOnCanvas> l, bool modelingUML)
        {
            ObjectsOnCanvas = l;
            this.modelingUML = modelingUML;
            this.filePath = "";
            myTabPage = tabPage;
            undoStack = new Stack<UndoRedoInterface>();
            redoStack = new Stack<UndoRedoInterface>();
        }
        public void setFilePath(string filePath)
        { 
            this.filePath = filePath;
            // The tab shows only the file name with its extension; for example, a path ending in
            // shop.uml labels the tab shop.uml.
            myTabPage.Text = Path.GetFileName(filePath);
        }
        public string getFilePath()
        {
            return filePath;
        }
        public bool isModelingUML()
        {
            return modelingUML;
        }
        /// <summary>
        /// Only the flag changes here; objects already on the canvas are left as they are.
        /// </summary>
        public void modelingModeUML()
        {
            modelingUML = true;
        }
        public void modelingModeCAT()
        {
            modelingUML = false;
        } 
    }
}
