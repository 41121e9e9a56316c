/*
 * Main window of an elastic-network molecule viewer. It lays out the menu, tabs and mode buttons,
 * turns mouse, key and control events into calls on the OpenGL renderer object, and drives drawing
 * from a 10 ms timer. openFile loads a structure, enables the tabs and sets renderingELN; only
 * after that does timer1_Tick draw, refresh the force boxes and advance the demo. performDelete
 * undoes that state before the next load. The mouse handlers share leftMouse, rightMouse,
 * keyHoldForMouse and the picked atom, and the mode boxes share modeArray and the selectingALL and
 * deselectingALL guards.
 */
#pragma warning disable 1591

namespace DORNEMEX
{
    #region Класс Form1
    /// <summary>
    /// Класс Form1
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Native memory for the demo timings. It is allocated with Module1.@new in the constructor
        /// and freed in lex. updateDemo stores one residue and one time for each finished run at
        /// index demosCompleted. A startTicks of zero means no run is being timed.
        /// </summary>
        private unsafe DemoModeResults* myResults;

        /// <summary>
        /// A single help window serves F1 and the Help menu items. It is created in the constructor
        /// and reused for every request.
        /// </summary>
        HelpClass myHelpForm;
        /// <summary>
        /// Container that the designer adds the timer to. lex disposes it, which also disposes
        /// timer1.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The designer enables it with a 10 ms interval, so it starts ticking as soon as the
        /// form's message loop runs. timer1_Tick returns at once until a structure is loaded.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        /// <summary>
        /// Renderer and model behind every view, mouse and mode action. It is created in the
        /// constructor after InitializeComponent, and Form1_SizeChanged checks OpenGLLoad before
        /// using it.
        /// </summary>
        private OpenGLForm.COpenGL OpenGL;
        /// <summary>
        /// Form1_MouseDown sets this from the pressed button, and the matching release clears it.
        /// At most one of leftMouse and rightMouse is true, because both are assigned from the same
        /// e.Button.
        /// </summary>
        private bool leftMouse;
        /// <summary>
        /// Right-button counterpart of leftMouse. Form1_MouseMove reads it for translation in
        /// navigation mode and for force size in simulate mode.
        /// </summary>
        private bool rightMouse;
        private System.Windows.Forms.ProgressBar scaleProgressBar;
        private bool shadows;
        private float oldScale = 1.0F;
        /// <summary>
        /// One About window, created once and shown modally on every About click. Dispose releases
        /// it last of all.
        /// </summary>
        private readonly About aboutBox;
        /// <summary>
        /// Created in the constructor and released in Dispose. Files are opened through
        /// MultiOpenFileDialog.
        /// </summary>
        readonly System.Windows.Forms.OpenFileDialog opfdlg;
        private bool draggingArcBallForce;
        private bool needsToDragForceMag;
        /// <summary>
        /// Becomes true when a left press in simulate mode lands on a target. It gates the force
        /// drag in Form1_MouseMove and the release call in Form1_MouseUp. Only the next left press
        /// or performDelete changes it, so releasing the button leaves it set.
        /// </summary>
        private bool atomHasBeenSelected;
        /// <summary>
        /// Target index from lookForSpaceFillTarget. It is copied only when a pick succeeds. After
        /// a failed pick it keeps the old number, but atomHasBeenSelected is then false, so the old
        /// number is not used.
        /// </summary>
        private int atomNumber;
        private bool draggingForceMag;
        private string path;
        /// <summary>
        /// Zoom factor. scaleUp_Click and scaleDown_Click change it in steps of 0.2, and
        /// resetAll_Click sets it back to 1. Their checks keep it roughly between 1 and 10.
        /// </summary>
        private float scale = 1;
        private bool activatedScaleBar;
        /// <summary>
        /// Advanced options dialog. It receives the renderer before each showing. The constructor
        /// switches on its stereo options only when the renderer reports stereo support.
        /// </summary>
        readonly AdvancedOptions myAdvOptions;
        private float oldZoom;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private bool hapticsButtonON;
        /// <summary>
        /// Becomes true right after OpenGL is constructed. Form1_SizeChanged resizes the GL scene
        /// only when this is set, so a size event raised earlier never reaches a null renderer.
        /// </summary>
        private bool OpenGLLoad;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        /// <summary>
        /// True while a structure is loaded, so openFile(string[]) deletes the old model before
        /// reading a new one. closeToolStripMenuItem_Click clears it after disabling the tabs,
        /// because that method deletes the model itself.
        /// </summary>
        private bool firstEntry;
        /// <summary>
        /// Number of drawn ticks since frameSecondStart. Once a full second has passed, the count
        /// goes to setLastFrameTime and is zeroed.
        /// </summary>
        private int frameTicks;
        private System.Windows.Forms.ProgressBar resiAddPBar;
        private bool checkCyanEnabled = true;
        private bool checkYellowEnabled = true;
        private bool checkGreenEnabled = true;
        private bool checkOrangeEnabled = true;
        private bool checkBlueEnabled = true;
        /// <summary>
        /// Counts drawn ticks up to 10. At 10 it is zeroed and the force text boxes are refreshed,
        /// so they follow every tenth drawn frame rather than every frame.
        /// </summary>
        private int updateELNInfoTick;
        private System.Windows.Forms.ProgressBar ELNcalcProgBar;
        /// <summary>
        /// The twenty mode boxes in mode order, built in the constructor. Index i stands for mode i
        /// + 1, so selectMode1 is index 0 and selectMode20 is index 19. The batch loops and the
        /// list builder rely on this order.
        /// </summary>
        private System.Windows.Forms.CheckBox[] modeArray;
        /// <summary>
        /// Decides what the mouse does. True moves the view (navigation); false picks atoms and
        /// drags forces (simulate). ELNnavigationMode_CheckedChanged and the Q key release set it,
        /// and the constructor copies the designer's Navigation Mode state into it.
        /// </summary>
        private bool keyHoldForMouse;
        /// <summary>
        /// Raised while code unchecks many boxes at once, so the box handlers skip
        /// generatePossibleModalList. Without it the list would be rebuilt once per box, and
        /// unchecking the last box could re-enter uncheckAllTheModes.
        /// </summary>
        private bool deselectingALL;
        /// <summary>
        /// Raised by the Modes 01-10 and Modes 11-20 buttons while they check boxes. The list is
        /// then built once at the end instead of once per box.
        /// </summary>
        private bool selectingALL;
        private float eqForce = 200F;
        private double N;
        private int initialLoadMode;
        /// <summary>
        /// Set by a load. checkISASStatus draws one extra frame the first time proteinStatus
        /// reports true afterwards, then clears it. performDelete clears it as well.
        /// </summary>
        private bool requiresISAS_InitStep;
        /// <summary>
        /// Multi-select dialog used by openFile(). Its FileNames go straight to openFile(string[])
        /// as one array.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog MultiOpenFileDialog;
        /// <summary>
        /// Mode count taken at load time. It is shown, and used for the percentage, whenever every
        /// mode is in use again.
        /// </summary>
        private int originalMaxModes;
        /// <summary>
        /// Gate for the timer. It is set at the end of a successful load, and performDelete clears
        /// it first, before the model is deleted.
        /// </summary>
        private bool renderingELN;
        private double S;
        private System.Windows.Forms.ColorDialog colorDialog1;
        /// <summary>
        /// Last fluctuation percentage as text with one decimal, built by
        /// calculatePercentageDeformation.
        /// </summary>
        private string flucPerc;
        /// <summary>
        /// True from a Start click until updateDemo finds the target reached. While it is true,
        /// each drawn tick calls updateDemo.
        /// </summary>
        private bool demoModeUpdateRequired;
        /// <summary>
        /// Number of finished demo runs, and also the slot index for the next result. Once it
        /// equals 5, startDemo_Click starts no further run.
        /// </summary>
        private int demosCompleted;
        /// <summary>
        /// Total seconds over all finished demo runs, added to as each run ends.
        /// </summary>
        private double totalTimeTaken;
        readonly DataOps dataOP;
        private double finalM;
        /// <summary>
        /// Loading window shown while openFile(string[]) sets up the model and hidden afterwards.
        /// Dispose releases it.
        /// </summary>
        private readonly HaptiMolLoadBox loadHaptiMol;
        private int loadMode;
        private float Rc;
        private System.Windows.Forms.TabPage ELN_InfoTab;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.RichTextBox realTimeForceBox;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TabPage elasticNetworkTab;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label flucPercLabel;
        private System.Windows.Forms.Label currentModesSelectedLabel;
        private System.Windows.Forms.TrackBar modeSlider;
        private System.Windows.Forms.Button uncheckAllModes;
        private System.Windows.Forms.CheckBox selectMode20;
        private System.Windows.Forms.CheckBox selectMode11;
        private System.Windows.Forms.CheckBox selectMode19;
        private System.Windows.Forms.CheckBox selectMode18;
        private System.Windows.Forms.Button modes11_20;
        private System.Windows.Forms.CheckBox selectMode17;
        private System.Windows.Forms.CheckBox selectMode16;
        private System.Windows.Forms.CheckBox selectMode15;
        private System.Windows.Forms.CheckBox selectMode13;
        private System.Windows.Forms.CheckBox selectMode14;
        private System.Windows.Forms.CheckBox selectMode12;
        private System.Windows.Forms.CheckBox selectMode10;
        private System.Windows.Forms.CheckBox selectMode9;
        private System.Windows.Forms.CheckBox selectMode8;
        private System.Windows.Forms.Button modes1_10;
        private System.Windows.Forms.CheckBox selectMode7;
        private System.Windows.Forms.CheckBox selectMode6;
        private System.Windows.Forms.CheckBox selectMode5;
        private System.Windows.Forms.CheckBox selectMode3;
        private System.Windows.Forms.CheckBox selectMode4;
        private System.Windows.Forms.CheckBox selectMode2;
        private System.Windows.Forms.CheckBox selectMode1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Button resetSimulation;
        private System.Windows.Forms.CheckBox ELNnavigationMode;
        private System.Windows.Forms.CheckBox simulateCheckBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox showForces;
        private System.Windows.Forms.CheckBox hideSpheres;
        private System.Windows.Forms.CheckBox showSelectedAtoms;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox showElasticCheckBox;
        private System.Windows.Forms.TabPage viewingTab;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox residueListBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chainbowToggle;
        private System.Windows.Forms.TextBox chainIDBox;
        private System.Windows.Forms.Button removeAll;
        private System.Windows.Forms.Button removeRes;
        private System.Windows.Forms.Button performSearch;
        private System.Windows.Forms.TextBox resStringText;
        private System.Windows.Forms.TextBox resultsString;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage informationTab;
        private System.Windows.Forms.Label infoText;
        private System.Windows.Forms.RichTextBox instructionText;
        private System.Windows.Forms.Button startDemo;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.CheckBox colourChains;
        private System.Windows.Forms.ToolStripMenuItem advancedOptionsToolStripMenuItem;
        /// <summary>
        /// File names of the last load request, exactly as handed to recieveELNFileNames.
        /// </summary>
        private string[] theInternalFiles;
        private System.Windows.Forms.TrackBar forceScaleSlider;
        private System.Windows.Forms.Label forceScaleLabel;
        /// <summary>
        /// Number of modes kept after a load, from getModeCount. It decides how many mode boxes are
        /// enabled and sets the slider maximum. performDelete sets it back to zero.
        /// </summary>
        private int totalModes;
        /// <summary>
        /// 1 after the mode slider is entered, and 0 after Select Maximum Modes returns control to
        /// the boxes.
        /// </summary>
        private int simMode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox appliedForcesTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button undoSelection;
        private System.Windows.Forms.CheckBox saveForces;
        private System.Windows.Forms.ToolStripMenuItem sessionOptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSessionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSessionToolStripMenuItem;
        /// <summary>
        /// Result of getModesRead after setup. openFile calls setupSelectedELNemoModes only when it
        /// is true.
        /// </summary>
        private bool loadedELNEMO;
        private float[] selectedColour;
        private System.Windows.Forms.CheckBox showOnLoadCheckBox;
        private System.Windows.Forms.Button viewTutorial;
        private System.Windows.Forms.GroupBox tutorialWindow;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button skipTutorial;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// True from Ctrl's KeyDown until its KeyUp.
        /// </summary>
        private bool controlPressed;
        private TutorialPopUp tutorialWin;
        private System.Windows.Forms.ToolStripMenuItem tutorialToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RichTextBox realTimeForceBox2;
        private System.Windows.Forms.Label label5;
        private bool inTutorial;
        /// <summary>
        /// Reset on every KeyDown, then set when the key is not a top-row digit, a keypad digit or
        /// Backspace.
        /// </summary>
        private bool nonNumberEntered;
        /// <summary>
        /// TickCount at the start of the current one-second frame window. It is taken when the form
        /// object is created and moves forward each time a second is counted.
        /// </summary>
        private int frameSecondStart = System.Environment.TickCount;
        /// <summary>
        /// Per-user file in a DORNEMEX folder under the roaming application data folder. It holds
        /// the text "True" or "False", written from the welcome panel's tick box.
        /// </summary>
        private static readonly string settingsFile = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "DORNEMEX", "settings.txt");
        

        #region Метод InitializeComponent
        /// <summary>
        /// Метод InitializeComponent.
        /// </summary>
        /// <param>отсутствует</param>
        /// <returns>void</returns>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
              new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sessionOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSessionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSessionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tutorialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scaleProgressBar = new System.Windows.Forms.ProgressBar();
            this.resiAddPBar = new System.Windows.Forms.ProgressBar();
            this.ELNcalcProgBar = new System.Windows.Forms.ProgressBar();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.ELN_InfoTab = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.appliedForcesTextBox = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.forceScaleLabel = new System.Windows.Forms.Label();
            this.forceScaleSlider = new System.Windows.Forms.TrackBar();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.realTimeForceBox = new System.Windows.Forms.RichTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.elasticNetworkTab = new System.Windows.Forms.TabPage();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.realTimeForceBox2 = new System.Windows.Forms.RichTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.flucPercLabel = new System.Windows.Forms.Label();
            this.currentModesSelectedLabel = new System.Windows.Forms.Label();
            this.modeSlider = new System.Windows.Forms.TrackBar();
            this.uncheckAllModes = new System.Windows.Forms.Button();
            this.selectMode20 = new System.Windows.Forms.CheckBox();
            this.selectMode11 = new System.Windows.Forms.CheckBox();
            this.selectMode19 = new System.Windows.Forms.CheckBox();
            this.selectMode18 = new System.Windows.Forms.CheckBox();
            this.modes11_20 = new System.Windows.Forms.Button();
            this.selectMode17 = new System.Windows.Forms.CheckBox();
            this.selectMode16 = new System.Windows.Forms.CheckBox();
            this.selectMode15 = new System.Windows.Forms.CheckBox();
            this.selectMode13 = new System.Windows.Forms.CheckBox();
            this.selectMode14 = new System.Windows.Forms.CheckBox();
            this.selectMode12 = new System.Windows.Forms.CheckBox();
            this.selectMode10 = new System.Windows.Forms.CheckBox();
            this.selectMode9 = new System.Windows.Forms.CheckBox();
            this.selectMode8 = new System.Windows.Forms.CheckBox();
            this.modes1_10 = new System.Windows.Forms.Button();
            this.selectMode7 = new System.Windows.Forms.CheckBox();
            this.selectMode6 = new System.Windows.Forms.CheckBox();
            this.selectMode5 = new System.Windows.Forms.CheckBox();
            this.selectMode3 = new System.Windows.Forms.CheckBox();
            this.selectMode4 = new System.Windows.Forms.CheckBox();
            this.selectMode2 = new System.Windows.Forms.CheckBox();
            this.selectMode1 = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.saveForces = new System.Windows.Forms.CheckBox();
            this.undoSelection = new System.Windows.Forms.Button();
            this.resetSimulation = new System.Windows.Forms.Button();
            this.ELNnavigationMode = new System.Windows.Forms.CheckBox();
            this.simulateCheckBox = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.showForces = new System.Windows.Forms.CheckBox();
            this.hideSpheres = new System.Windows.Forms.CheckBox();
            this.showSelectedAtoms = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.showElasticCheckBox = new System.Windows.Forms.CheckBox();
            this.viewingTab = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.residueListBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.colourChains = new System.Windows.Forms.CheckBox();
            this.chainbowToggle = new System.Windows.Forms.CheckBox();
            this.chainIDBox = new System.Windows.Forms.TextBox();
            this.removeAll = new System.Windows.Forms.Button();
            this.removeRes = new System.Windows.Forms.Button();
            this.performSearch = new System.Windows.Forms.Button();
            this.resStringText = new System.Windows.Forms.TextBox();
            this.resultsString = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.informationTab = new System.Windows.Forms.TabPage();
            this.infoText = new System.Windows.Forms.Label();
            this.instructionText = new System.Windows.Forms.RichTextBox();
            this.startDemo = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.showOnLoadCheckBox = new System.Windows.Forms.CheckBox();
            this.viewTutorial = new System.Windows.Forms.Button();
            this.tutorialWindow = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.skipTutorial = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.ELN_InfoTab.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.forceScaleSlider)).BeginInit();
            this.groupBox13.SuspendLayout();
            this.elasticNetworkTab.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modeSlider)).BeginInit();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.viewingTab.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.informationTab.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tutorialWindow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Lucida Sans Unicode", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1585, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.advancedOptionsToolStripMenuItem,
            this.sessionOptionsToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // advancedOptionsToolStripMenuItem
            // 
            this.advancedOptionsToolStripMenuItem.Name = "advancedOptionsToolStripMenuItem";
            this.advancedOptionsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.advancedOptionsToolStripMenuItem.Text = "Advanced Options";
            this.advancedOptionsToolStripMenuItem.Click += new System.EventHandler(this.advancedOptionsToolStripMenuItem_Click);
            // 
            // sessionOptionsToolStripMenuItem
            // 
            this.sessionOptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openSessionToolStripMenuItem,
            this.saveSessionToolStripMenuItem});
            this.sessionOptionsToolStripMenuItem.Name = "sessionOptionsToolStripMenuItem";
            this.sessionOptionsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.sessionOptionsToolStripMenuItem.Text = "Session Options";
            this.sessionOptionsToolStripMenuItem.Visible = false;
            // 
            // openSessionToolStripMenuItem
            // 
            this.openSessionToolStripMenuItem.Name = "openSessionToolStripMenuItem";
            this.openSessionToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.openSessionToolStripMenuItem.Text = "Open Session";
            this.openSessionToolStripMenuItem.Click += new System.EventHandler(this.openSessionToolStripMenuItem_Click);
            // 
            // saveSessionToolStripMenuItem
            // 
            this.saveSessionToolStripMenuItem.Name = "saveSessionToolStripMenuItem";
            this.saveSessionToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.saveSessionToolStripMenuItem.Text = "Save Session";
            this.saveSessionToolStripMenuItem.Click += new System.EventHandler(this.saveSessionToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.indexToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.toolStripSeparator5,
            this.aboutToolStripMenuItem,
            this.tutorialToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.contentsToolStripMenuItem.Text = "&Contents";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // indexToolStripMenuItem
            // 
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            this.indexToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.indexToolStripMenuItem.Text = "&Index";
            this.indexToolStripMenuItem.Click += new System.EventHandler(this.indexToolStripMenuItem_Click);
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.searchToolStripMenuItem.Text = "&Search";
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(129, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // tutorialToolStripMenuItem
            // 
            this.tutorialToolStripMenuItem.Name = "tutorialToolStripMenuItem";
            this.tutorialToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.tutorialToolStripMenuItem.Text = "Tutorial...";
            this.tutorialToolStripMenuItem.Click += new System.EventHandler(this.tutorialToolStripMenuItem_Click);
            // 
            // scaleProgressBar
            // 
            this.scaleProgressBar.BackColor = System.Drawing.SystemColors.ControlDark;
            this.scaleProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.scaleProgressBar.Location = new System.Drawing.Point(0, 708);
            this.scaleProgressBar.Name = "scaleProgressBar";
            this.scaleProgressBar.Size = new System.Drawing.Size(1585, 30);
            this.scaleProgressBar.Step = 1;
            this.scaleProgressBar.TabIndex = 2;
            this.scaleProgressBar.Visible = false;
            this.scaleProgressBar.Click += new System.EventHandler(this.progressBar1_Click);
            // 
            // resiAddPBar
            // 
            this.resiAddPBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.resiAddPBar.Location = new System.Drawing.Point(0, 481);
            this.resiAddPBar.Name = "resiAddPBar";
            this.resiAddPBar.Size = new System.Drawing.Size(1585, 23);
            this.resiAddPBar.Step = 1;
            this.resiAddPBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.resiAddPBar.TabIndex = 3;
            this.resiAddPBar.Visible = false;
            // 
            // ELNcalcProgBar
            // 
            this.ELNcalcProgBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ELNcalcProgBar.Location = new System.Drawing.Point(0, 458);
            this.ELNcalcProgBar.Name = "ELNcalcProgBar";
            this.ELNcalcProgBar.Size = new System.Drawing.Size(1585, 23);
            this.ELNcalcProgBar.Step = 1;
            this.ELNcalcProgBar.TabIndex = 4;
            this.ELNcalcProgBar.Visible = false;
            // 
            // ELN_InfoTab
            // 
            this.ELN_InfoTab.BackColor = System.Drawing.Color.DimGray;
            this.ELN_InfoTab.Controls.Add(this.groupBox1);
            this.ELN_InfoTab.Controls.Add(this.groupBox15);
            this.ELN_InfoTab.Controls.Add(this.groupBox13);
            this.ELN_InfoTab.Location = new System.Drawing.Point(4, 25);
            this.ELN_InfoTab.Name = "ELN_InfoTab";
            this.ELN_InfoTab.Padding = new System.Windows.Forms.Padding(3);
            this.ELN_InfoTab.Size = new System.Drawing.Size(1577, 175);
            this.ELN_InfoTab.TabIndex = 6;
            this.ELN_InfoTab.Text = "Force Properties";
            this.ELN_InfoTab.UseVisualStyleBackColor = true;
            this.ELN_InfoTab.Leave += new System.EventHandler(this.ELN_InfoTab_Leave);
            this.ELN_InfoTab.Enter += new System.EventHandler(this.ELN_InfoTab_Enter);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.appliedForcesTextBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(797, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(777, 169);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Applied Forces";
            // 
            // appliedForcesTextBox
            // 
            this.appliedForcesTextBox.BackColor = System.Drawing.Color.DimGray;
            this.appliedForcesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.appliedForcesTextBox.ForeColor = System.Drawing.Color.White;
            this.appliedForcesTextBox.Location = new System.Drawing.Point(6, 25);
            this.appliedForcesTextBox.Name = "appliedForcesTextBox";
            this.appliedForcesTextBox.ReadOnly = true;
            this.appliedForcesTextBox.Size = new System.Drawing.Size(457, 123);
            this.appliedForcesTextBox.TabIndex = 1;
            this.appliedForcesTextBox.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 16);
            this.label3.TabIndex = 0;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.forceScaleLabel);
            this.groupBox15.Controls.Add(this.forceScaleSlider);
            this.groupBox15.Controls.Add(this.label16);
            this.groupBox15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupBox15.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox15.ForeColor = System.Drawing.Color.White;
            this.groupBox15.Location = new System.Drawing.Point(460, 3);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(337, 169);
            this.groupBox15.TabIndex = 15;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Scale Force";
            // 
            // forceScaleLabel
            // 
            this.forceScaleLabel.AutoSize = true;
            this.forceScaleLabel.Location = new System.Drawing.Point(6, 89);
            this.forceScaleLabel.Name = "forceScaleLabel";
            this.forceScaleLabel.Size = new System.Drawing.Size(266, 16);
            this.forceScaleLabel.TabIndex = 2;
            this.forceScaleLabel.Text = "Scale force applied through the mouse: 1";
            // 
            // forceScaleSlider
            // 
            this.forceScaleSlider.Location = new System.Drawing.Point(3, 121);
            this.forceScaleSlider.Maximum = 1000;
            this.forceScaleSlider.Name = "forceScaleSlider";
            this.forceScaleSlider.Size = new System.Drawing.Size(328, 45);
            this.forceScaleSlider.TabIndex = 1;
            this.forceScaleSlider.Value = 10;
            this.forceScaleSlider.Scroll += new System.EventHandler(this.forceScaleSlider_Scroll);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 25);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(0, 16);
            this.label16.TabIndex = 0;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.realTimeForceBox);
            this.groupBox13.Controls.Add(this.label17);
            this.groupBox13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupBox13.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox13.ForeColor = System.Drawing.Color.White;
            this.groupBox13.Location = new System.Drawing.Point(3, 3);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(457, 169);
            this.groupBox13.TabIndex = 14;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Current Information";
            // 
            // realTimeForceBox
            // 
            this.realTimeForceBox.BackColor = System.Drawing.Color.DimGray;
            this.realTimeForceBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.realTimeForceBox.ForeColor = System.Drawing.Color.White;
            this.realTimeForceBox.Location = new System.Drawing.Point(11, 23);
            this.realTimeForceBox.Name = "realTimeForceBox";
            this.realTimeForceBox.ReadOnly = true;
            this.realTimeForceBox.Size = new System.Drawing.Size(440, 103);
            this.realTimeForceBox.TabIndex = 3;
            this.realTimeForceBox.Text = "";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(0, 16);
            this.label17.TabIndex = 0;
            // 
            // elasticNetworkTab
            // 
            this.elasticNetworkTab.AutoScroll = true;
            this.elasticNetworkTab.BackColor = System.Drawing.Color.DimGray;
            this.elasticNetworkTab.Controls.Add(this.groupBox14);
            this.elasticNetworkTab.Controls.Add(this.groupBox10);
            this.elasticNetworkTab.Controls.Add(this.groupBox9);
            this.elasticNetworkTab.Location = new System.Drawing.Point(4, 25);
            this.elasticNetworkTab.Name = "elasticNetworkTab";
            this.elasticNetworkTab.Padding = new System.Windows.Forms.Padding(3);
            this.elasticNetworkTab.Size = new System.Drawing.Size(1577, 175);
            this.elasticNetworkTab.TabIndex = 5;
            this.elasticNetworkTab.Text = "ENM Options";
            this.elasticNetworkTab.UseVisualStyleBackColor = true;
            this.elasticNetworkTab.Click += new System.EventHandler(this.elasticNetworkTab_Click);
            this.elasticNetworkTab.Leave += new System.EventHandler(this.elasticNetworkTab_Leave);
            this.elasticNetworkTab.Enter += new System.EventHandler(this.elasticNetworkTab_Enter);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.groupBox4);
            this.groupBox14.Controls.Add(this.flucPercLabel);
            this.groupBox14.Controls.Add(this.currentModesSelectedLabel);
            this.groupBox14.Controls.Add(this.modeSlider);
            this.groupBox14.Controls.Add(this.uncheckAllModes);
            this.groupBox14.Controls.Add(this.selectMode20);
            this.groupBox14.Controls.Add(this.selectMode11);
            this.groupBox14.Controls.Add(this.selectMode19);
            this.groupBox14.Controls.Add(this.selectMode18);
            this.groupBox14.Controls.Add(this.modes11_20);
            this.groupBox14.Controls.Add(this.selectMode17);
            this.groupBox14.Controls.Add(this.selectMode16);
            this.groupBox14.Controls.Add(this.selectMode15);
            this.groupBox14.Controls.Add(this.selectMode13);
            this.groupBox14.Controls.Add(this.selectMode14);
            this.groupBox14.Controls.Add(this.selectMode12);
            this.groupBox14.Controls.Add(this.selectMode10);
            this.groupBox14.Controls.Add(this.selectMode9);
            this.groupBox14.Controls.Add(this.selectMode8);
            this.groupBox14.Controls.Add(this.modes1_10);
            this.groupBox14.Controls.Add(this.selectMode7);
            this.groupBox14.Controls.Add(this.selectMode6);
            this.groupBox14.Controls.Add(this.selectMode5);
            this.groupBox14.Controls.Add(this.selectMode3);
            this.groupBox14.Controls.Add(this.selectMode4);
            this.groupBox14.Controls.Add(this.selectMode2);
            this.groupBox14.Controls.Add(this.selectMode1);
            this.groupBox14.Controls.Add(this.label15);
            this.groupBox14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupBox14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox14.ForeColor = System.Drawing.Color.White;
            this.groupBox14.Location = new System.Drawing.Point(461, 3);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(1113, 169);
            this.groupBox14.TabIndex = 14;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Select Modes";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.realTimeForceBox2);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupBox4.ForeColor = System.Drawing.Color.White;
            this.groupBox4.Location = new System.Drawing.Point(592, -1);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(524, 169);
            this.groupBox4.TabIndex = 60;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Current Information";
            // 
            // realTimeForceBox2
            // 
            this.realTimeForceBox2.BackColor = System.Drawing.Color.DimGray;
            this.realTimeForceBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.realTimeForceBox2.ForeColor = System.Drawing.Color.White;
            this.realTimeForceBox2.Location = new System.Drawing.Point(11, 23);
            this.realTimeForceBox2.Name = "realTimeForceBox2";
            this.realTimeForceBox2.ReadOnly = true;
            this.realTimeForceBox2.Size = new System.Drawing.Size(440, 103);
            this.realTimeForceBox2.TabIndex = 3;
            this.realTimeForceBox2.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 16);
            this.label5.TabIndex = 0;
            // 
            // flucPercLabel
            // 
            this.flucPercLabel.AutoSize = true;
            this.flucPercLabel.Location = new System.Drawing.Point(256, 23);
            this.flucPercLabel.Name = "flucPercLabel";
            this.flucPercLabel.Size = new System.Drawing.Size(151, 16);
            this.flucPercLabel.TabIndex = 59;
            this.flucPercLabel.Text = "Fluctation Percentage: ";
            // 
            // currentModesSelectedLabel
            // 
            this.currentModesSelectedLabel.AutoSize = true;
            this.currentModesSelectedLabel.Location = new System.Drawing.Point(24, 23);
            this.currentModesSelectedLabel.Name = "currentModesSelectedLabel";
            this.currentModesSelectedLabel.Size = new System.Drawing.Size(196, 16);
            this.currentModesSelectedLabel.TabIndex = 58;
            this.currentModesSelectedLabel.Text = "Amount of Modes Selected:  1";
            // 
            // modeSlider
            // 
            this.modeSlider.CausesValidation = false;
            this.modeSlider.Location = new System.Drawing.Point(27, 110);
            this.modeSlider.Maximum = 200;
            this.modeSlider.Name = "modeSlider";
            this.modeSlider.Size = new System.Drawing.Size(438, 45);
            this.modeSlider.TabIndex = 57;
            this.modeSlider.TabStop = false;
            this.modeSlider.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.modeSlider.Value = 1;
            this.modeSlider.Scroll += new System.EventHandler(this.modeSlider_Scroll);
            this.modeSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.modeSlider_MouseDown);
            this.modeSlider.Enter += new System.EventHandler(this.modeSlider_Enter);
            // 
            // uncheckAllModes
            // 
            this.uncheckAllModes.BackColor = System.Drawing.Color.LightSlateGray;
            this.uncheckAllModes.Enabled = false;
            this.uncheckAllModes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uncheckAllModes.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uncheckAllModes.Location = new System.Drawing.Point(471, 50);
            this.uncheckAllModes.Name = "uncheckAllModes";
            this.uncheckAllModes.Size = new System.Drawing.Size(115, 105);
            this.uncheckAllModes.TabIndex = 56;
            this.uncheckAllModes.Text = "Select Maximum Modes";
            this.uncheckAllModes.UseVisualStyleBackColor = false;
            this.uncheckAllModes.Click += new System.EventHandler(this.uncheckAllModes_Click);
            // 
            // selectMode20
            // 
            this.selectMode20.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode20.Enabled = false;
            this.selectMode20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode20.ForeColor = System.Drawing.Color.Black;
            this.selectMode20.Location = new System.Drawing.Point(431, 74);
            this.selectMode20.Name = "selectMode20";
            this.selectMode20.Size = new System.Drawing.Size(34, 23);
            this.selectMode20.TabIndex = 41;
            this.selectMode20.Text = "20";
            this.selectMode20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode20.UseVisualStyleBackColor = true;
            this.selectMode20.CheckedChanged += new System.EventHandler(this.selectMode20_CheckedChanged);
            // 
            // selectMode11
            // 
            this.selectMode11.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode11.Enabled = false;
            this.selectMode11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode11.ForeColor = System.Drawing.Color.Black;
            this.selectMode11.Location = new System.Drawing.Point(135, 74);
            this.selectMode11.Name = "selectMode11";
            this.selectMode11.Size = new System.Drawing.Size(34, 23);
            this.selectMode11.TabIndex = 40;
            this.selectMode11.Text = "11";
            this.selectMode11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode11.UseVisualStyleBackColor = true;
            this.selectMode11.CheckedChanged += new System.EventHandler(this.selectMode11_CheckedChanged);
            // 
            // selectMode19
            // 
            this.selectMode19.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode19.Enabled = false;
            this.selectMode19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode19.ForeColor = System.Drawing.Color.Black;
            this.selectMode19.Location = new System.Drawing.Point(398, 74);
            this.selectMode19.Name = "selectMode19";
            this.selectMode19.Size = new System.Drawing.Size(34, 23);
            this.selectMode19.TabIndex = 39;
            this.selectMode19.Text = "19";
            this.selectMode19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode19.UseVisualStyleBackColor = true;
            this.selectMode19.CheckedChanged += new System.EventHandler(this.selectMode19_CheckedChanged);
            // 
            // selectMode18
            // 
            this.selectMode18.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode18.Enabled = false;
            this.selectMode18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode18.ForeColor = System.Drawing.Color.Black;
            this.selectMode18.Location = new System.Drawing.Point(365, 74);
            this.selectMode18.Name = "selectMode18";
            this.selectMode18.Size = new System.Drawing.Size(34, 23);
            this.selectMode18.TabIndex = 38;
            this.selectMode18.Text = "18";
            this.selectMode18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode18.UseVisualStyleBackColor = true;
            this.selectMode18.CheckedChanged += new System.EventHandler(this.selectMode18_CheckedChanged);
            // 
            // modes11_20
            // 
            this.modes11_20.Enabled = false;
            this.modes11_20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.modes11_20.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modes11_20.ForeColor = System.Drawing.Color.Black;
            this.modes11_20.Location = new System.Drawing.Point(27, 74);
            this.modes11_20.Name = "modes11_20";
            this.modes11_20.Size = new System.Drawing.Size(107, 23);
            this.modes11_20.TabIndex = 37;
            this.modes11_20.Text = "Modes 11-20:";
            this.modes11_20.UseVisualStyleBackColor = true;
            this.modes11_20.Click += new System.EventHandler(this.modes11_20_Click);
            // 
            // selectMode17
            // 
            this.selectMode17.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode17.Enabled = false;
            this.selectMode17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode17.ForeColor = System.Drawing.Color.Black;
            this.selectMode17.Location = new System.Drawing.Point(332, 74);
            this.selectMode17.Name = "selectMode17";
            this.selectMode17.Size = new System.Drawing.Size(34, 23);
            this.selectMode17.TabIndex = 36;
            this.selectMode17.Text = "17";
            this.selectMode17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode17.UseVisualStyleBackColor = true;
            this.selectMode17.CheckedChanged += new System.EventHandler(this.selectMode17_CheckedChanged);
            // 
            // selectMode16
            // 
            this.selectMode16.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode16.Enabled = false;
            this.selectMode16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode16.ForeColor = System.Drawing.Color.Black;
            this.selectMode16.Location = new System.Drawing.Point(299, 74);
            this.selectMode16.Name = "selectMode16";
            this.selectMode16.Size = new System.Drawing.Size(34, 23);
            this.selectMode16.TabIndex = 35;
            this.selectMode16.Text = "16";
            this.selectMode16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode16.UseVisualStyleBackColor = true;
            this.selectMode16.CheckedChanged += new System.EventHandler(this.selectMode16_CheckedChanged);
            // 
            // selectMode15
            // 
            this.selectMode15.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode15.Enabled = false;
            this.selectMode15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode15.ForeColor = System.Drawing.Color.Black;
            this.selectMode15.Location = new System.Drawing.Point(267, 74);
            this.selectMode15.Name = "selectMode15";
            this.selectMode15.Size = new System.Drawing.Size(34, 23);
            this.selectMode15.TabIndex = 34;
            this.selectMode15.Text = "15";
            this.selectMode15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode15.UseVisualStyleBackColor = true;
            this.selectMode15.CheckedChanged += new System.EventHandler(this.selectMode15_CheckedChanged);
            // 
            // selectMode13
            // 
            this.selectMode13.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode13.Enabled = false;
            this.selectMode13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode13.ForeColor = System.Drawing.Color.Black;
            this.selectMode13.Location = new System.Drawing.Point(201, 74);
            this.selectMode13.Name = "selectMode13";
            this.selectMode13.Size = new System.Drawing.Size(34, 23);
            this.selectMode13.TabIndex = 33;
            this.selectMode13.Text = "13";
            this.selectMode13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode13.UseVisualStyleBackColor = true;
            this.selectMode13.CheckedChanged += new System.EventHandler(this.selectMode13_CheckedChanged);
            // 
            // selectMode14
            // 
            this.selectMode14.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode14.Enabled = false;
            this.selectMode14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode14.ForeColor = System.Drawing.Color.Black;
            this.selectMode14.Location = new System.Drawing.Point(234, 74);
            this.selectMode14.Name = "selectMode14";
            this.selectMode14.Size = new System.Drawing.Size(34, 23);
            this.selectMode14.TabIndex = 32;
            this.selectMode14.Text = "14";
            this.selectMode14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode14.UseVisualStyleBackColor = true;
            this.selectMode14.CheckedChanged += new System.EventHandler(this.selectMode14_CheckedChanged);
            // 
            // selectMode12
            // 
            this.selectMode12.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode12.Enabled = false;
            this.selectMode12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode12.ForeColor = System.Drawing.Color.Black;
            this.selectMode12.Location = new System.Drawing.Point(168, 74);
            this.selectMode12.Name = "selectMode12";
            this.selectMode12.Size = new System.Drawing.Size(34, 23);
            this.selectMode12.TabIndex = 31;
            this.selectMode12.Text = "12";
            this.selectMode12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode12.UseVisualStyleBackColor = true;
            this.selectMode12.CheckedChanged += new System.EventHandler(this.selectMode12_CheckedChanged);
            // 
            // selectMode10
            // 
            this.selectMode10.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode10.Enabled = false;
            this.selectMode10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode10.ForeColor = System.Drawing.Color.Black;
            this.selectMode10.Location = new System.Drawing.Point(431, 51);
            this.selectMode10.Name = "selectMode10";
            this.selectMode10.Size = new System.Drawing.Size(34, 23);
            this.selectMode10.TabIndex = 30;
            this.selectMode10.Text = "10";
            this.selectMode10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode10.UseVisualStyleBackColor = true;
            this.selectMode10.CheckedChanged += new System.EventHandler(this.selectMode10_CheckedChanged);
            // 
            // selectMode9
            // 
            this.selectMode9.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode9.Enabled = false;
            this.selectMode9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode9.ForeColor = System.Drawing.Color.Black;
            this.selectMode9.Location = new System.Drawing.Point(398, 51);
            this.selectMode9.Name = "selectMode9";
            this.selectMode9.Size = new System.Drawing.Size(34, 23);
            this.selectMode9.TabIndex = 29;
            this.selectMode9.Text = "9";
            this.selectMode9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode9.UseVisualStyleBackColor = true;
            this.selectMode9.CheckedChanged += new System.EventHandler(this.selectMode9_CheckedChanged);
            // 
            // selectMode8
            // 
            this.selectMode8.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode8.Enabled = false;
            this.selectMode8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode8.ForeColor = System.Drawing.Color.Black;
            this.selectMode8.Location = new System.Drawing.Point(365, 51);
            this.selectMode8.Name = "selectMode8";
            this.selectMode8.Size = new System.Drawing.Size(34, 23);
            this.selectMode8.TabIndex = 28;
            this.selectMode8.Text = "8";
            this.selectMode8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode8.UseVisualStyleBackColor = true;
            this.selectMode8.CheckedChanged += new System.EventHandler(this.selectMode8_CheckedChanged);
            // 
            // modes1_10
            // 
            this.modes1_10.Enabled = false;
            this.modes1_10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.modes1_10.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modes1_10.ForeColor = System.Drawing.Color.Black;
            this.modes1_10.Location = new System.Drawing.Point(27, 51);
            this.modes1_10.Name = "modes1_10";
            this.modes1_10.Size = new System.Drawing.Size(107, 23);
            this.modes1_10.TabIndex = 27;
            this.modes1_10.Text = "Modes 01-10:";
            this.modes1_10.UseVisualStyleBackColor = true;
            this.modes1_10.Click += new System.EventHandler(this.modes1_10_Click);
            // 
            // selectMode7
            // 
            this.selectMode7.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode7.Enabled = false;
            this.selectMode7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode7.ForeColor = System.Drawing.Color.Black;
            this.selectMode7.Location = new System.Drawing.Point(332, 51);
            this.selectMode7.Name = "selectMode7";
            this.selectMode7.Size = new System.Drawing.Size(34, 23);
            this.selectMode7.TabIndex = 26;
            this.selectMode7.Text = "7";
            this.selectMode7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode7.UseVisualStyleBackColor = true;
            this.selectMode7.CheckedChanged += new System.EventHandler(this.selectMode7_CheckedChanged);
            // 
            // selectMode6
            // 
            this.selectMode6.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode6.Enabled = false;
            this.selectMode6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode6.ForeColor = System.Drawing.Color.Black;
            this.selectMode6.Location = new System.Drawing.Point(299, 51);
            this.selectMode6.Name = "selectMode6";
            this.selectMode6.Size = new System.Drawing.Size(34, 23);
            this.selectMode6.TabIndex = 25;
            this.selectMode6.Text = "6";
            this.selectMode6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode6.UseVisualStyleBackColor = true;
            this.selectMode6.CheckedChanged += new System.EventHandler(this.selectMode6_CheckedChanged);
            // 
            // selectMode5
            // 
            this.selectMode5.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode5.Enabled = false;
            this.selectMode5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode5.ForeColor = System.Drawing.Color.Black;
            this.selectMode5.Location = new System.Drawing.Point(267, 51);
            this.selectMode5.Name = "selectMode5";
            this.selectMode5.Size = new System.Drawing.Size(34, 23);
            this.selectMode5.TabIndex = 24;
            this.selectMode5.Text = "5";
            this.selectMode5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode5.UseVisualStyleBackColor = true;
            this.selectMode5.CheckedChanged += new System.EventHandler(this.selectMode5_CheckedChanged);
            // 
            // selectMode3
            // 
            this.selectMode3.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode3.Enabled = false;
            this.selectMode3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode3.ForeColor = System.Drawing.Color.Black;
            this.selectMode3.Location = new System.Drawing.Point(201, 51);
            this.selectMode3.Name = "selectMode3";
            this.selectMode3.Size = new System.Drawing.Size(34, 23);
            this.selectMode3.TabIndex = 23;
            this.selectMode3.Text = "3";
            this.selectMode3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode3.UseVisualStyleBackColor = true;
            this.selectMode3.CheckedChanged += new System.EventHandler(this.selectMode3_CheckedChanged);
            // 
            // selectMode4
            // 
            this.selectMode4.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode4.Enabled = false;
            this.selectMode4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode4.ForeColor = System.Drawing.Color.Black;
            this.selectMode4.Location = new System.Drawing.Point(234, 51);
            this.selectMode4.Name = "selectMode4";
            this.selectMode4.Size = new System.Drawing.Size(34, 23);
            this.selectMode4.TabIndex = 22;
            this.selectMode4.Text = "4";
            this.selectMode4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode4.UseVisualStyleBackColor = true;
            this.selectMode4.CheckedChanged += new System.EventHandler(this.selectMode4_CheckedChanged);
            // 
            // selectMode2
            // 
            this.selectMode2.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode2.Enabled = false;
            this.selectMode2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode2.ForeColor = System.Drawing.Color.Black;
            this.selectMode2.Location = new System.Drawing.Point(168, 51);
            this.selectMode2.Name = "selectMode2";
            this.selectMode2.Size = new System.Drawing.Size(34, 23);
            this.selectMode2.TabIndex = 21;
            this.selectMode2.Text = "2";
            this.selectMode2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode2.UseVisualStyleBackColor = true;
            this.selectMode2.CheckedChanged += new System.EventHandler(this.selectMode2_CheckedChanged);
            // 
            // selectMode1
            // 
            this.selectMode1.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectMode1.Enabled = false;
            this.selectMode1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectMode1.ForeColor = System.Drawing.Color.Black;
            this.selectMode1.Location = new System.Drawing.Point(135, 51);
            this.selectMode1.Name = "selectMode1";
            this.selectMode1.Size = new System.Drawing.Size(34, 23);
            this.selectMode1.TabIndex = 12;
            this.selectMode1.Text = "1";
            this.selectMode1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectMode1.UseVisualStyleBackColor = true;
            this.selectMode1.CheckedChanged += new System.EventHandler(this.selectMode1_CheckedChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Lucida Sans Unicode", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(3, 45);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(0, 17);
            this.label15.TabIndex = 2;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.saveForces);
            this.groupBox10.Controls.Add(this.undoSelection);
            this.groupBox10.Controls.Add(this.resetSimulation);
            this.groupBox10.Controls.Add(this.ELNnavigationMode);
            this.groupBox10.Controls.Add(this.simulateCheckBox);
            this.groupBox10.Controls.Add(this.label12);
            this.groupBox10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox10.ForeColor = System.Drawing.Color.White;
            this.groupBox10.Location = new System.Drawing.Point(231, 3);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(230, 169);
            this.groupBox10.TabIndex = 10;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Elastic Network Controls";
            // 
            // saveForces
            // 
            this.saveForces.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.saveForces.Appearance = System.Windows.Forms.Appearance.Button;
            this.saveForces.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveForces.ForeColor = System.Drawing.Color.White;
            this.saveForces.Location = new System.Drawing.Point(6, 20);
            this.saveForces.Name = "saveForces";
            this.saveForces.Size = new System.Drawing.Size(207, 27);
            this.saveForces.TabIndex = 34;
            this.saveForces.Text = "Save Forces";
            this.saveForces.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.saveForces.UseVisualStyleBackColor = true;
            this.saveForces.CheckedChanged += new System.EventHandler(this.saveForces_CheckedChanged);
            // 
            // undoSelection
            // 
            this.undoSelection.Enabled = false;
            this.undoSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.undoSelection.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.undoSelection.Location = new System.Drawing.Point(6, 138);
            this.undoSelection.Name = "undoSelection";
            this.undoSelection.Size = new System.Drawing.Size(206, 27);
            this.undoSelection.TabIndex = 33;
            this.undoSelection.Text = "Undo Last Force Application";
            this.undoSelection.UseVisualStyleBackColor = true;
            this.undoSelection.Click += new System.EventHandler(this.undoSelection_Click);
            // 
            // resetSimulation
            // 
            this.resetSimulation.Enabled = false;
            this.resetSimulation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.resetSimulation.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resetSimulation.Location = new System.Drawing.Point(6, 109);
            this.resetSimulation.Name = "resetSimulation";
            this.resetSimulation.Size = new System.Drawing.Size(206, 27);
            this.resetSimulation.TabIndex = 31;
            this.resetSimulation.Text = "Clear All Forces";
            this.resetSimulation.UseVisualStyleBackColor = true;
            this.resetSimulation.Click += new System.EventHandler(this.resetSimulation_Click);
            // 
            // ELNnavigationMode
            // 
            this.ELNnavigationMode.Appearance = System.Windows.Forms.Appearance.Button;
            this.ELNnavigationMode.Checked = true;
            this.ELNnavigationMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ELNnavigationMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ELNnavigationMode.ForeColor = System.Drawing.Color.White;
            this.ELNnavigationMode.Location = new System.Drawing.Point(6, 50);
            this.ELNnavigationMode.Name = "ELNnavigationMode";
            this.ELNnavigationMode.Size = new System.Drawing.Size(206, 27);
            this.ELNnavigationMode.TabIndex = 30;
            this.ELNnavigationMode.Text = "Navigation Mode, F6";
            this.ELNnavigationMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ELNnavigationMode.UseVisualStyleBackColor = true;
            this.ELNnavigationMode.CheckedChanged += new System.EventHandler(this.ELNnavigationMode_CheckedChanged);
            // 
            // simulateCheckBox
            // 
            this.simulateCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.simulateCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.simulateCheckBox.ForeColor = System.Drawing.Color.White;
            this.simulateCheckBox.Location = new System.Drawing.Point(6, 80);
            this.simulateCheckBox.Name = "simulateCheckBox";
            this.simulateCheckBox.Size = new System.Drawing.Size(206, 27);
            this.simulateCheckBox.TabIndex = 29;
            this.simulateCheckBox.Text = "Simulate, F7";
            this.simulateCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.simulateCheckBox.UseVisualStyleBackColor = true;
            this.simulateCheckBox.CheckedChanged += new System.EventHandler(this.simulateCheckBox_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Lucida Sans Unicode", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(3, 66);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(0, 17);
            this.label12.TabIndex = 2;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.showForces);
            this.groupBox9.Controls.Add(this.hideSpheres);
            this.groupBox9.Controls.Add(this.showSelectedAtoms);
            this.groupBox9.Controls.Add(this.label10);
            this.groupBox9.Controls.Add(this.showElasticCheckBox);
            this.groupBox9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox9.ForeColor = System.Drawing.Color.White;
            this.groupBox9.Location = new System.Drawing.Point(3, 3);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(228, 169);
            this.groupBox9.TabIndex = 9;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Elastic Network Options";
            // 
            // showForces
            // 
            this.showForces.AutoSize = true;
            this.showForces.Checked = true;
            this.showForces.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showForces.Enabled = false;
            this.showForces.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showForces.ForeColor = System.Drawing.Color.White;
            this.showForces.Location = new System.Drawing.Point(6, 113);
            this.showForces.Name = "showForces";
            this.showForces.Size = new System.Drawing.Size(102, 20);
            this.showForces.TabIndex = 7;
            this.showForces.Text = "Show Forces";
            this.showForces.UseVisualStyleBackColor = true;
            this.showForces.CheckedChanged += new System.EventHandler(this.showForces_CheckedChanged);
            // 
            // hideSpheres
            // 
            this.hideSpheres.AutoSize = true;
            this.hideSpheres.Checked = true;
            this.hideSpheres.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hideSpheres.Enabled = false;
            this.hideSpheres.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hideSpheres.ForeColor = System.Drawing.Color.White;
            this.hideSpheres.Location = new System.Drawing.Point(6, 91);
            this.hideSpheres.Name = "hideSpheres";
            this.hideSpheres.Size = new System.Drawing.Size(110, 20);
            this.hideSpheres.TabIndex = 6;
            this.hideSpheres.Text = "Show Spheres";
            this.hideSpheres.UseVisualStyleBackColor = true;
            this.hideSpheres.CheckedChanged += new System.EventHandler(this.hideSpheres_CheckedChanged);
            // 
            // showSelectedAtoms
            // 
            this.showSelectedAtoms.AutoSize = true;
            this.showSelectedAtoms.Checked = true;
            this.showSelectedAtoms.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showSelectedAtoms.Enabled = false;
            this.showSelectedAtoms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showSelectedAtoms.ForeColor = System.Drawing.Color.White;
            this.showSelectedAtoms.Location = new System.Drawing.Point(6, 66);
            this.showSelectedAtoms.Name = "showSelectedAtoms";
            this.showSelectedAtoms.Size = new System.Drawing.Size(158, 20);
            this.showSelectedAtoms.TabIndex = 5;
            this.showSelectedAtoms.Text = "Show Selected Atoms";
            this.showSelectedAtoms.UseVisualStyleBackColor = true;
            this.showSelectedAtoms.CheckedChanged += new System.EventHandler(this.showSelectedAtoms_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Lucida Sans Unicode", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(3, 66);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0, 17);
            this.label10.TabIndex = 2;
            // 
            // showElasticCheckBox
            // 
            this.showElasticCheckBox.AutoSize = true;
            this.showElasticCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showElasticCheckBox.ForeColor = System.Drawing.Color.White;
            this.showElasticCheckBox.Location = new System.Drawing.Point(6, 42);
            this.showElasticCheckBox.Name = "showElasticCheckBox";
            this.showElasticCheckBox.Size = new System.Drawing.Size(108, 20);
            this.showElasticCheckBox.TabIndex = 3;
            this.showElasticCheckBox.Text = "Show Springs";
            this.showElasticCheckBox.UseVisualStyleBackColor = true;
            this.showElasticCheckBox.CheckedChanged += new System.EventHandler(this.showElasticCheckBox_CheckedChanged);
            // 
            // viewingTab
            // 
            this.viewingTab.AutoScroll = true;
            this.viewingTab.BackColor = System.Drawing.Color.DimGray;
            this.viewingTab.Controls.Add(this.groupBox3);
            this.viewingTab.Controls.Add(this.groupBox2);
            this.viewingTab.Location = new System.Drawing.Point(4, 25);
            this.viewingTab.Name = "viewingTab";
            this.viewingTab.Padding = new System.Windows.Forms.Padding(3);
            this.viewingTab.Size = new System.Drawing.Size(1577, 175);
            this.viewingTab.TabIndex = 3;
            this.viewingTab.Text = "Colouring";
            this.viewingTab.UseVisualStyleBackColor = true;
            this.viewingTab.Click += new System.EventHandler(this.viewingTab_Click);
            this.viewingTab.Enter += new System.EventHandler(this.viewingTab_Enter);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.residueListBox);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(371, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1203, 169);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Highlighted Residues";
            // 
            // residueListBox
            // 
            this.residueListBox.BackColor = System.Drawing.Color.DimGray;
            this.residueListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.residueListBox.ForeColor = System.Drawing.Color.White;
            this.residueListBox.Location = new System.Drawing.Point(6, 26);
            this.residueListBox.MaxLength = 0;
            this.residueListBox.Multiline = true;
            this.residueListBox.Name = "residueListBox";
            this.residueListBox.ReadOnly = true;
            this.residueListBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.residueListBox.Size = new System.Drawing.Size(355, 97);
            this.residueListBox.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 16);
            this.label2.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.colourChains);
            this.groupBox2.Controls.Add(this.chainbowToggle);
            this.groupBox2.Controls.Add(this.chainIDBox);
            this.groupBox2.Controls.Add(this.removeAll);
            this.groupBox2.Controls.Add(this.removeRes);
            this.groupBox2.Controls.Add(this.performSearch);
            this.groupBox2.Controls.Add(this.resStringText);
            this.groupBox2.Controls.Add(this.resultsString);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(368, 169);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Select Residue Highlight";
            // 
            // colourChains
            // 
            this.colourChains.Appearance = System.Windows.Forms.Appearance.Button;
            this.colourChains.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colourChains.ForeColor = System.Drawing.Color.White;
            this.colourChains.Location = new System.Drawing.Point(223, 78);
            this.colourChains.Name = "colourChains";
            this.colourChains.Size = new System.Drawing.Size(129, 27);
            this.colourChains.TabIndex = 24;
            this.colourChains.Text = "Colour Chains";
            this.colourChains.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.colourChains.UseVisualStyleBackColor = true;
            this.colourChains.CheckedChanged += new System.EventHandler(this.colourChains_CheckedChanged);
            // 
            // chainbowToggle
            // 
            this.chainbowToggle.Appearance = System.Windows.Forms.Appearance.Button;
            this.chainbowToggle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chainbowToggle.ForeColor = System.Drawing.Color.White;
            this.chainbowToggle.Location = new System.Drawing.Point(223, 107);
            this.chainbowToggle.Name = "chainbowToggle";
            this.chainbowToggle.Size = new System.Drawing.Size(129, 27);
            this.chainbowToggle.TabIndex = 23;
            this.chainbowToggle.Text = "Chainbow";
            this.chainbowToggle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chainbowToggle.UseVisualStyleBackColor = true;
            this.chainbowToggle.CheckedChanged += new System.EventHandler(this.chainbowToggle_CheckedChanged);
            // 
            // chainIDBox
            // 
            this.chainIDBox.Location = new System.Drawing.Point(8, 49);
            this.chainIDBox.MaxLength = 1;
            this.chainIDBox.Name = "chainIDBox";
            this.chainIDBox.Size = new System.Drawing.Size(189, 27);
            this.chainIDBox.TabIndex = 17;
            this.chainIDBox.Text = "Enter Chain ID";
            // 
            // removeAll
            // 
            this.removeAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.removeAll.Location = new System.Drawing.Point(8, 107);
            this.removeAll.Name = "removeAll";
            this.removeAll.Size = new System.Drawing.Size(189, 27);
            this.removeAll.TabIndex = 21;
            this.removeAll.Text = "Remove All";
            this.removeAll.UseVisualStyleBackColor = true;
            this.removeAll.Click += new System.EventHandler(this.removeAll_Click);
            // 
            // removeRes
            // 
            this.removeRes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.removeRes.Location = new System.Drawing.Point(223, 49);
            this.removeRes.Name = "removeRes";
            this.removeRes.Size = new System.Drawing.Size(129, 27);
            this.removeRes.TabIndex = 20;
            this.removeRes.Text = "Remove Residue";
            this.removeRes.UseVisualStyleBackColor = true;
            this.removeRes.Click += new System.EventHandler(this.removeRes_Click);
            // 
            // performSearch
            // 
            this.performSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.performSearch.Location = new System.Drawing.Point(223, 20);
            this.performSearch.Name = "performSearch";
            this.performSearch.Size = new System.Drawing.Size(129, 27);
            this.performSearch.TabIndex = 19;
            this.performSearch.Text = "Add Residue";
            this.performSearch.UseVisualStyleBackColor = true;
            this.performSearch.Click += new System.EventHandler(this.performSearch_Click);
            // 
            // resStringText
            // 
            this.resStringText.Location = new System.Drawing.Point(8, 20);
            this.resStringText.MaxLength = 10;
            this.resStringText.Name = "resStringText";
            this.resStringText.Size = new System.Drawing.Size(189, 27);
            this.resStringText.TabIndex = 16;
            this.resStringText.Text = "Enter Residue ID";
            // 
            // resultsString
            // 
            this.resultsString.Location = new System.Drawing.Point(8, 78);
            this.resultsString.Name = "resultsString";
            this.resultsString.ReadOnly = true;
            this.resultsString.Size = new System.Drawing.Size(189, 27);
            this.resultsString.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 16);
            this.label1.TabIndex = 0;
            // 
            // informationTab
            // 
            this.informationTab.BackColor = System.Drawing.Color.DimGray;
            this.informationTab.Controls.Add(this.infoText);
            this.informationTab.Controls.Add(this.instructionText);
            this.informationTab.Controls.Add(this.startDemo);
            this.informationTab.Location = new System.Drawing.Point(4, 25);
            this.informationTab.Name = "informationTab";
            this.informationTab.Padding = new System.Windows.Forms.Padding(3);
            this.informationTab.Size = new System.Drawing.Size(1577, 175);
            this.informationTab.TabIndex = 7;
            this.informationTab.Text = "Information";
            this.informationTab.Click += new System.EventHandler(this.informationTab_Click);
            // 
            // infoText
            // 
            this.infoText.AutoSize = true;
            this.infoText.Dock = System.Windows.Forms.DockStyle.Left;
            this.infoText.Location = new System.Drawing.Point(3, 3);
            this.infoText.Name = "infoText";
            this.infoText.Size = new System.Drawing.Size(329, 96);
            this.infoText.TabIndex = 26;
            this.infoText.Text = "To start please open a PDB file using the file menu.\r\n\r\r\n\r\n\r\nFor more inform" +
                "ation please check the help pages.";
            // 
            // instructionText
            // 
            this.instructionText.BackColor = System.Drawing.Color.DimGray;
            this.instructionText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.instructionText.ForeColor = System.Drawing.Color.White;
            this.instructionText.Location = new System.Drawing.Point(411, 37);
            this.instructionText.Name = "instructionText";
            this.instructionText.ReadOnly = true;
            this.instructionText.Size = new System.Drawing.Size(446, 140);
            this.instructionText.TabIndex = 25;
            this.instructionText.Text = "";
            // 
            // startDemo
            // 
            this.startDemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.startDemo.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startDemo.Location = new System.Drawing.Point(411, 4);
            this.startDemo.Name = "startDemo";
            this.startDemo.Size = new System.Drawing.Size(446, 27);
            this.startDemo.TabIndex = 24;
            this.startDemo.Text = "Start";
            this.startDemo.UseVisualStyleBackColor = true;
            this.startDemo.Visible = false;
            this.startDemo.Click += new System.EventHandler(this.startDemo_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.informationTab);
            this.tabControl1.Controls.Add(this.viewingTab);
            this.tabControl1.Controls.Add(this.elasticNetworkTab);
            this.tabControl1.Controls.Add(this.ELN_InfoTab);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl1.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 504);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1585, 204);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
            // 
            // showOnLoadCheckBox
            // 
            this.showOnLoadCheckBox.AutoSize = true;
            this.showOnLoadCheckBox.Location = new System.Drawing.Point(10, 459);
            this.showOnLoadCheckBox.Name = "showOnLoadCheckBox";
            this.showOnLoadCheckBox.Size = new System.Drawing.Size(276, 21);
            this.showOnLoadCheckBox.TabIndex = 24;
            this.showOnLoadCheckBox.Text = "Do not show this message at startup";
            this.showOnLoadCheckBox.UseVisualStyleBackColor = true;
            // 
            // viewTutorial
            // 
            this.viewTutorial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.viewTutorial.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.viewTutorial.Location = new System.Drawing.Point(410, 426);
            this.viewTutorial.Name = "viewTutorial";
            this.viewTutorial.Size = new System.Drawing.Size(361, 27);
            this.viewTutorial.TabIndex = 23;
            this.viewTutorial.Text = "View Tutorial (Recomended for first time users)";
            this.viewTutorial.UseVisualStyleBackColor = true;
            this.viewTutorial.Click += new System.EventHandler(this.viewTutorial_Click);
            // 
            // tutorialWindow
            // 
            this.tutorialWindow.BackColor = System.Drawing.Color.DimGray;
            this.tutorialWindow.Controls.Add(this.pictureBox1);
            this.tutorialWindow.Controls.Add(this.showOnLoadCheckBox);
            this.tutorialWindow.Controls.Add(this.viewTutorial);
            this.tutorialWindow.Controls.Add(this.skipTutorial);
            this.tutorialWindow.Controls.Add(this.label4);
            this.tutorialWindow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tutorialWindow.Font = new System.Drawing.Font("Lucida Sans Unicode", 10F);
            this.tutorialWindow.ForeColor = System.Drawing.Color.White;
            this.tutorialWindow.Location = new System.Drawing.Point(257, 18);
            this.tutorialWindow.Name = "tutorialWindow";
            this.tutorialWindow.Size = new System.Drawing.Size(783, 486);
            this.tutorialWindow.TabIndex = 12;
            this.tutorialWindow.TabStop = false;
            this.tutorialWindow.Text = "Welcome to HaptiMOL ENM (Mouse)";
            this.tutorialWindow.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(158, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(486, 382);
            this.pictureBox1.TabIndex = 25;
            this.pictureBox1.TabStop = false;
            // 
            // skipTutorial
            // 
            this.skipTutorial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.skipTutorial.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.skipTutorial.Location = new System.Drawing.Point(10, 426);
            this.skipTutorial.Name = "skipTutorial";
            this.skipTutorial.Size = new System.Drawing.Size(394, 27);
            this.skipTutorial.TabIndex = 20;
            this.skipTutorial.Text = "Continue to Open a File";
            this.skipTutorial.UseVisualStyleBackColor = true;
            this.skipTutorial.Click += new System.EventHandler(this.skipTutorial_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 17);
            this.label4.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(1585, 738);
            this.Controls.Add(this.tutorialWindow);
            this.Controls.Add(this.ELNcalcProgBar);
            this.Controls.Add(this.resiAddPBar);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.scaleProgressBar);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "HaptiMol";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResizeBegin += new System.EventHandler(this.Form1_ResizeBegin);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseWheel);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form1_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ELN_InfoTab.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.forceScaleSlider)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.elasticNetworkTab.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modeSlider)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.viewingTab.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.informationTab.ResumeLayout(false);
            this.informationTab.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tutorialWindow.ResumeLayout(false);
            this.tutorialWindow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Метод showTutorial
        /// <summary>
        /// Метод showTutorial.
        /// </summary>
        /// <param>отсутствует</param>
        /// <returns>void</returns>
        private void showTutorial()
        {
            // The tutorial form is modal. The using block disposes it as soon as ShowDialog
            // returns, so each request builds a fresh one.
            using (TutorialPopUp frm = new TutorialPopUp())
            {
                frm.ShowDialog();
            }
        }
        #endregion

        #region Метод Form1_KeyDown
        /// <summary>
        /// Метод Form1_KeyDown.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.Windows.Forms.KeyEventArgs</param>
        /// <returns>void</returns>
        private void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // KeyPreview is on for the form, so keys reach this handler even while a child control
            // has focus. KeyData must equal F1 with no modifiers, so Shift+F1 does nothing here.
            if (e.KeyData == System.Windows.Forms.Keys.F1)
            {
                myHelpForm.showIndex_Click(sender, e);

            }

            // The Control flag stays set until the matching KeyUp clears it.
            if (e.KeyCode == System.Windows.Forms.Keys.ControlKey) { controlPressed = true; }

            // F6 and F7 mirror the two toggle buttons. Take F6 with Simulate on: checking
            // Navigation runs its handler, which unchecks Simulate and sets keyHoldForMouse, so
            // the next line finds Simulate already off. F7 clears Navigation first, which clears
            // keyHoldForMouse, and then checks Simulate.
            if (e.KeyData == System.Windows.Forms.Keys.F6)
            {
                ELNnavigationMode.Checked = true;
                simulateCheckBox.Checked = false;
            }

            else if (e.KeyData == System.Windows.Forms.Keys.F7)
            {
                ELNnavigationMode.Checked = false;
                simulateCheckBox.Checked = true;
            }

            // Reset for each key, so the flag always describes the last key pressed.
            nonNumberEntered = false;
            // Keys.D0 to D9 and Keys.NumPad0 to NumPad9 are contiguous enum ranges, so two range
            // tests cover every digit key. For example, Keys.A lies in neither range and sets the
            // flag, Keys.NumPad7 leaves it clear, and Backspace is let through as editing.
            if ((e.KeyCode < System.Windows.Forms.Keys.D0 || e.KeyCode > System.Windows.Forms.Keys.D9) && (e.KeyCode < System.Windows.Forms.Keys.NumPad0 || e.KeyCode > System.Windows.Forms.Keys.NumPad9))
            {
                if (e.KeyCode != System.Windows.Forms.Keys.Back)
                {
                    nonNumberEntered = true;
                }
            }
        }
        #endregion

        #region Метод Form1_KeyPress
        /// <summary>
        /// Метод Form1_KeyPress.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.Windows.Forms.KeyPressEventArgs</param>
        /// <returns>void</returns>
        private void Form1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

        }
        #endregion

        #region Метод Form1_KeyUp
        /// <summary>
        /// Метод Form1_KeyUp.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.Windows.Forms.KeyEventArgs</param>
        /// <returns>void</returns>
        private void Form1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Releasing Q turns the mouse back from moving the view to applying forces, until
            // navigation mode sets the flag again.
            if (e.KeyCode == System.Windows.Forms.Keys.Q)
            {
                keyHoldForMouse = false;
            }

            // KeyCode drops the modifier bits, so the flag clears even while other modifiers are
            // still held.
            if (e.KeyCode == System.Windows.Forms.Keys.ControlKey){controlPressed = false;}
        }
        #endregion

        #region Метод menuStrip1_ItemClicked
        /// <summary>
        /// Метод menuStrip1_ItemClicked.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.Windows.Forms.ToolStripItemClickedEventArgs</param>
        /// <returns>void</returns>
        private void menuStrip1_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {

        }
        #endregion

        #region Метод openToolStripMenuItem_Click
        /// <summary>
        /// Метод openToolStripMenuItem_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Same path as the welcome panel's Continue button: the file dialog, then the load.
            openFile();
        }
        #endregion

        #region Метод MarshalString
        /// <summary>
        /// Метод MarshalString.
        /// </summary>
        /// <param name="s">параметр типа System.String</param>
        /// <param name="os">параметр типа NativeLayouts.aw*</param>
        /// <returns>System.Void</returns>
        private unsafe void MarshalString(string s, NativeLayouts.aw* os)
        {
            // StringToHGlobalAnsi copies the text into unmanaged memory as a null-terminated ANSI
            // string. Characters the ANSI code page lacks do not keep their form.
            var chPtr = (sbyte*)(System.Runtime.InteropServices.Marshal
              .StringToHGlobalAnsi(s).ToPointer());
            // The value this fills is what saveStructure and Form1_MouseDown pass on to native
            // calls.
            Module1.kri(os, chPtr);
            // The buffer is freed as soon as Module1.kri returns, so the pointer is valid only for
            // the length of that call.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.
             IntPtr(chPtr));
        }
        #endregion
        
        #region Метод Form1_MouseMove
        /// <summary>
        /// Метод Form1_MouseMove.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.Windows.Forms.MouseEventArgs</param>
        /// <returns>void</returns>
        private void Form1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The cross cursor marks simulate mode on every move over the form, whatever the
            // buttons are doing.
            if (simulateCheckBox.Checked)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.
                  Cross;
            }

            // Navigation mode: a left drag turns the molecule and a right drag shifts it, both
            // from the current pointer position. A middle drag does neither, because both flags
            // are false.
            if (keyHoldForMouse)
            {
                if (leftMouse)
                {
                    OpenGL.updateMoleculePosition(e.X, e.Y);
                }
                else if (rightMouse)
                {
                    OpenGL.updateMoleculeTranslation(e.X, e.Y);
                }
            }

            // Simulate mode with a left drag: the force direction comes from x and y, for the atom
            // picked on the press.
            if (atomHasBeenSelected && leftMouse && !keyHoldForMouse)
            {
                OpenGL.calcArcForce(e.X, e.Y, atomNumber);
            }

            // A right drag uses only y, for the force size. A right press does not pick, so this
            // acts on the atom from the last successful left press.
            if (atomHasBeenSelected && rightMouse && !keyHoldForMouse)
            {
                OpenGL.calcArcForceMag(e.Y, atomNumber);
            }
        }
        #endregion

        #region Метод Form1_MouseUp
        /// <summary>
        /// Метод Form1_MouseUp.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.Windows.Forms.MouseEventArgs</param>
        /// <returns>void</returns>
        private void Form1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only left and right are tracked. A middle release changes neither flag but still
            // reaches the release check below.
            switch (e.Button)
            {
                case System.Windows.Forms.MouseButtons.Left:
                    leftMouse = false;
                    break;
                case System.Windows.Forms.MouseButtons.Right:
                    // The end of a translation is sent on every right release, in both modes.
                    OpenGL.mouseUpTranslate(e.X, e.Y);
                    rightMouse = false;
                    break;
            }

            // In simulate mode, any release with a picked atom ends the force drag.
            // atomHasBeenSelected stays true afterwards, so a later right drag still acts on the
            // same atom.
            if (atomHasBeenSelected && !keyHoldForMouse)
            {
                OpenGL.mouseRelease(atomNumber);
            }

        }
        #endregion

        #region Метод Form1_MouseWheel
        /// <summary>
        /// Метод Form1_MouseWheel.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.Windows.Forms.MouseEventArgs</param>
        /// <returns>void</returns>
        private void Form1_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            // One step per wheel event, whatever its size: a delta of 240 still zooms only one
            // step, and a delta of zero does nothing.
            if (e.Delta > 0)
            {
                OpenGL.scrollUpView();

            }
            else if (e.Delta < 0)
            {
                OpenGL.scrollDownView();

            }
        }
        #endregion

        #region Метод MoleculeTransform_CheckedChanged
        /// <summary>
        /// Метод MoleculeTransform_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void MoleculeTransform_CheckedChanged(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод Form1_ResizeBegin
        /// <summary>
        /// Метод Form1_ResizeBegin.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void Form1_ResizeBegin(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод Form1_ResizeEnd
        /// <summary>
        /// Метод Form1_ResizeEnd.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void Form1_ResizeEnd(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод toggleShadows_CheckedChanged
        /// <summary>
        /// Метод toggleShadows_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void toggleShadows_CheckedChanged(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод hapticScaleTrackBar_Scroll
        /// <summary>
        /// Метод hapticScaleTrackBar_Scroll.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void hapticScaleTrackBar_Scroll(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод hapticScaleTrackBar_MouseUp
        /// <summary>
        /// Метод hapticScaleTrackBar_MouseUp.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.Windows.Forms.MouseEventArgs</param>
        /// <returns>void</returns>
        private void hapticScaleTrackBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }
        #endregion

        #region Метод hapticScaleTrackBar_MouseDown
        /// <summary>
        /// Метод hapticScaleTrackBar_MouseDown.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.Windows.Forms.MouseEventArgs</param>
        /// <returns>void</returns>
        private void hapticScaleTrackBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }
        #endregion

        #region Метод progressBar1_Click
        /// <summary>
        /// Метод progressBar1_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void progressBar1_Click(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод toolStripSeparator2_Click
        /// <summary>
        /// Метод toolStripSeparator2_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void toolStripSeparator2_Click(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод exitToolStripMenuItem_Click
        /// <summary>
        /// Метод exitToolStripMenuItem_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Ends the process with exit code 0 through Module1.exit.
            Module1.exit(0);
        }
        #endregion

        #region Метод hapticsOnOff_CheckedChanged
        /// <summary>
        /// Метод hapticsOnOff_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void hapticsOnOff_CheckedChanged(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод toggleWater_CheckedChanged
        /// <summary>
        /// Метод toggleWater_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void toggleWater_CheckedChanged(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод toggleHydro_CheckedChanged
        /// <summary>
        /// Метод toggleHydro_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void toggleHydro_CheckedChanged(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод zoomMoleculeIn_Click
        /// <summary>
        /// Метод zoomMoleculeIn_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void zoomMoleculeIn_Click(object sender, System.EventArgs e)
        {
            // Calls scrollUp, while the mouse wheel and the view zoom buttons call scrollUpView.
            OpenGL.scrollUp();

        }
        #endregion

        #region Метод zoomMoleculeOut_Click
        /// <summary>
        /// Метод zoomMoleculeOut_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void zoomMoleculeOut_Click(object sender, System.EventArgs e)
        {
            // Counterpart of zoomMoleculeIn_Click, calling scrollDown.
            OpenGL.scrollDown();

        }
        #endregion

        #region Метод zoomViewIn_Click
        /// <summary>
        /// Метод zoomViewIn_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void zoomViewIn_Click(object sender, System.EventArgs e)
        {
            // Same call the mouse wheel makes for a positive delta.
            OpenGL.scrollUpView();
        }
        #endregion

        #region Метод zoomViewOut_Click
        /// <summary>
        /// Метод zoomViewOut_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void zoomViewOut_Click(object sender, System.EventArgs e)
        {
            // Same call the mouse wheel makes for a negative delta.
            OpenGL.scrollDownView();

        }
        #endregion

        #region Метод hapticsTranslate_CheckedChanged
        /// <summary>
        /// Метод hapticsTranslate_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void hapticsTranslate_CheckedChanged(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод closeToolStripMenuItem_Click
        /// <summary>
        /// Метод closeToolStripMenuItem_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // These tabs work on a loaded model, so they are disabled before it is deleted.
            viewingTab.Enabled = false;
            elasticNetworkTab.Enabled = false;
            ELN_InfoTab.Enabled = false;
            // Cleared because this method runs performDelete itself. The next openFile(string[])
            // then does not delete a second time.
            firstEntry = false;

            // performDelete stops drawing before the model is deleted, then resets the mode boxes
            // and clears the text boxes.
            performDelete();
        }
        #endregion

        #region Метод haptics2D_CheckedChanged
        /// <summary>
        /// Метод haptics2D_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void haptics2D_CheckedChanged(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод scaleUp_Click
        /// <summary>
        /// Метод scaleUp_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void scaleUp_Click(object sender, System.EventArgs e)
        {
            // The check comes before the step, so the last step can take scale just past 10. From
            // 1.0 it climbs 1.2, 1.4 and so on.
            if (scale < 10)
                scale += 0.2F;
        }
        #endregion

        #region Метод scaleDown_Click
        /// <summary>
        /// Метод scaleDown_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void scaleDown_Click(object sender, System.EventArgs e)
        {
            // Steps down only while scale is above 1.2. The float is compared with the double 1.2,
            // so a value stored a little above 1.2 steps down once more, to about 1.0.
            if (scale > 1.2)
                scale -= 0.2F;
        }
        #endregion

        #region Метод checkBox1_CheckedChanged
        /// <summary>
        /// Метод checkBox1_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод resetAll_Click
        /// <summary>
        /// Метод resetAll_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void resetAll_Click(object sender, System.EventArgs e)
        {
            // Resets the local zoom factor along with the renderer's state.
            scale = 1.0F;
            OpenGL.resetALL();

        }
        #endregion

        #region Метод Form1_SizeChanged
        /// <summary>
        /// Метод Form1_SizeChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void Form1_SizeChanged(object sender, System.EventArgs e)
        {
            // Skips resizing until the renderer exists.
            if (OpenGLLoad)
            {
                // The GL area keeps the constructor's margins: 20 pixels narrower and 220 pixels
                // shorter than the form. For example, a 1600 x 900 form gives a 1580 x 680 scene.
                OpenGL.ReSizeGLScene(Size.Width - 20, Size.Height - 220);
            }



        }
        #endregion

        #region Метод indexToolStripMenuItem_Click
        /// <summary>
        /// Метод indexToolStripMenuItem_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void indexToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

            // Opens the help index, the same page F1 opens.
            myHelpForm.showIndex_Click(sender, e);

        }
        #endregion

        #region Метод contentsToolStripMenuItem_Click
        /// <summary>
        /// Метод contentsToolStripMenuItem_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void contentsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

            // Contents opens the main help page.
            myHelpForm.showHelp_Click(sender, e);


        }
        #endregion

        #region Метод searchToolStripMenuItem_Click
        /// <summary>
        /// Метод searchToolStripMenuItem_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void searchToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Search opens the same page as Contents.
            myHelpForm.showHelp_Click(sender, e);
        }
        #endregion

        #region Метод aboutToolStripMenuItem_Click
        /// <summary>
        /// Метод aboutToolStripMenuItem_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The one About instance is shown modally and reused. A form shown with ShowDialog is
            // hidden on close, not disposed.
            aboutBox.ShowDialog();

        }
        #endregion

        #region Метод slabSlider_Scroll
        /// <summary>
        /// Метод slabSlider_Scroll.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void slabSlider_Scroll(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Метод slabMode_CheckedChanged
        /// <summary>
        /// Метод slabMode_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void slabMode_CheckedChanged(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод button1_Click
        /// <summary>
        /// Метод button1_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void button1_Click(object sender, System.EventArgs e)

        {
            // Colours the chains. The Colour Chains box makes the same call through
            // colourChains_CheckedChanged.
            OpenGL.colourELNChains();
        }
        #endregion

        #region Метод colourChains_Click
        /// <summary>
        /// Метод colourChains_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void colourChains_Click(object sender, System.EventArgs e)
        {
            // Switches the backbone colouring with each click.
            OpenGL.toggleBackboneColours();
        }
        #endregion

        #region Метод showBackbone_CheckedChanged
        /// <summary>
        /// Метод showBackbone_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void showBackbone_CheckedChanged(object sender, System.EventArgs e)
        {

        }
        #endregion
    
        #region Метод showElasticCheckBox_CheckedChanged
        /// <summary>
        /// Метод showElasticCheckBox_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void showElasticCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // The box's current state is passed as it stands, so a repeated event sends the same
            // value again.
            OpenGL.renderSprings(showElasticCheckBox.Checked);
        }
        #endregion
        
        #region Метод tabControl1_Click
        /// <summary>
        /// Метод tabControl1_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void tabControl1_Click(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод elasticNetworkTab_Click
        /// <summary>
        /// Метод elasticNetworkTab_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void elasticNetworkTab_Click(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод elasticNetworkTab_Enter
        /// <summary>
        /// Метод elasticNetworkTab_Enter.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void elasticNetworkTab_Enter(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод elasticNetworkTab_Leave
        /// <summary>
        /// Метод elasticNetworkTab_Leave.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void elasticNetworkTab_Leave(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод ELNselectionMode_CheckedChanged
        /// <summary>
        /// Метод ELNselectionMode_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void ELNselectionMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same exclusion as simulateCheckBox_CheckedChanged: with Simulate on, Navigation is
            // cleared.
            if (simulateCheckBox.Checked && ELNnavigationMode.Checked)
            {
                ELNnavigationMode.Checked = false;
            }
        }
        #endregion

        #region Метод ELNnavigationMode_CheckedChanged
        /// <summary>
        /// Метод ELNnavigationMode_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void ELNnavigationMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking Navigation clears Simulate and hands the mouse to the view. Unchecking it
            // hands the mouse back to picking and force dragging.
            if (ELNnavigationMode.Checked)
            {
                // Clearing Simulate runs its handler, which does nothing because Simulate is now
                // off.
                if (simulateCheckBox.Checked)
                    simulateCheckBox.Checked = false;
                keyHoldForMouse = true;
            }
            else
            {
                keyHoldForMouse = false;
            }
        }
        #endregion
        
        #region Метод addMode_CheckedChanged
        /// <summary>
        /// Метод addMode_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void addMode_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Метод deleteMode_CheckedChanged
        /// <summary>
        /// Метод deleteMode_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void deleteMode_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        #endregion
        
        #region Метод showSelectedAtoms_CheckedChanged
        /// <summary>
        /// Метод showSelectedAtoms_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void showSelectedAtoms_CheckedChanged(object sender, System.EventArgs e)
        {
            // Passes the box's state to the renderer unchanged.
            OpenGL.showSelectedAtoms(showSelectedAtoms.Checked);
        }
        #endregion

        #region Метод simulateCheckBox_CheckedChanged
        /// <summary>
        /// Метод simulateCheckBox_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void simulateCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking Simulate leaves Navigation as it is, so both buttons can be off.
            // keyHoldForMouse is then false, and the mouse still picks.
            if (simulateCheckBox.Checked && ELNnavigationMode.Checked)
            {
                ELNnavigationMode.Checked = false;
            }
        }
        #endregion

        #region Метод deselectAll_Click
        /// <summary>
        /// Метод deselectAll_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void deselectAll_Click(object sender, System.EventArgs e)
        {
            // Same call as Clear All Forces.
            OpenGL.deselectAll();
        }
        #endregion

        #region Метод resetSimulation_Click
        /// <summary>
        /// Метод resetSimulation_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void resetSimulation_Click(object sender, System.EventArgs e)
        {
            // Clear All Forces calls deselectAll, as unchecking Save Forces also does. The button
            // is enabled only while Save Forces is on.
            OpenGL.deselectAll();
        }
        #endregion
        
        #region Метод swapEyes_CheckedChanged
        /// <summary>
        /// Метод swapEyes_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void swapEyes_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each change calls the toggle once, whichever way the box went.
            OpenGL.toggleEyeSeperation();
        }
        #endregion

        #region Метод undoSelection_Click
        /// <summary>
        /// Метод undoSelection_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void undoSelection_Click(object sender, System.EventArgs e)
        {
            // Undo Last Force Application. The button is enabled only while Save Forces is on.
            OpenGL.undoLastSelection();
        }
        #endregion

        #region Метод hideSpheres_CheckedChanged
        /// <summary>
        /// Метод hideSpheres_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void hideSpheres_CheckedChanged(object sender, System.EventArgs e)
        {
            // The box reads Show Spheres, and its checked state is passed as the sphere setting.
            OpenGL.setRenderingSpheresElN(hideSpheres.Checked);
        }
        #endregion

        #region Метод showForces_CheckedChanged
        /// <summary>
        /// Метод showForces_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void showForces_CheckedChanged(object sender, System.EventArgs e)
        {
            // Passes the box's state to the renderer unchanged.
            OpenGL.setRenderForces(showForces.Checked);
        }
        #endregion
        
        #region Метод checkForCheckedModes
        /// <summary>
        /// Метод checkForCheckedModes.
        /// </summary>
        /// <param>отсутствует</param>
        /// <returns>System.Boolean</returns>
        bool checkForCheckedModes()
        {
            // Returns at the first checked box, enabled or not. It returns false when no box is
            // checked.
            foreach (System.Windows.Forms.CheckBox availableMode in modeArray)
            {
                if (availableMode.Checked)
                    return true;
            }
            return false;
        }
        #endregion
        
        #region Метод selectMode1_CheckedChanged
        /// <summary>
        /// Метод selectMode1_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Outside batch operations, each box change rebuilds the whole mode list at once.
            // Checking 2 and then 5 uses {2} and then {2, 5}.
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode2_CheckedChanged
        /// <summary>
        /// Метод selectMode2_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                // The rebuild reads every box, not just the one that changed.
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode3_CheckedChanged
        /// <summary>
        /// Метод selectMode3_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion
        
        #region Метод selectMode4_CheckedChanged
        /// <summary>
        /// Метод selectMode4_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode5_CheckedChanged
        /// <summary>
        /// Метод selectMode5_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode5_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode6_CheckedChanged
        /// <summary>
        /// Метод selectMode6_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode6_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode7_CheckedChanged
        /// <summary>
        /// Метод selectMode7_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode7_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод uncheckAllTheModes
        /// <summary>
        /// Метод uncheckAllTheModes.
        /// </summary>
        /// <param>отсутствует</param>
        /// <returns>void</returns>
        private void uncheckAllTheModes()
        {
            // Raised so the box handlers skip their rebuild. Otherwise unchecking the last checked
            // box would find none checked and call this method again from inside itself.
            deselectingALL = true;
            for (int modal = 0; modal < modeArray.Length; ++modal)
            {
                // Disabled boxes are left as they are, for example the boxes past the loaded mode
                // count, or all of them while Save Forces is on.
                if (modeArray[modal].Enabled)
                {
                    modeArray[modal].Checked = false;
                }
            }
            // An empty list with count 0 is sent before all modes are switched on.
            OpenGL.copyModesToELN(null, 0);
            // This path passes state 2. useModes passes 0 for box selections and 1 for the slider.
            OpenGL.setElasticNetworkModeState(2);
            OpenGL.useAllModes(true);
            // The force scaler is recalculated after the mode set has changed.
            OpenGL.calculateForceScaler();
            // Cleared before the label update. The percentage uses originalMaxModes, the full
            // count from the load.
            deselectingALL = false;
            calculatePercentageDeformation(originalMaxModes);

        }
        #endregion

        #region Метод modes1_10_Click
        /// <summary>
        /// Метод modes1_10_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void modes1_10_Click(object sender, System.EventArgs e)
        {
            // The flag makes the box handlers skip their rebuild, except selectMode8, which checks
            // only deselectingALL.
            selectingALL = true;
            // Indexes 0 to 9 are modes 1 to 10.
            for (int modal = 0; modal < 10; ++modal)
            {
                // Only enabled boxes are checked. With 6 modes loaded, boxes 1 to 6 are checked
                // and 7 to 10 stay off.
                if (modeArray[modal].Enabled)
                {
                    modeArray[modal].Checked = true;
                }
            }
            // One rebuild at the end covers every box, including any checked earlier by hand.
            generatePossibleModalList();
            selectingALL = false;
        }
        #endregion

        #region Метод checkISASStatus
        /// <summary>
        /// Метод checkISASStatus.
        /// </summary>
        /// <param>отсутствует</param>
        /// <returns>void</returns>
        void checkISASStatus()
        {
            // Called on every drawn tick, but it acts once per load: the first time proteinStatus
            // reports true, it draws one more frame and clears the flag.
            if (OpenGL.proteinStatus() && requiresISAS_InitStep)
            {
                OpenGL.RenderSingleFrame();
                requiresISAS_InitStep = false;
            }
        }
        #endregion
        
        #region Метод mainTab_Enter
        /// <summary>
        /// Метод mainTab_Enter.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void mainTab_Enter(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Метод TransformTab_Enter
        /// <summary>
        /// Метод TransformTab_Enter.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void TransformTab_Enter(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Метод renderingOptions_Enter
        /// <summary>
        /// Метод renderingOptions_Enter.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void renderingOptions_Enter(object sender, System.EventArgs e)
        {
        }
        #endregion
        
        #region Метод viewingTab_Enter
        /// <summary>
        /// Метод viewingTab_Enter.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void viewingTab_Enter(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Метод selectMode8_CheckedChanged
        /// <summary>
        /// Метод selectMode8_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode8_CheckedChanged(object sender, System.EventArgs e)
        {
            // This box checks only deselectingALL. During Modes 01-10 it therefore rebuilds the
            // list from the boxes checked so far, for example {1, ..., 8}, before the final
            // rebuild.
            if (!deselectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode9_CheckedChanged
        /// <summary>
        /// Метод selectMode9_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode9_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode10_CheckedChanged
        /// <summary>
        /// Метод selectMode10_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode10_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode11_CheckedChanged
        /// <summary>
        /// Метод selectMode11_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode11_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode12_CheckedChanged
        /// <summary>
        /// Метод selectMode12_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode12_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode13_CheckedChanged
        /// <summary>
        /// Метод selectMode13_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode13_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode14_CheckedChanged
        /// <summary>
        /// Метод selectMode14_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode14_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode15_CheckedChanged
        /// <summary>
        /// Метод selectMode15_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode15_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode16_CheckedChanged
        /// <summary>
        /// Метод selectMode16_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode16_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode17_CheckedChanged
        /// <summary>
        /// Метод selectMode17_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode17_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode18_CheckedChanged
        /// <summary>
        /// Метод selectMode18_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode18_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode19_CheckedChanged
        /// <summary>
        /// Метод selectMode19_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode19_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion

        #region Метод selectMode20_CheckedChanged
        /// <summary>
        /// Метод selectMode20_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void selectMode20_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!deselectingALL && !selectingALL)
            {
                generatePossibleModalList();
            }
        }
        #endregion
        
        #region Метод modes11_20_Click
        /// <summary>
        /// Метод modes11_20_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void modes11_20_Click(object sender, System.EventArgs e)
        {
            selectingALL = true;
            // Indexes 10 to 19 are modes 11 to 20. Disabled boxes are skipped as with Modes 01-10,
            // so with 14 modes only boxes 11 to 14 are checked.
            for (int modal = 10; modal < 20; ++modal)
            {
                if (modeArray[modal].Enabled)
                {
                    modeArray[modal].Checked = true;
                }
            }
            // One rebuild covers both groups, so modes checked from Modes 01-10 stay in the list.
            generatePossibleModalList();
            selectingALL = false;
        }
        #endregion
        
        #region Метод ELN_InfoTab_Enter
        /// <summary>
        /// Метод ELN_InfoTab_Enter.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void ELN_InfoTab_Enter(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Метод ELN_InfoTab_Leave
        /// <summary>
        /// Метод ELN_InfoTab_Leave.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void ELN_InfoTab_Leave(object sender, System.EventArgs e)
        {
        }
        #endregion
       
        #region Метод viewingTab_Click
        /// <summary>
        /// Метод viewingTab_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void viewingTab_Click(object sender, System.EventArgs e)
        {
        }
        #endregion
       
        #region Метод chainbowToggle_CheckedChanged
        /// <summary>
        /// Метод chainbowToggle_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void chainbowToggle_CheckedChanged(object sender, System.EventArgs e)
        {
            // Chainbow and Colour Chains exclude each other.
            if (chainbowToggle.Checked)
            {
                // If Colour Chains was on, its off branch runs now. It resets the text boxes and
                // removes the residue highlights before the groups are coloured.
                colourChains.Checked = false;
                OpenGL.colourELNGroups();
                residueListBox.Clear();
                // The list box shows the active colouring instead of residue entries.
                residueListBox.AppendText("Chainbow Activated");
            }
            else
            {
                // Turning Chainbow off restores the prompt texts and removes every highlight.
                resStringText.Text = "Enter Residue ID";
                chainIDBox.Text = "Enter Chain ID";
                resultsString.Clear();
                residueListBox.Clear();
                OpenGL.removeAllResidues();
            }

        }
        #endregion
        
        #region Метод multiResAddChain
        /// <summary>
        /// Метод multiResAddChain.
        /// </summary>
        /// <param name="s">параметр типа System.String</param>
        /// <returns>void</returns>
        private void multiResAddChain(string s)
        {
            // "5,7,9" gives three tokens, and singleResidueSearchWithChain trims their spaces. An
            // empty token, as in "5,,7", is reported not found and the loop goes on. The result
            // box shows only the last token's outcome.
            string[] vOutput = s.Split(new char[] { ',' });
            for (int i = 0; i < vOutput.Length; i++)
            {
                singleResidueSearchWithChain(vOutput[i]);
            }
        }
        #endregion

        #region Метод multiResAddHypAndChain
        /// <summary>
        /// Метод multiResAddHypAndChain.
        /// </summary>
        /// <param name="s">параметр типа System.String</param>
        /// <returns>void</returns>
        private void multiResAddHypAndChain(string s)
        {
            // "10-15" gives "10" and "15". Anything after a second hyphen, as in "1-3-5", is
            // ignored.
            string[] vOutput = s.Split(new char[] { '-' });
            // When there is no second part, nothing is searched or reported.
            if (vOutput.Length >= 2)
            {
                // If either bound fails to parse, the range is reported as not found and nothing
                // is searched.
                int f = 0, t = 0;
                bool parsed = false;
                try
                {
                    // Convert.ToInt32 accepts surrounding spaces but nothing else. "-5" splits
                    // into "" and "5", and the empty first part fails.
                    f = System.Convert.
                     ToInt32(vOutput[0]);
                    t = System.Convert.
                     ToInt32(vOutput[1]);
                    parsed = true;
                    // Console messages trace the parse; they do not change the outcome.
                    System.Console.WriteLine("The String* as a float is: " + f + " , " + t);
                }
                catch (System.OverflowException)
                {
                    System.Console.WriteLine("The conversion from String*-to-float overflowed.");
                }
                catch (System.FormatException)
                {
                    System.Console.WriteLine("The String* is not formatted as a float.");
                }
                catch (System.ArgumentNullException)
                {
                    System.Console.WriteLine("The String* is 0.");
                }
                if (!parsed)
                {
                    resultsString.Text = "Residue " + s + " not found";
                    return;
                }
                // The range is inclusive: "10-12" searches 10, 11 and 12. When the first number is
                // larger, as in "15-10", the loop does not run and nothing is reported.
                for (int i = f; i <= t; i++)
                {
                    System.Console.WriteLine(string.Concat("multi search token: ", i.ToString()));
                    // Each number is searched as text, with the chain box applied just as for a
                    // single ID.
                    singleResidueSearchWithChain(i.ToString());
                }
            }
        }
        #endregion

        #region Метод removeRes_Click
        /// <summary>
        /// Метод removeRes_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void removeRes_Click(object sender, System.EventArgs e)
        {
            // Only the result line is cleared. The highlighted residues and the list stay.
            resultsString.Clear();
        }
        #endregion
        
        #region Метод removeAll_Click
        /// <summary>
        /// Метод removeAll_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void removeAll_Click(object sender, System.EventArgs e)
        {
            // Puts back the prompt texts, clears both result boxes and removes every highlight
            // from the view.
            resStringText.Text = "Enter Residue ID";
            chainIDBox.Text = "Enter Chain ID";
            resultsString.Clear();
            residueListBox.Clear();
            OpenGL.removeAllResidues();
            residueListBox.Clear();
        }
        #endregion
        
        #region Метод startDemo_Click
        /// <summary>
        /// Метод startDemo_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void startDemo_Click(object sender, System.EventArgs e)
        {
            // Five runs fill the five result slots. After the fifth, Start does nothing.
            if (demosCompleted != 5)
            {
                instructionText.Clear();
                // The instructions are cleared and the demo target is set up before updates are
                // enabled.
                OpenGL.startDemo();
                // From now on the timer calls updateDemo on every drawn tick, until the target is
                // reached.
                demoModeUpdateRequired = true;
                instructionText.AppendText("Please navigate to the highlighted atom and apply the indicated force");
            }
        }
        #endregion

        #region Метод informationTab_Click
        /// <summary>
        /// Метод informationTab_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void informationTab_Click(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Метод colourChains_CheckedChanged
        /// <summary>
        /// Метод colourChains_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void colourChains_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking this clears Chainbow, whose off branch removes every highlight before the
            // chains are coloured.
            if (colourChains.Checked)
            {
                chainbowToggle.Checked = false;
                OpenGL.colourELNChains();
                residueListBox.Clear();
                residueListBox.AppendText("Coloured all Chains");
            }
            else
            {
                // Turning it off restores the prompts and removes every highlight.
                resStringText.Text = "Enter Residue ID";
                chainIDBox.Text = "Enter Chain ID";
                resultsString.Clear();
                residueListBox.Clear();
                OpenGL.removeAllResidues();
            }

        }
        #endregion

        #region Метод advancedOptionsToolStripMenuItem_Click
        /// <summary>
        /// Метод advancedOptionsToolStripMenuItem_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void advancedOptionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The dialog receives the current renderer before every showing.
            myAdvOptions.recieveOGL(OpenGL);

            // Modal: this handler waits here until the dialog closes.
            myAdvOptions.ShowDialog();


        }
        #endregion

        #region Метод modeSlider_Enter
        /// <summary>
        /// Метод modeSlider_Enter.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void modeSlider_Enter(object sender, System.EventArgs e)
        {
            // Entering the slider switches to slider mode. The box controls are greyed and the
            // slider is highlighted.
            simMode = 1;
            uncheckAllModes.BackColor = System.Drawing.Color.
              DimGray;
            uncheckAllModes.ForeColor = System.Drawing.Color.
              Black;
            modeSlider.BackColor = System.Drawing.Color.
              LightSlateGray;
            modeSlider.ForeColor = System.Drawing.Color.White;
            modes1_10.BackColor = System.Drawing.Color.
              DimGray;
            modes1_10.ForeColor = System.Drawing.Color.Black;
            modes11_20.BackColor = System.Drawing.Color.
              DimGray;
            modes11_20.ForeColor = System.Drawing.Color.
              Black;
            // The boxes are unchecked without deselectingALL, so each checked box runs its handler
            // and rebuilds the list. When the last one goes, the list is empty and
            // uncheckAllTheModes turns every mode on. For example, with boxes 2 and 5 on, the list
            // becomes {5} and then all modes.
            for (int modal = 0; modal < modeArray.Length; modal++)
            {
                modeArray[modal].Checked = false;
                modeArray[modal].BackColor = System.Drawing.Color.
                  DimGray;
                modeArray[modal].ForeColor = System.Drawing.Color.
                  Black;
            }

        }
        #endregion

        #region Метод forceScaleSlider_Scroll
        /// <summary>
        /// Метод forceScaleSlider_Scroll.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void forceScaleSlider_Scroll(object sender, System.EventArgs e)
        {

            // The slider's range of 0 to 1000 maps to a scale of 0.0 to 100.0 in steps of 0.1. The
            // designer's value of 10 gives 1, which matches the label's first text.
            forceScaleLabel.Text = "Scale force applied through the mouse: " + (forceScaleSlider.Value / 10.0);
            // The renderer gets the same value the label shows.
            OpenGL.scaleForce(forceScaleSlider.Value / 10.0);

            // After each change, keyboard focus moves from the slider to the tab strip.
            tabControl1.Focus();
        }
        #endregion

        #region Метод saveForces_CheckedChanged
        /// <summary>
        /// Метод saveForces_CheckedChanged.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void saveForces_CheckedChanged(object sender, System.EventArgs e)
        {
            // The renderer is told first, whichever way the box went.
            OpenGL.setSaveForces(saveForces.Checked);
            // While forces are kept, the undo and clear buttons work and every mode control is
            // off, so the mode set cannot change.
            if (saveForces.Checked == true)
            {
                undoSelection.Enabled = true;
                resetSimulation.Enabled = true;
                modes1_10.Enabled = false;
                modes11_20.Enabled = false;
                modeSlider.Enabled = false;
                for (int modal = 0; modal < modeArray.Length; modal++)
                {
                    modeArray[modal].Enabled = false;
                }
                uncheckAllModes.Enabled = false;
            }
            else if (saveForces.Checked == false)
            {
                // Turning it off clears the kept forces with deselectAll and gives the mode
                // controls back.
                OpenGL.deselectAll();
                undoSelection.Enabled = false;
                resetSimulation.Enabled = false;
                modes1_10.Enabled = true;
                modes11_20.Enabled = true;
                modeSlider.Enabled = true;
                for (int modal = 0; modal < modeArray.Length; modal++)
                {
                    modeArray[modal].Enabled = true;
                }
                uncheckAllModes.Enabled = true;
            }

            // Either way the applied-forces text starts empty, and updateForceInformation refills
            // it on a later tick.
            appliedForcesTextBox.Clear();

        }
        #endregion

        #region Метод openSessionToolStripMenuItem_Click
        /// <summary>
        /// Метод openSessionToolStripMenuItem_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void openSessionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод tutorialToolStripMenuItem_Click
        /// <summary>
        /// Метод tutorialToolStripMenuItem_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void tutorialToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

            // Shows the welcome panel again, whatever the saved setting says.
            tutorialWindow.Visible = true;
            tutorialWindow.Enabled = true;


        }
        #endregion

        #region Метод Form1
        /// <summary>
        /// Метод Form1.
        /// </summary>
        /// <param>отсутствует</param>
        /// <returns>void</returns>
        public unsafe Form1()
        {
            // Must run first, because every control field is null until it returns.
            InitializeComponent();

            // The dialogs and helper windows are created once here and reused for the life of the
            // form.
            aboutBox = new About();
            opfdlg = new System.Windows.Forms.OpenFileDialog();
            myAdvOptions = new AdvancedOptions();
            dataOP = new DataOps();
            loadHaptiMol = new HaptiMolLoadBox();
            myHelpForm = new HelpClass();
            // Native block sized for one DemoModeResults. The next statement fills it with a
            // default value, so startTicks starts at 0 as updateDemo expects.
            myResults = (DemoModeResults*)Module1.@new((ulong)sizeof(DemoModeResults));
            *myResults = new DemoModeResults();
            // Needs the controls that InitializeComponent created, in mode order.
            modeArray = new System.Windows.Forms.CheckBox[] {
                selectMode1, selectMode2, selectMode3, selectMode4, selectMode5,
                selectMode6, selectMode7, selectMode8, selectMode9, selectMode10,
                selectMode11, selectMode12, selectMode13, selectMode14, selectMode15,
                selectMode16, selectMode17, selectMode18, selectMode19, selectMode20 };

            // One .hdv file and at most one .ppy file are chosen together.
            MultiOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            MultiOpenFileDialog.Multiselect = true;
            MultiOpenFileDialog.Title = "Open a structure (.hdv) and its modes (.ppy)";
            // The first filter lists both extensions, so both kinds of file show in one view.
            MultiOpenFileDialog.Filter = "Structure and modes (*.hdv;*.ppy)|*.hdv;*.ppy|All files (*.*)|*.*";

            // The tabs act on a loaded structure, so they wait for one.
            viewingTab.Enabled = false;
            elasticNetworkTab.Enabled = false;
            ELN_InfoTab.Enabled = false;
            // The designer checks Navigation Mode before it wires the handler that sets this.
            keyHoldForMouse = ELNnavigationMode.Checked;

            // The GL area starts below the menu strip and uses the same 20 and 220 pixel margins
            // as Form1_SizeChanged. The scale progress bar is passed in as well.
            OpenGL = new OpenGLForm.COpenGL(this, menuStrip1.Bottom, Size.Width - 20, Size.Height - 220, scaleProgressBar);
            // The stereo options appear only when the renderer reports stereo support.
            if (OpenGL.getStereoSupport())
                myAdvOptions.enableStereoOptions();
            // From here on, Form1_SizeChanged may resize the scene.
            OpenGLLoad = true;

            // The box means "do not show", so checked hides the panel. A missing file, or any text
            // other than "True" after trimming, leaves it unchecked.
            showOnLoadCheckBox.Checked = System.IO.File.Exists(settingsFile)
                && System.IO.File.ReadAllText(settingsFile).Trim() == bool.TrueString;
            // On a first start, with no settings file, the welcome panel is shown.
            tutorialWindow.Visible = !showOnLoadCheckBox.Checked;
        }
        #endregion

        #region Метод lex
        /// <summary>
        /// Метод lex.
        /// </summary>
        /// <param>отсутствует</param>
        /// <returns>void</returns>
        private unsafe void lex()
        {
            // The designer's components, the frame timer among them, go with the form, and so
            // do the demo results in native memory.
            if (components != null)
            {
                components.Dispose();
            }
            // Frees the block that the constructor got from Module1.@new.
            Module1.delete(myResults);
            // Cleared so the field no longer points at freed memory.
            myResults = null;
        }
        #endregion

        #region Метод closeWelcome
        /// <summary>
        /// Метод closeWelcome.
        /// </summary>
        /// <param>отсутствует</param>
        /// <returns>void</returns>
        private void closeWelcome()
        {
            // The tick box's choice is kept for the next start.
            tutorialWindow.Visible = false;
            // Creates the DORNEMEX folder if needed; an existing folder is left as it is.
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(settingsFile));
            // Writes "True" or "False", the text the constructor compares against.
            System.IO.File.WriteAllText(settingsFile, showOnLoadCheckBox.Checked.ToString());
        }
        #endregion

        #region Метод viewTutorial_Click
        /// <summary>
        /// Метод viewTutorial_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void viewTutorial_Click(object sender, System.EventArgs e)
        {
            // The panel closes and the choice is saved before the modal tutorial opens.
            closeWelcome();
            showTutorial();
        }
        #endregion

        #region Метод skipTutorial_Click
        /// <summary>
        /// Метод skipTutorial_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void skipTutorial_Click(object sender, System.EventArgs e)
        {
            // Then the usual file dialog follows. Cancelling it leaves nothing loaded.
            closeWelcome();
            openFile();
        }
        #endregion

        #region Метод Form1_FormClosing
        /// <summary>
        /// Метод Form1_FormClosing.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.Windows.Forms.FormClosingEventArgs</param>
        /// <returns>void</returns>
        private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The renderer's threads are stopped while the form and its controls still exist.
            OpenGL.stopThreads();
        }
        #endregion

        #region Метод Form1_FormClosed
        /// <summary>
        /// Метод Form1_FormClosed.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.Windows.Forms.FormClosedEventArgs</param>
        /// <returns>void</returns>
        private void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // The help window and any other open window close with the program.
            System.Windows.Forms.Application.Exit();
        }
        #endregion

        #region Метод saveSessionToolStripMenuItem_Click
        /// <summary>
        /// Метод saveSessionToolStripMenuItem_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void saveSessionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Метод openFile
        /// <summary>
        /// Метод openFile.
        /// </summary>
        /// <param>отсутствует</param>
        /// <returns>void</returns>
        private void openFile()
        {
            // Cancel leaves the current structure as it is.
            if (MultiOpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Every selected name goes on together in one array.
                openFile(MultiOpenFileDialog.FileNames);
            }
        }

        /// <summary>
        /// Метод openFile.
        /// </summary>
        /// <param name="files">параметр типа System.String[]</param>
        /// <returns>void</returns>
        private void openFile(string[] files)
        {
            // A structure that is already loaded is deleted before the new files are even checked.
            if (firstEntry)
            {
                performDelete();
            }
            theInternalFiles = files;
            // A set without a .hdv file is refused there, with its own message.
            if (!OpenGL.recieveELNFileNames(theInternalFiles))
            {
                // If the set is refused after a delete, the form stays unloaded, with the tabs
                // off.
                return;
            }

            // The load runs on the UI thread, so Refresh paints the window now. It would not paint
            // by itself until the load returns.
            loadHaptiMol.Show();
            loadHaptiMol.Refresh();
            // The bar is shown and passed to the setup, which can move it.
            ELNcalcProgBar.Visible = true;
            OpenGL.setupElasticNetwork(ELNcalcProgBar);
            // Read right after setup, before the modes are trimmed.
            loadedELNEMO = OpenGL.getModesRead();
            // No more modes are kept than the mode slider's designed maximum.
            OpenGL.finalizeEigenValues(Module1.maximumELNModes);
            if (loadedELNEMO)
            {
                // Called only when a mode file was read.
                OpenGL.setupSelectedELNemoModes();
            }
            // The rendering data is set up once the modes are final.
            OpenGL.setELNRenderingDataUp();
            ELNcalcProgBar.Visible = false;
            loadHaptiMol.Hide();

            // Counted after finalizeEigenValues has trimmed the modes.
            totalModes = OpenGL.getModeCount();
            originalMaxModes = totalModes;
            viewingTab.Enabled = true;
            elasticNetworkTab.Enabled = true;
            ELN_InfoTab.Enabled = true;
            for (int modal = 0; modal < modeArray.Length; modal++)
            {
                // For example, 12 modes enable boxes 1 to 12 and leave 13 to 20 off. With 0 modes
                // every box stays off.
                modeArray[modal].Enabled = modal < totalModes;
            }
            modes1_10.Enabled = true;
            modes11_20.Enabled = true;
            uncheckAllModes.Enabled = true;
            modeSlider.Enabled = true;
            // With no modes the range is still 0 to 1. If the slider's Value is above the new
            // maximum, the TrackBar pulls it down to that maximum.
            modeSlider.Maximum = System.Math.Max(totalModes, 1);
            hideSpheres.Enabled = true;
            showSelectedAtoms.Enabled = true;
            showForces.Enabled = true;
            // The view starts with what the display boxes show.
            OpenGL.setRenderingSpheresElN(hideSpheres.Checked);
            OpenGL.showSelectedAtoms(showSelectedAtoms.Checked);
            OpenGL.setRenderForces(showForces.Checked);
            OpenGL.renderSprings(showElasticCheckBox.Checked);

            // From here on, timer1_Tick draws.
            renderingELN = true;
            requiresISAS_InitStep = true;
            // Marks the model as loaded, so the next load deletes it first.
            firstEntry = true;
            // The label starts with every mode in use.
            calculatePercentageDeformation(originalMaxModes);
        }
        #endregion

        #region Метод performDelete
        /// <summary>
        /// Метод performDelete.
        /// </summary>
        /// <param>отсутствует</param>
        /// <returns>void</returns>
        private void performDelete()
        {
            // The tabs wait for the next structure, as at the start, and the simulation thread
            // is stopped before the model it reads is freed.
            viewingTab.Enabled = false;
            elasticNetworkTab.Enabled = false;
            ELN_InfoTab.Enabled = false;
            // Cleared before deleteElasticNetwork, so no later tick draws the model.
            renderingELN = false;
            // The renderer frees the network here, while all the form's flags still describe the
            // old model.
            OpenGL.deleteElasticNetwork();
            requiresISAS_InitStep = false;
            // Drops the picked atom, so the next model starts with no force drag.
            atomHasBeenSelected = false;
            demoModeUpdateRequired = false;
            loadedELNEMO = false;
            totalModes = 0;
            // Both counts go to zero, matching the disabled boxes below.
            originalMaxModes = 0;
            // The kept forces went with the model; Save Forces starts again from off.
            saveForces.Checked = false;
            // Set so that unchecking boxes does not rebuild the mode list on the deleted model. If
            // Save Forces was on, unchecking it has just enabled every box, and this loop disables
            // them again.
            deselectingALL = true;
            for (int modal = 0; modal < modeArray.Length; modal++)
            {
                modeArray[modal].Checked = false;
                modeArray[modal].Enabled = false;
            }
            deselectingALL = false;
            // The residue list, the result line and all three force boxes are emptied.
            residueListBox.Clear();
            resultsString.Clear();
            appliedForcesTextBox.Clear();
            realTimeForceBox.Clear();
            realTimeForceBox2.Clear();
        }
        #endregion

        #region Метод saveAsToolStripMenuItem_Click
        /// <summary>
        /// Метод saveAsToolStripMenuItem_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void saveAsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // With no protein loaded, the item does nothing.
            if (!OpenGL.proteinStatus())
            {
                return;
            }
            using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog())
            {
                // The chosen filter only sets the extension the dialog adds when the name has
                // none. The name itself is passed on as given.
                dialog.Filter = "Structure (*.hdv)|*.hdv|PDB file (*.pdb)|*.pdb";
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Writing happens only after the dialog returns OK.
                    saveStructure(dialog.FileName);
                }
            }
        }
        #endregion

        #region Метод saveStructure
        /// <summary>
        /// Метод saveStructure.
        /// </summary>
        /// <param name="file">параметр типа System.String</param>
        /// <returns>void</returns>
        private unsafe void saveStructure(string file)
        {
            // Both native structures live on this method's stack, so their addresses can be taken
            // directly.
            NativeLayouts.aw name = new NativeLayouts.aw();
            NativeLayouts.NativeOutputStream fout = new NativeLayouts.NativeOutputStream();
            // Fills name with the file path for the native calls.
            MarshalString(file, &name);
            // The stream is written and closed only when it opens.
            if (Module1.openOutputStream(&fout, &name.value))
            {
                OpenGL.printELN_DATA_(&fout);
                Module1.closeOutputStream(&fout);
            }
            else
            {
                // On failure the user is told and nothing is written.
                System.Windows.Forms.MessageBox.Show("The file " + file + " could not be written.", "Save As", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            // Runs on both paths and releases the name that MarshalString filled.
            Module1.destroyString(&name.value);
        }
        #endregion

        #region Метод timer1_Tick
        /// <summary>
        /// Метод timer1_Tick.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Nothing is drawn before a structure is loaded.
            if (!renderingELN)
            {
                return;
            }
            // Idle runs before the frame is drawn on each tick.
            OpenGL.Idle();
            OpenGL.RenderSingleFrame();
            // The frames of each second become the frame figure that paces the zoom glide.
            frameTicks++;
            // int subtraction stays correct when TickCount wraps, because C# arithmetic is
            // unchecked by default. For example, 60 drawn ticks in a second pass 60 to
            // setLastFrameTime.
            if (System.Environment.TickCount - frameSecondStart >= 1000)
            {
                OpenGL.setLastFrameTime(frameTicks);
                frameTicks = 0;
                // The next window starts now, not exactly a second after the last one.
                frameSecondStart = System.Environment.TickCount;
            }
            // Runs after drawing, so the extra frame follows a normal one.
            checkISASStatus();
            // The information boxes follow the forces every tenth frame.
            if (++updateELNInfoTick >= 10)
            {
                updateELNInfoTick = 0;
                // Both force boxes and the applied-forces box are refreshed here.
                updateForceInformation();
            }
            if (demoModeUpdateRequired)
            {
                // Runs only while a demo run is active.
                updateDemo();
            }
        }
        #endregion

        #region Метод updateForceInformation
        /// <summary>
        /// Метод updateForceInformation.
        /// </summary>
        /// <param>отсутствует</param>
        /// <returns>void</returns>
        private void updateForceInformation()
        {
            // The text is set only when it has changed, so an unchanged box is not rewritten and
            // repainted on every refresh.
            string information = OpenGL.getForceInformation();
            if (realTimeForceBox.Text != information)
            {
                realTimeForceBox.Text = information;
                // Both information boxes, on different tabs, get the same text.
                realTimeForceBox2.Text = information;
            }
            // One applied force per line. With none, the box is empty.
            string applied = string.Join("\n", OpenGL.getAppliedForces());
            if (appliedForcesTextBox.Text != applied)
            {
                appliedForcesTextBox.Text = applied;
            }
        }
        #endregion

        #region Метод updateDemo
        /// <summary>
        /// Метод updateDemo.
        /// </summary>
        /// <param>отсутствует</param>
        /// <returns>void</returns>
        private unsafe void updateDemo()
        {
            // The first update shows the target and starts the clock; the run ends when the kept
            // forces on the target residue come within 10% of the target force.
            if (myResults->startTicks == 0)
            {
                // DateTime ticks are 100-nanosecond units.
                myResults->startTicks = System.DateTime.Now.Ticks;
                // The target text is appended below the Start instructions.
                instructionText.AppendText(System.Environment.NewLine + "Target: " + OpenGL.getDemoTarget());
            }
            else if (OpenGL.demoTargetReached())
            {
                // For example, 150,000,000 ticks divided by 10,000,000 ticks per second gives 15.0
                // s.
                double seconds = (System.DateTime.Now.Ticks - myResults->startTicks) / (double)System.TimeSpan.TicksPerSecond;
                // The slot index is the number of runs finished so far, 0 for the first run.
                myResults->residue[demosCompleted] = OpenGL.getDemoResidue();
                myResults->timeTaken[demosCompleted] = seconds;
                // Set back to zero, so the next Start begins with the first-update branch.
                myResults->startTicks = 0;
                demosCompleted++;
                totalTimeTaken += seconds;
                // Stops the per-tick calls until the next Start.
                demoModeUpdateRequired = false;
                // "F1" gives one decimal, for example "Done in 15.0 s (1 of 5).".
                instructionText.AppendText(System.Environment.NewLine + "Done in " + seconds.ToString("F1") + " s (" + demosCompleted + " of 5).");
            }
        }
        #endregion

        #region Метод Form1_MouseDown
        /// <summary>
        /// Метод Form1_MouseDown.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.Windows.Forms.MouseEventArgs</param>
        /// <returns>void</returns>
        private unsafe void Form1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A middle press leaves both flags false.
            leftMouse = e.Button == System.Windows.Forms.MouseButtons.Left;
            rightMouse = e.Button == System.Windows.Forms.MouseButtons.Right;
            if (keyHoldForMouse)
            {
                // Navigation: the view starts a rotation (left) or a translation (right).
                NativeLayouts.aw button = new NativeLayouts.aw();
                // The button's name as text, such as "Left" or "Right", is marshalled for the
                // native call.
                MarshalString(e.Button.ToString(), &button);
                // The view receives the button and the press position.
                OpenGL.mouseDown(&button.value, e.X, e.Y);
            }
            else if (leftMouse)
            {
                // Simulate: the press picks the residue under the pointer, or nothing.
                int picked;
                // The target index is written through the pointer to the local variable.
                atomHasBeenSelected = OpenGL.lookForSpaceFillTarget(e.X, e.Y, &picked);
                if (atomHasBeenSelected)
                {
                    // Copied only on success, so a miss keeps the old number.
                    atomNumber = picked;
                }
            }
        }
        #endregion

        #region Метод performSearch_Click
        /// <summary>
        /// Метод performSearch_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void performSearch_Click(object sender, System.EventArgs e)
        {
            // "5,7,9" is a list and "10-15" a range; anything else is one residue ID.
            string s = resStringText.Text.Trim();
            // A comma wins over a hyphen. "1-3,5" takes the list path, where "1-3" is not a number
            // and is reported not found.
            if (s.Contains(","))
            {
                multiResAddChain(s);
            }
            else if (s.Contains("-"))
            {
                multiResAddHypAndChain(s);
            }
            else
            {
                // Anything else, including the prompt text, is tried as one ID.
                singleResidueSearchWithChain(s);
            }
        }
        #endregion

        #region Метод singleResidueSearchWithChain
        /// <summary>
        /// Метод singleResidueSearchWithChain.
        /// </summary>
        /// <param name="s">параметр типа System.String</param>
        /// <returns>void</returns>
        private void singleResidueSearchWithChain(string s)
        {
            // One letter in the chain box limits the search to that chain; its prompt or nothing
            // searches every chain.
            char chain = chainIDBox.Text.Length == 1 ? chainIDBox.Text[0] : '\0';
            int residue;
            string found = null;
            // Spaces are trimmed first. "12a" or the prompt text fails to parse and leaves found
            // null.
            if (int.TryParse(s.Trim(), out residue))
            {
                // The residue number, the chain letter (or '\0') and a fixed Vector3d go to
                // highlightResidue. Its returned text becomes the list entry.
                found = OpenGL.highlightResidue(residue, chain, new Vector3d(1.0, 1.0, 0.0));
            }
            // Null means either no match or an unreadable number, and both give the same message.
            if (found == null)
            {
                resultsString.Text = "Residue " + s + " not found";
                return;
            }
            resultsString.Text = "Residue " + s + " found";
            // Each find adds a line, so the list grows until Remove All or a colouring mode clears
            // it.
            residueListBox.AppendText(found + System.Environment.NewLine);
        }
        #endregion

        #region Метод generatePossibleModalList
        /// <summary>
        /// Метод generatePossibleModalList.
        /// </summary>
        /// <param>отсутствует</param>
        /// <returns>void</returns>
        private void generatePossibleModalList()
        {
            // Sized for all twenty boxes; only the first count entries are used.
            int[] modes = new int[modeArray.Length];
            int count = 0;
            for (int modal = 0; modal < modeArray.Length; modal++)
            {
                if (modeArray[modal].Checked)
                {
                    // For example, boxes 2 and 5 checked give {2, 5} with count 2.
                    modes[count++] = modal + 1;
                }
            }
            // With no box checked every mode is used again.
            if (count == 0)
            {
                // With no box checked, every mode is used again.
                uncheckAllTheModes();
                return;
            }
            // State 0 marks a selection made with the boxes.
            useModes(modes, count, 0);
        }
        #endregion

        #region Метод useModes
        /// <summary>
        /// Метод useModes.
        /// </summary>
        /// <param name="modes">параметр типа System.Int32[]</param>
        /// <param name="count">параметр типа System.Int32</param>
        /// <param name="state">параметр типа System.Int32</param>
        /// <returns>void</returns>
        private void useModes(int[] modes, int count, int state)
        {
            // The model uses exactly these 1-based modes, and the force scaler follows them.
            OpenGL.copyModesToELN(modes, count);
            // The state tells the renderer which control made the selection.
            OpenGL.setElasticNetworkModeState(state);
            OpenGL.useAllModes(false);
            // Recalculated after the new list is in place.
            OpenGL.calculateForceScaler();
            // The label shows how many modes are in the list, not the loaded total.
            calculatePercentageDeformation(count);
        }
        #endregion

        #region Метод calculatePercentageDeformation
        /// <summary>
        /// Метод calculatePercentageDeformation.
        /// </summary>
        /// <param name="modes">параметр типа System.Int32</param>
        /// <returns>void</returns>
        private void calculatePercentageDeformation(int modes)
        {
            // The mobility sums over the modes in use, so this is the share the selection carries.
            flucPerc = (100.0 * OpenGL.getRM(modes) / OpenGL.getRTotal()).ToString("F1");
            // For example, a getRM of 30 and a getRTotal of 120 give "25.0". The division is done
            // in double, so a zero total produces non-finite text rather than an exception.
            currentModesSelectedLabel.Text = "Amount of Modes Selected:  " + modes;
            flucPercLabel.Text = "Fluctation Percentage: " + flucPerc + "%";
        }
        #endregion

        #region Метод modeSlider_Scroll
        /// <summary>
        /// Метод modeSlider_Scroll.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void modeSlider_Scroll(object sender, System.EventArgs e)
        {
            // The slider uses the first k modes, at least one.
            int k = System.Math.Max(modeSlider.Value, 1);
            // For example, a Value of 4 gives {1, 2, 3, 4}, and a Value of 0 still gives {1}.
            int[] modes = new int[k];
            for (int modal = 0; modal < k; modal++)
            {
                modes[modal] = modal + 1;
            }
            // State 1 marks a selection made with the slider.
            useModes(modes, k, 1);
        }
        #endregion

        #region Метод modeSlider_MouseDown
        /// <summary>
        /// Метод modeSlider_MouseDown.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.Windows.Forms.MouseEventArgs</param>
        /// <returns>void</returns>
        private void modeSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Every press on the slider runs the enter logic again, which unchecks every box.
            modeSlider_Enter(sender, e);
        }
        #endregion

        #region Метод uncheckAllModes_Click
        /// <summary>
        /// Метод uncheckAllModes_Click.
        /// </summary>
        /// <param name="sender">параметр типа System.Object</param>
        /// <param name="e">параметр типа System.EventArgs</param>
        /// <returns>void</returns>
        private void uncheckAllModes_Click(object sender, System.EventArgs e)
        {
            // Back from the slider to the check boxes, in the colours modeSlider_Enter greyed.
            simMode = 0;
            // The Reset calls return each colour to its default, which it then takes from the
            // parent.
            uncheckAllModes.BackColor = System.Drawing.Color.LightSlateGray;
            uncheckAllModes.ResetForeColor();
            modeSlider.ResetBackColor();
            modeSlider.ResetForeColor();
            modes1_10.ResetBackColor();
            modes11_20.ResetBackColor();
            for (int modal = 0; modal < modeArray.Length; modal++)
            {
                modeArray[modal].ResetBackColor();
            }
            // Ends with every mode in use, which is what the button's "Select Maximum Modes" text
            // offers.
            uncheckAllTheModes();
        }
        #endregion

        #region Метод Dispose
        /// <summary>
        /// Метод Dispose.
        /// </summary>
        /// <param name="disposing">параметр типа System.Boolean</param>
        /// <returns>void</returns>
        protected override void Dispose(bool disposing)
        {
            // The nested try/finally blocks make every later release run even if an earlier one
            // throws.
            if (disposing)
            {
                try
                {
                    // The native results and the components are released first.
                    lex();
                }
                finally
                {
                    try
                    {
                        // Disposing the base form also disposes its child controls.
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            // The windows and helpers created in the constructor are released
                            // after the form itself, with aboutBox last.
                            loadHaptiMol.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                dataOP.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    myAdvOptions.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        opfdlg.Dispose();
                                    }
                                    finally
                                    {
                                        aboutBox.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else

                base.Dispose(disposing);
        }
        #endregion

        #endregion
    }
}   // DORNEMEX
