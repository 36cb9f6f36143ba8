using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace UMLCATeditor.Tests
{
    /// <summary>
    /// Test helper: the real Form1, shown, with its private designer fields and handlers reached
    /// by reflection, the way a user reaches them through the window.
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly Form1 Form = new Form1();
        private readonly System.Windows.Forms.Timer dialogWatch = new System.Windows.Forms.Timer { Interval = 100 };

        public FormDriver()
        {
            dialogWatch.Tick += AnswerDialog;
            dialogWatch.Start();
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string field) => (T)typeof(Form1).GetField(field, Private).GetValue(Form);

        public object Call(string method, params object[] args) =>
            typeof(Form1).GetMethods(Private).Single(m => m.Name == method && m.GetParameters().Length == args.Length
                && m.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok))
            .Invoke(Form, args);

        public List<EveryObjectOnCanvas> Objects => Get<List<EveryObjectOnCanvas>>("objectsToDrawOnCanvas");
        public OpenedCanvas Canvas => Get<OpenedCanvas>("actualWorkingCanvas");
        public EveryObjectOnCanvas Selected => Get<EveryObjectOnCanvas>("clickedObject");

        public void Click(string button) => Get<Button>(button).PerformClick();

        public void Menu(string item) => Get<ToolStripMenuItem>(item).PerformClick();

        public void Keys(Keys keys) => Call("Form1_KeyDown", Form, new KeyEventArgs(keys));

        /// <summary>Types the text into the box and presses Enter there.</summary>
        public void Enter(string textBox, string text)
        {
            Get<TextBox>(textBox).Text = text;
            Call(textBox + "_KeyDown", Form, new KeyEventArgs(System.Windows.Forms.Keys.Enter));
        }

        public void Mouse(string handler, Point p, MouseButtons button = MouseButtons.Left) =>
            Call("panelForDrawing_" + handler, Form, new MouseEventArgs(button, 1, p.X, p.Y, 0));

        /// <summary>Left press on the canvas, then the properties panel repaints as in the window.</summary>
        public void Press(Point p)
        {
            Mouse("MouseDown", p);
            Mouse("MouseUp", p);
            Application.DoEvents();
        }

        /// <summary>Selects a box by a press inside it, away from its border (a second press on a
        /// selected class would select its row).</summary>
        public void Select(BoxObjectsOnCanvas box)
        {
            if (Selected != box) Press(new Point(box.x + 3, box.y + 3));
        }

        /// <summary>Adds a class with the Class tool and drags it to the given place.</summary>
        public UMLClass AddClass(int x, int y)
        {
            Click("classButton");
            var c = (UMLClass)Objects.Last();
            Drag(c, new Point(x, y));
            return c;
        }

        /// <summary>Two classes side by side, joined with the association tool.</summary>
        public UMLAssociation TwoClassesWithAssociation(out UMLClass a, out UMLClass b)
        {
            a = AddClass(20, 300);
            b = AddClass(400, 300);
            Connect("associationButton", a.pointsForConnection[1], b.pointsForConnection[3]);
            return Objects.OfType<UMLAssociation>().Single();
        }

        /// <summary>A third class above, linked to the association's midpoint with the attribute tool.</summary>
        public UMLAttribute AssociationClass(UMLAssociation association, out UMLClass c)
        {
            c = AddClass(210, 50);
            Connect("attributeButton", association.pointForAttributes, c.pointsForConnection[2]);
            return Objects.OfType<UMLAttribute>().Single();
        }

        /// <summary>Selects the box, then drags it with the right button pressed inside it.</summary>
        public void Drag(BoxObjectsOnCanvas box, Point to)
        {
            Select(box);
            Point inside = new Point(box.x + 3, box.y + 3);
            Mouse("MouseDown", inside, MouseButtons.Right);
            Mouse("MouseMove", to, MouseButtons.Right);
            Mouse("MouseUp", to, MouseButtons.Right);
        }

        public static Point Centre(PointOfObjectForConnection point) => new Point(point.x + 2, point.y + 2);

        /// <summary>A connection tool, then its two connection points, as the user clicks them.</summary>
        public void Connect(string tool, PointOfObjectForConnection from, PointOfObjectForConnection to)
        {
            Click(tool);
            Press(Centre(from));
            Press(Centre(to));
        }

        public string Answer(string buttonText, Action action) => Answer(new[] { buttonText }, action);

        /// <summary>
        /// Runs an action that opens modal dialogs and answers them in turn by pressing the buttons
        /// with the given texts. Returns the texts the last dialog showed (its title among them).
        /// </summary>
        public string Answer(string[] buttonTexts, Action action)
        {
            answers = new Queue<string>(buttonTexts);
            shown = null;
            action();
            answers.Clear();
            return shown;
        }

        private Queue<string> answers = new Queue<string>();
        private string shown;

        /// <summary>
        /// Runs inside a dialog's modal loop: answers it as Answer asked, or closes a dialog that no
        /// test expected, so that no test waits on a dialog.
        /// </summary>
        private void AnswerDialog(object sender, EventArgs e)
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form && f.Visible);
            if (dialog == null) return;
            shown = string.Join("\n", Descendants(dialog).Where(c => c is not Button).Select(c => c.Text).Append(dialog.Text));
            string answer = answers.Count > 0 ? answers.Dequeue() : null;
            Button button = Descendants(dialog).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer);
            if (button != null) button.PerformClick(); else dialog.Close();
            if (answer == null) unexpected = shown;
        }

        private string unexpected;

        private static IEnumerable<Control> Descendants(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => Descendants(x).Prepend(x));

        public void Dispose()
        {
            dialogWatch.Dispose();
            Form.Dispose();
            if (unexpected != null) throw new InvalidOperationException("A dialog no test expected: " + unexpected);
        }
    }
}
