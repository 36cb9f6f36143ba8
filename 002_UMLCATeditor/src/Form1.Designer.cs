namespace UMLCATeditor
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.classButton = new System.Windows.Forms.Button();
            this.associationButton = new System.Windows.Forms.Button();
            this.inheritanceButton = new System.Windows.Forms.Button();
            this.agregationButton = new System.Windows.Forms.Button();
            this.compositionButton = new System.Windows.Forms.Button();
            this.attributeButton = new System.Windows.Forms.Button();
            this.naryButton = new System.Windows.Forms.Button();
            this.undoButton = new System.Windows.Forms.Button();
            this.redoButton = new System.Windows.Forms.Button();
            this.eraseButton = new System.Windows.Forms.Button();
            this.panelForDrawing = new System.Windows.Forms.Panel();
            this.panelProperties = new System.Windows.Forms.Panel();
            this.labelMultiplicity = new System.Windows.Forms.Label();
            this.textBoxCATIdentifier = new System.Windows.Forms.TextBox();
            this.labelCATIdentifier = new System.Windows.Forms.Label();
            this.labelObjectInside = new System.Windows.Forms.Label();
            this.textBoxRightMultiplicity = new System.Windows.Forms.TextBox();
            this.textBoxLeftMultiplicity = new System.Windows.Forms.TextBox();
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.labelClassInside = new System.Windows.Forms.Label();
            this.labelAssociationName = new System.Windows.Forms.Label();
            this.textBoxAssociationName = new System.Windows.Forms.TextBox();
            this.textBoxMethods = new System.Windows.Forms.TextBox();
            this.textBoxAttributes = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelHeight = new System.Windows.Forms.Label();
            this.buttonFontItalic = new System.Windows.Forms.Button();
            this.buttonLineColor = new System.Windows.Forms.Button();
            this.buttonBackgroundColor = new System.Windows.Forms.Button();
            this.buttonFontBold = new System.Windows.Forms.Button();
            this.groupBoxCATArrowSpecification = new System.Windows.Forms.GroupBox();
            this.radioButtonNOTHING = new System.Windows.Forms.RadioButton();
            this.radioButtonROLE = new System.Windows.Forms.RadioButton();
            this.radioButtonISA = new System.Windows.Forms.RadioButton();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeCanvasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cATToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.howUseEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.timerForMovingObjects = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelUMLbuttons = new System.Windows.Forms.Panel();
            this.panelCATbuttons = new System.Windows.Forms.Panel();
            this.catObjectButton = new System.Windows.Forms.Button();
            this.arrowButton = new System.Windows.Forms.Button();
            this.buttonForUMLmodeling = new System.Windows.Forms.Button();
            this.buttonForCATmodeling = new System.Windows.Forms.Button();
            this.tabControlForCanvases = new System.Windows.Forms.TabControl();
            this.panelProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
            this.groupBoxCATArrowSpecification.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.panelUMLbuttons.SuspendLayout();
            this.panelCATbuttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // classButton
            // 
            this.classButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.classButton.Image = ((System.Drawing.Image)(resources.GetObject("classButton.Image")));
            this.classButton.Location = new System.Drawing.Point(89, 7);
            this.classButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.classButton.Name = "classButton";
            this.classButton.Size = new System.Drawing.Size(105, 95);
            this.classButton.TabIndex = 1;
            this.classButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.classButton.UseVisualStyleBackColor = false;
            this.classButton.Click += new System.EventHandler(this.classButton_Click);
            this.classButton.MouseHover += new System.EventHandler(this.classButton_MouseHover);
            // 
            // associationButton
            // 
            this.associationButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.associationButton.Image = ((System.Drawing.Image)(resources.GetObject("associationButton.Image")));
            this.associationButton.Location = new System.Drawing.Point(3, 116);
            this.associationButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.associationButton.Name = "associationButton";
            this.associationButton.Size = new System.Drawing.Size(130, 25);
            this.associationButton.TabIndex = 2;
            this.associationButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.associationButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.associationButton.UseVisualStyleBackColor = false;
            this.associationButton.Click += new System.EventHandler(this.associationButton_Click);
            this.associationButton.MouseHover += new System.EventHandler(this.associationButton_MouseHover);
            // 
            // inheritanceButton
            // 
            this.inheritanceButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.inheritanceButton.Image = ((System.Drawing.Image)(resources.GetObject("inheritanceButton.Image")));
            this.inheritanceButton.Location = new System.Drawing.Point(3, 182);
            this.inheritanceButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.inheritanceButton.Name = "inheritanceButton";
            this.inheritanceButton.Size = new System.Drawing.Size(130, 40);
            this.inheritanceButton.TabIndex = 3;
            this.inheritanceButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.inheritanceButton.UseVisualStyleBackColor = false;
            this.inheritanceButton.Click += new System.EventHandler(this.inheritanceButton_Click);
            this.inheritanceButton.MouseHover += new System.EventHandler(this.inheritanceButton_MouseHover);
            // 
            // agregationButton
            // 
            this.agregationButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.agregationButton.Image = ((System.Drawing.Image)(resources.GetObject("agregationButton.Image")));
            this.agregationButton.Location = new System.Drawing.Point(3, 230);
            this.agregationButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.agregationButton.Name = "agregationButton";
            this.agregationButton.Size = new System.Drawing.Size(130, 40);
            this.agregationButton.TabIndex = 4;
            this.agregationButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.agregationButton.UseVisualStyleBackColor = false;
            this.agregationButton.Click += new System.EventHandler(this.agregationButton_Click);
            this.agregationButton.MouseHover += new System.EventHandler(this.agregationButton_MouseHover);
            // 
            // compositionButton
            // 
            this.compositionButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.compositionButton.Image = ((System.Drawing.Image)(resources.GetObject("compositionButton.Image")));
            this.compositionButton.Location = new System.Drawing.Point(3, 278);
            this.compositionButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.compositionButton.Name = "compositionButton";
            this.compositionButton.Size = new System.Drawing.Size(130, 40);
            this.compositionButton.TabIndex = 5;
            this.compositionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.compositionButton.UseVisualStyleBackColor = false;
            this.compositionButton.Click += new System.EventHandler(this.compositionButton_Click);
            this.compositionButton.MouseHover += new System.EventHandler(this.compositionButton_MouseHover);
            // 
            // attributeButton
            // 
            this.attributeButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.attributeButton.Image = ((System.Drawing.Image)(resources.GetObject("attributeButton.Image")));
            this.attributeButton.Location = new System.Drawing.Point(3, 149);
            this.attributeButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.attributeButton.Name = "attributeButton";
            this.attributeButton.Size = new System.Drawing.Size(130, 25);
            this.attributeButton.TabIndex = 6;
            this.attributeButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.attributeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.attributeButton.UseVisualStyleBackColor = false;
            this.attributeButton.Click += new System.EventHandler(this.attributeButton_Click);
            this.attributeButton.MouseHover += new System.EventHandler(this.attributeButton_MouseHover);
            // 
            // naryButton
            // 
            this.naryButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.naryButton.Image = ((System.Drawing.Image)(resources.GetObject("naryButton.Image")));
            this.naryButton.Location = new System.Drawing.Point(3, 12);
            this.naryButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.naryButton.Name = "naryButton";
            this.naryButton.Size = new System.Drawing.Size(80, 85);
            this.naryButton.TabIndex = 7;
            this.naryButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.naryButton.UseVisualStyleBackColor = false;
            this.naryButton.Click += new System.EventHandler(this.naryButton_Click);
            this.naryButton.MouseHover += new System.EventHandler(this.naryButton_MouseHover);
            // 
            // undoButton
            // 
            this.undoButton.BackColor = System.Drawing.Color.PowderBlue;
            this.undoButton.Location = new System.Drawing.Point(3, 64);
            this.undoButton.Name = "undoButton";
            this.undoButton.Size = new System.Drawing.Size(60, 30);
            this.undoButton.TabIndex = 8;
            this.undoButton.Text = "Undo";
            this.undoButton.UseVisualStyleBackColor = false;
            this.undoButton.Click += new System.EventHandler(this.undoButton_Click);
            // 
            // redoButton
            // 
            this.redoButton.BackColor = System.Drawing.Color.PowderBlue;
            this.redoButton.Location = new System.Drawing.Point(69, 64);
            this.redoButton.Name = "redoButton";
            this.redoButton.Size = new System.Drawing.Size(60, 30);
            this.redoButton.TabIndex = 9;
            this.redoButton.Text = "Redo";
            this.redoButton.UseVisualStyleBackColor = false;
            this.redoButton.Click += new System.EventHandler(this.redoButton_Click);
            // 
            // eraseButton
            // 
            this.eraseButton.BackColor = System.Drawing.Color.PowderBlue;
            this.eraseButton.Location = new System.Drawing.Point(135, 64);
            this.eraseButton.Name = "eraseButton";
            this.eraseButton.Size = new System.Drawing.Size(60, 30);
            this.eraseButton.TabIndex = 11;
            this.eraseButton.Text = "Erase";
            this.eraseButton.UseVisualStyleBackColor = false;
            this.eraseButton.Click += new System.EventHandler(this.eraseButton_Click);
            // 
            // panelForDrawing
            // 
            this.panelForDrawing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelForDrawing.AutoScroll = true;
            this.panelForDrawing.BackColor = System.Drawing.Color.White;
            this.panelForDrawing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelForDrawing.Location = new System.Drawing.Point(206, 59);
            this.panelForDrawing.Name = "panelForDrawing";
            this.panelForDrawing.Size = new System.Drawing.Size(861, 585);
            this.panelForDrawing.TabIndex = 15;
            this.panelForDrawing.Paint += new System.Windows.Forms.PaintEventHandler(this.panelForDrawing_Paint);
            this.panelForDrawing.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelForDrawing_MouseDown);
            this.panelForDrawing.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelForDrawing_MouseMove);
            this.panelForDrawing.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelForDrawing_MouseUp);
            // 
            // panelProperties
            // 
            this.panelProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelProperties.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelProperties.Controls.Add(this.labelMultiplicity);
            this.panelProperties.Controls.Add(this.textBoxCATIdentifier);
            this.panelProperties.Controls.Add(this.labelCATIdentifier);
            this.panelProperties.Controls.Add(this.labelObjectInside);
            this.panelProperties.Controls.Add(this.textBoxRightMultiplicity);
            this.panelProperties.Controls.Add(this.textBoxLeftMultiplicity);
            this.panelProperties.Controls.Add(this.numericUpDownWidth);
            this.panelProperties.Controls.Add(this.numericUpDownHeight);
            this.panelProperties.Controls.Add(this.labelClassInside);
            this.panelProperties.Controls.Add(this.labelAssociationName);
            this.panelProperties.Controls.Add(this.textBoxAssociationName);
            this.panelProperties.Controls.Add(this.textBoxMethods);
            this.panelProperties.Controls.Add(this.textBoxAttributes);
            this.panelProperties.Controls.Add(this.textBoxName);
            this.panelProperties.Controls.Add(this.label1);
            this.panelProperties.Controls.Add(this.labelHeight);
            this.panelProperties.Controls.Add(this.buttonFontItalic);
            this.panelProperties.Controls.Add(this.buttonLineColor);
            this.panelProperties.Controls.Add(this.buttonBackgroundColor);
            this.panelProperties.Controls.Add(this.buttonFontBold);
            this.panelProperties.Controls.Add(this.groupBoxCATArrowSpecification);
            this.panelProperties.Location = new System.Drawing.Point(1070, 59);
            this.panelProperties.MinimumSize = new System.Drawing.Size(197, 585);
            this.panelProperties.Name = "panelProperties";
            this.panelProperties.Size = new System.Drawing.Size(197, 585);
            this.panelProperties.TabIndex = 23;
            this.panelProperties.Paint += new System.Windows.Forms.PaintEventHandler(this.panelProperties_Paint);
            // 
            // labelMultiplicity
            // 
            this.labelMultiplicity.AutoSize = true;
            this.labelMultiplicity.Location = new System.Drawing.Point(3, 508);
            this.labelMultiplicity.Name = "labelMultiplicity";
            this.labelMultiplicity.Size = new System.Drawing.Size(173, 20);
            this.labelMultiplicity.TabIndex = 44;
            this.labelMultiplicity.Text = "Multiplicity, Left && Right:";
            // 
            // textBoxCATIdentifier
            // 
            this.textBoxCATIdentifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCATIdentifier.Location = new System.Drawing.Point(3, 364);
            this.textBoxCATIdentifier.Name = "textBoxCATIdentifier";
            this.textBoxCATIdentifier.Size = new System.Drawing.Size(191, 27);
            this.textBoxCATIdentifier.TabIndex = 42;
            this.textBoxCATIdentifier.Text = "ɛ;";
            this.textBoxCATIdentifier.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCATIdentifier_KeyDown);
            // 
            // labelCATIdentifier
            // 
            this.labelCATIdentifier.AutoSize = true;
            this.labelCATIdentifier.Location = new System.Drawing.Point(3, 341);
            this.labelCATIdentifier.Name = "labelCATIdentifier";
            this.labelCATIdentifier.Size = new System.Drawing.Size(72, 20);
            this.labelCATIdentifier.TabIndex = 41;
            this.labelCATIdentifier.Text = "Identifier:";
            // 
            // labelObjectInside
            // 
            this.labelObjectInside.AutoSize = true;
            this.labelObjectInside.Location = new System.Drawing.Point(3, 200);
            this.labelObjectInside.Name = "labelObjectInside";
            this.labelObjectInside.Size = new System.Drawing.Size(56, 20);
            this.labelObjectInside.TabIndex = 40;
            this.labelObjectInside.Text = "Object:";
            // 
            // textBoxRightMultiplicity
            // 
            this.textBoxRightMultiplicity.Location = new System.Drawing.Point(100, 536);
            this.textBoxRightMultiplicity.MaxLength = 50;
            this.textBoxRightMultiplicity.Name = "textBoxRightMultiplicity";
            this.textBoxRightMultiplicity.Size = new System.Drawing.Size(82, 27);
            this.textBoxRightMultiplicity.TabIndex = 39;
            this.textBoxRightMultiplicity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxRightMultiplicity_KeyDown);
            // 
            // textBoxLeftMultiplicity
            // 
            this.textBoxLeftMultiplicity.Location = new System.Drawing.Point(3, 536);
            this.textBoxLeftMultiplicity.MaxLength = 50;
            this.textBoxLeftMultiplicity.Name = "textBoxLeftMultiplicity";
            this.textBoxLeftMultiplicity.Size = new System.Drawing.Size(82, 27);
            this.textBoxLeftMultiplicity.TabIndex = 38;
            this.textBoxLeftMultiplicity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxLeftMultiplicity_KeyDown);
            // 
            // numericUpDownWidth
            // 
            this.numericUpDownWidth.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownWidth.Location = new System.Drawing.Point(105, 164);
            this.numericUpDownWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new System.Drawing.Size(60, 27);
            this.numericUpDownWidth.TabIndex = 37;
            this.numericUpDownWidth.ValueChanged += new System.EventHandler(this.numericUpDownWidth_ValueChanged);
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.Increment = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDownHeight.Location = new System.Drawing.Point(105, 126);
            this.numericUpDownHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new System.Drawing.Size(60, 27);
            this.numericUpDownHeight.TabIndex = 36;
            this.numericUpDownHeight.ValueChanged += new System.EventHandler(this.numericUpDownHeight_ValueChanged);
            // 
            // labelClassInside
            // 
            this.labelClassInside.AutoSize = true;
            this.labelClassInside.Location = new System.Drawing.Point(3, 200);
            this.labelClassInside.Name = "labelClassInside";
            this.labelClassInside.Size = new System.Drawing.Size(45, 20);
            this.labelClassInside.TabIndex = 32;
            this.labelClassInside.Text = "Class:";
            // 
            // labelAssociationName
            // 
            this.labelAssociationName.AutoSize = true;
            this.labelAssociationName.Location = new System.Drawing.Point(3, 445);
            this.labelAssociationName.Name = "labelAssociationName";
            this.labelAssociationName.Size = new System.Drawing.Size(129, 20);
            this.labelAssociationName.TabIndex = 31;
            this.labelAssociationName.Text = "Association name:";
            // 
            // textBoxAssociationName
            // 
            this.textBoxAssociationName.Location = new System.Drawing.Point(3, 470);
            this.textBoxAssociationName.MaxLength = 320;
            this.textBoxAssociationName.Name = "textBoxAssociationName";
            this.textBoxAssociationName.Size = new System.Drawing.Size(182, 27);
            this.textBoxAssociationName.TabIndex = 30;
            this.textBoxAssociationName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxAssociationName_KeyDown);
            // 
            // textBoxMethods
            // 
            this.textBoxMethods.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMethods.Location = new System.Drawing.Point(3, 367);
            this.textBoxMethods.Multiline = true;
            this.textBoxMethods.Name = "textBoxMethods";
            this.textBoxMethods.Size = new System.Drawing.Size(191, 66);
            this.textBoxMethods.TabIndex = 29;
            this.textBoxMethods.Text = "Methods";
            this.textBoxMethods.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxMethods_KeyDown);
            // 
            // textBoxAttributes
            // 
            this.textBoxAttributes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAttributes.Location = new System.Drawing.Point(3, 295);
            this.textBoxAttributes.Multiline = true;
            this.textBoxAttributes.Name = "textBoxAttributes";
            this.textBoxAttributes.Size = new System.Drawing.Size(191, 66);
            this.textBoxAttributes.TabIndex = 28;
            this.textBoxAttributes.Text = "Attributes";
            this.textBoxAttributes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxAttributes_KeyDown);
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Location = new System.Drawing.Point(3, 223);
            this.textBoxName.Multiline = true;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(191, 66);
            this.textBoxName.TabIndex = 27;
            this.textBoxName.Text = "Name of class";
            this.textBoxName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxName_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 166);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 20);
            this.label1.TabIndex = 26;
            this.label1.Text = "Width:";
            // 
            // labelHeight
            // 
            this.labelHeight.AutoSize = true;
            this.labelHeight.Location = new System.Drawing.Point(28, 133);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(57, 20);
            this.labelHeight.TabIndex = 25;
            this.labelHeight.Text = "Height:";
            // 
            // buttonFontItalic
            // 
            this.buttonFontItalic.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonFontItalic.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
            this.buttonFontItalic.Location = new System.Drawing.Point(105, 48);
            this.buttonFontItalic.Name = "buttonFontItalic";
            this.buttonFontItalic.Size = new System.Drawing.Size(60, 30);
            this.buttonFontItalic.TabIndex = 1;
            this.buttonFontItalic.Text = "I";
            this.buttonFontItalic.UseVisualStyleBackColor = false;
            this.buttonFontItalic.Click += new System.EventHandler(this.buttonFontItalic_Click);
            // 
            // buttonLineColor
            // 
            this.buttonLineColor.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonLineColor.Location = new System.Drawing.Point(48, 84);
            this.buttonLineColor.Name = "buttonLineColor";
            this.buttonLineColor.Size = new System.Drawing.Size(90, 30);
            this.buttonLineColor.TabIndex = 22;
            this.buttonLineColor.Text = "Line color";
            this.buttonLineColor.UseVisualStyleBackColor = false;
            this.buttonLineColor.Click += new System.EventHandler(this.buttonLineColor_Click);
            // 
            // buttonBackgroundColor
            // 
            this.buttonBackgroundColor.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonBackgroundColor.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.buttonBackgroundColor.Location = new System.Drawing.Point(25, 12);
            this.buttonBackgroundColor.Name = "buttonBackgroundColor";
            this.buttonBackgroundColor.Size = new System.Drawing.Size(140, 30);
            this.buttonBackgroundColor.TabIndex = 2;
            this.buttonBackgroundColor.Text = "Background color";
            this.buttonBackgroundColor.UseVisualStyleBackColor = false;
            this.buttonBackgroundColor.Click += new System.EventHandler(this.buttonBackgroundColor_Click);
            // 
            // buttonFontBold
            // 
            this.buttonFontBold.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonFontBold.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.buttonFontBold.Location = new System.Drawing.Point(25, 48);
            this.buttonFontBold.Name = "buttonFontBold";
            this.buttonFontBold.Size = new System.Drawing.Size(60, 30);
            this.buttonFontBold.TabIndex = 0;
            this.buttonFontBold.Text = "B";
            this.buttonFontBold.UseVisualStyleBackColor = false;
            this.buttonFontBold.Click += new System.EventHandler(this.buttonFontBold_Click);
            // 
            // groupBoxCATArrowSpecification
            // 
            this.groupBoxCATArrowSpecification.Controls.Add(this.radioButtonNOTHING);
            this.groupBoxCATArrowSpecification.Controls.Add(this.radioButtonROLE);
            this.groupBoxCATArrowSpecification.Controls.Add(this.radioButtonISA);
            this.groupBoxCATArrowSpecification.Location = new System.Drawing.Point(3, 223);
            this.groupBoxCATArrowSpecification.Name = "groupBoxCATArrowSpecification";
            this.groupBoxCATArrowSpecification.Size = new System.Drawing.Size(191, 146);
            this.groupBoxCATArrowSpecification.TabIndex = 43;
            this.groupBoxCATArrowSpecification.TabStop = false;
            this.groupBoxCATArrowSpecification.Text = "Select CAT connection specification";
            // 
            // radioButtonNOTHING
            // 
            this.radioButtonNOTHING.AutoSize = true;
            this.radioButtonNOTHING.Location = new System.Drawing.Point(6, 116);
            this.radioButtonNOTHING.Name = "radioButtonNOTHING";
            this.radioButtonNOTHING.Size = new System.Drawing.Size(81, 24);
            this.radioButtonNOTHING.TabIndex = 2;
            this.radioButtonNOTHING.TabStop = true;
            this.radioButtonNOTHING.Text = "nothing";
            this.radioButtonNOTHING.UseVisualStyleBackColor = true;
            this.radioButtonNOTHING.Click += new System.EventHandler(this.radioButtonNOTHING_Click);
            // 
            // radioButtonROLE
            // 
            this.radioButtonROLE.AutoSize = true;
            this.radioButtonROLE.Location = new System.Drawing.Point(6, 86);
            this.radioButtonROLE.Name = "radioButtonROLE";
            this.radioButtonROLE.Size = new System.Drawing.Size(65, 24);
            this.radioButtonROLE.TabIndex = 1;
            this.radioButtonROLE.TabStop = true;
            this.radioButtonROLE.Text = "#role";
            this.radioButtonROLE.UseVisualStyleBackColor = true;
            this.radioButtonROLE.Click += new System.EventHandler(this.radioButtonROLE_Click);
            // 
            // radioButtonISA
            // 
            this.radioButtonISA.AutoSize = true;
            this.radioButtonISA.Location = new System.Drawing.Point(6, 56);
            this.radioButtonISA.Name = "radioButtonISA";
            this.radioButtonISA.Size = new System.Drawing.Size(61, 24);
            this.radioButtonISA.TabIndex = 0;
            this.radioButtonISA.TabStop = true;
            this.radioButtonISA.Text = "#ISA";
            this.radioButtonISA.UseVisualStyleBackColor = true;
            this.radioButtonISA.Click += new System.EventHandler(this.radioButtonISA_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.Color.PowderBlue;
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editorToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1267, 28);
            this.menuStrip.TabIndex = 20;
            this.menuStrip.Text = "menuStrip2";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveAsToolStripMenuItem,
            this.openFileToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(46, 24);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(153, 26);
            this.saveAsToolStripMenuItem.Text = "Save as...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // openFileToolStripMenuItem
            // 
            this.openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
            this.openFileToolStripMenuItem.Size = new System.Drawing.Size(153, 26);
            this.openFileToolStripMenuItem.Text = "Open file";
            this.openFileToolStripMenuItem.Click += new System.EventHandler(this.openFileToolStripMenuItem_Click);
            // 
            // editorToolStripMenuItem
            // 
            this.editorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem1,
            this.clearToolStripMenuItem,
            this.closeCanvasToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.editorToolStripMenuItem.Name = "editorToolStripMenuItem";
            this.editorToolStripMenuItem.Size = new System.Drawing.Size(63, 24);
            this.editorToolStripMenuItem.Text = "Editor";
            // 
            // newToolStripMenuItem1
            // 
            this.newToolStripMenuItem1.Name = "newToolStripMenuItem1";
            this.newToolStripMenuItem1.Size = new System.Drawing.Size(178, 26);
            this.newToolStripMenuItem1.Text = "New Canvas";
            this.newToolStripMenuItem1.Click += new System.EventHandler(this.newToolStripMenuItem1_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(178, 26);
            this.clearToolStripMenuItem.Text = "Clear Canvas";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // closeCanvasToolStripMenuItem
            // 
            this.closeCanvasToolStripMenuItem.Name = "closeCanvasToolStripMenuItem";
            this.closeCanvasToolStripMenuItem.Size = new System.Drawing.Size(178, 26);
            this.closeCanvasToolStripMenuItem.Text = "Close Canvas";
            this.closeCanvasToolStripMenuItem.Click += new System.EventHandler(this.closeCanvasToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(178, 26);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uMLToolStripMenuItem,
            this.cATToolStripMenuItem,
            this.howUseEditorToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(55, 24);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // uMLToolStripMenuItem
            // 
            this.uMLToolStripMenuItem.Name = "uMLToolStripMenuItem";
            this.uMLToolStripMenuItem.Size = new System.Drawing.Size(193, 26);
            this.uMLToolStripMenuItem.Text = "UML";
            this.uMLToolStripMenuItem.Click += new System.EventHandler(this.uMLToolStripMenuItem_Click);
            // 
            // cATToolStripMenuItem
            // 
            this.cATToolStripMenuItem.Name = "cATToolStripMenuItem";
            this.cATToolStripMenuItem.Size = new System.Drawing.Size(193, 26);
            this.cATToolStripMenuItem.Text = "CAT";
            // 
            // howUseEditorToolStripMenuItem
            // 
            this.howUseEditorToolStripMenuItem.Name = "howUseEditorToolStripMenuItem";
            this.howUseEditorToolStripMenuItem.Size = new System.Drawing.Size(193, 26);
            this.howUseEditorToolStripMenuItem.Text = "How use editor";
            // 
            // timerForMovingObjects
            // 
            this.timerForMovingObjects.Interval = 150;
            this.timerForMovingObjects.Tick += new System.EventHandler(this.timerForMovingObjects_Tick);
            // 
            // panelUMLbuttons
            // 
            this.panelUMLbuttons.Controls.Add(this.classButton);
            this.panelUMLbuttons.Controls.Add(this.naryButton);
            this.panelUMLbuttons.Controls.Add(this.associationButton);
            this.panelUMLbuttons.Controls.Add(this.attributeButton);
            this.panelUMLbuttons.Controls.Add(this.inheritanceButton);
            this.panelUMLbuttons.Controls.Add(this.agregationButton);
            this.panelUMLbuttons.Controls.Add(this.compositionButton);
            this.panelUMLbuttons.Location = new System.Drawing.Point(3, 148);
            this.panelUMLbuttons.Name = "panelUMLbuttons";
            this.panelUMLbuttons.Size = new System.Drawing.Size(201, 322);
            this.panelUMLbuttons.TabIndex = 24;
            // 
            // panelCATbuttons
            // 
            this.panelCATbuttons.Controls.Add(this.catObjectButton);
            this.panelCATbuttons.Controls.Add(this.arrowButton);
            this.panelCATbuttons.Location = new System.Drawing.Point(3, 519);
            this.panelCATbuttons.Name = "panelCATbuttons";
            this.panelCATbuttons.Size = new System.Drawing.Size(201, 125);
            this.panelCATbuttons.TabIndex = 8;
            // 
            // catObjectButton
            // 
            this.catObjectButton.Image = ((System.Drawing.Image)(resources.GetObject("catObjectButton.Image")));
            this.catObjectButton.Location = new System.Drawing.Point(3, 8);
            this.catObjectButton.Name = "catObjectButton";
            this.catObjectButton.Size = new System.Drawing.Size(105, 60);
            this.catObjectButton.TabIndex = 8;
            this.catObjectButton.UseVisualStyleBackColor = true;
            this.catObjectButton.Click += new System.EventHandler(this.catObjectButton_Click);
            this.catObjectButton.MouseHover += new System.EventHandler(this.catObjectButton_MouseHover);
            // 
            // arrowButton
            // 
            this.arrowButton.Image = ((System.Drawing.Image)(resources.GetObject("arrowButton.Image")));
            this.arrowButton.Location = new System.Drawing.Point(3, 74);
            this.arrowButton.Name = "arrowButton";
            this.arrowButton.Size = new System.Drawing.Size(130, 40);
            this.arrowButton.TabIndex = 0;
            this.arrowButton.UseVisualStyleBackColor = true;
            this.arrowButton.Click += new System.EventHandler(this.arrowButton_Click);
            this.arrowButton.MouseHover += new System.EventHandler(this.arrowButton_MouseHover);
            // 
            // buttonForUMLmodeling
            // 
            this.buttonForUMLmodeling.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.buttonForUMLmodeling.Location = new System.Drawing.Point(6, 113);
            this.buttonForUMLmodeling.Name = "buttonForUMLmodeling";
            this.buttonForUMLmodeling.Size = new System.Drawing.Size(191, 29);
            this.buttonForUMLmodeling.TabIndex = 25;
            this.buttonForUMLmodeling.Text = "UML";
            this.buttonForUMLmodeling.UseVisualStyleBackColor = true;
            this.buttonForUMLmodeling.Click += new System.EventHandler(this.buttonForUMLmodeling_Click);
            // 
            // buttonForCATmodeling
            // 
            this.buttonForCATmodeling.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.buttonForCATmodeling.Location = new System.Drawing.Point(9, 484);
            this.buttonForCATmodeling.Name = "buttonForCATmodeling";
            this.buttonForCATmodeling.Size = new System.Drawing.Size(191, 29);
            this.buttonForCATmodeling.TabIndex = 26;
            this.buttonForCATmodeling.Text = "CAT";
            this.buttonForCATmodeling.UseVisualStyleBackColor = true;
            this.buttonForCATmodeling.Click += new System.EventHandler(this.buttonForCATmodeling_Click);
            // 
            // tabControlForCanvases
            // 
            this.tabControlForCanvases.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControlForCanvases.Location = new System.Drawing.Point(0, 28);
            this.tabControlForCanvases.Name = "tabControlForCanvases";
            this.tabControlForCanvases.SelectedIndex = 0;
            this.tabControlForCanvases.Size = new System.Drawing.Size(1267, 30);
            this.tabControlForCanvases.TabIndex = 27;
            this.tabControlForCanvases.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlForCanvases_Selected);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1267, 646);
            this.Controls.Add(this.tabControlForCanvases);
            this.Controls.Add(this.panelProperties);
            this.Controls.Add(this.panelForDrawing);
            this.Controls.Add(this.buttonForCATmodeling);
            this.Controls.Add(this.buttonForUMLmodeling);
            this.Controls.Add(this.panelCATbuttons);
            this.Controls.Add(this.panelUMLbuttons);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.eraseButton);
            this.Controls.Add(this.redoButton);
            this.Controls.Add(this.undoButton);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(1076, 672);
            this.Name = "Form1";
            this.Text = "UMLCATeditor";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.panelProperties.ResumeLayout(false);
            this.panelProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            this.groupBoxCATArrowSpecification.ResumeLayout(false);
            this.groupBoxCATArrowSpecification.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.panelUMLbuttons.ResumeLayout(false);
            this.panelCATbuttons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button classButton;
        private System.Windows.Forms.Button associationButton;
        private System.Windows.Forms.Button inheritanceButton;
        private System.Windows.Forms.Button agregationButton;
        private System.Windows.Forms.Button compositionButton;
        private System.Windows.Forms.Button attributeButton;
        private System.Windows.Forms.Button naryButton;
        private System.Windows.Forms.Button undoButton;
        private System.Windows.Forms.Button redoButton;
        private System.Windows.Forms.Button eraseButton;
        private System.Windows.Forms.Panel panelForDrawing;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cATToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem howUseEditorToolStripMenuItem;
        private System.Windows.Forms.Button buttonFontBold;
        private System.Windows.Forms.Button buttonBackgroundColor;
        private System.Windows.Forms.Button buttonFontItalic;
        private System.Windows.Forms.Button buttonLineColor;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Timer timerForMovingObjects;
        private System.Windows.Forms.Panel panelProperties;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.TextBox textBoxMethods;
        private System.Windows.Forms.TextBox textBoxAttributes;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelClassInside;
        private System.Windows.Forms.Label labelAssociationName;
        private System.Windows.Forms.TextBox textBoxAssociationName;
        private System.Windows.Forms.NumericUpDown numericUpDownWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownHeight;
        private System.Windows.Forms.TextBox textBoxRightMultiplicity;
        private System.Windows.Forms.TextBox textBoxLeftMultiplicity;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panelUMLbuttons;
        private System.Windows.Forms.Panel panelCATbuttons;
        private System.Windows.Forms.Button buttonForUMLmodeling;
        private System.Windows.Forms.Button buttonForCATmodeling;
        private System.Windows.Forms.Button catObjectButton;
        private System.Windows.Forms.Button arrowButton;
        private System.Windows.Forms.TabControl tabControlForCanvases;
        private System.Windows.Forms.ToolStripMenuItem closeCanvasToolStripMenuItem;
        private System.Windows.Forms.Label labelObjectInside;
        private System.Windows.Forms.Label labelCATIdentifier;
        private System.Windows.Forms.TextBox textBoxCATIdentifier;
        private System.Windows.Forms.GroupBox groupBoxCATArrowSpecification;
        private System.Windows.Forms.RadioButton radioButtonNOTHING;
        private System.Windows.Forms.RadioButton radioButtonROLE;
        private System.Windows.Forms.RadioButton radioButtonISA;
        private System.Windows.Forms.Label labelMultiplicity;
    }
}
