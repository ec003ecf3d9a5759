/*
 * Runs a single window that lists candidate drives found by a native helper library, shows the
 * chosen drive's space, BIN listing and project tree, and formats, identifies or wipes it.
 * enumerator fills the drive list from the native slot table. A pick there goes through
 * lanvatoDriveComboBox_SelectedIndexChanged into DriveCheck, which reads DriveInfo, stores the pie
 * angles drawn by drivePaint and loads the BIN grid and project tree. Identify and wipe run on
 * worker threads that talk to the UI through the static fields of variables and the shared
 * threadState, posting UI updates with BeginInvoke. Shell and device-change messages reaching
 * WndProc trigger rescans and feed the eject and reinsert waits in afterWipe.
 */
using System;  
using System.Drawing; 
using System.ComponentModel;  
using System.Windows.Forms; 
using ProxyBin; 
using System.IO; 
using System.Data; 
using System.Text; 
using System.Runtime.InteropServices;
using ShellNotification;
using System.Threading;
 
 
 
namespace PakTools  
{  
/// <summary>
/// The main window. It owns every control, the native entry points and the worker threads, and
/// keeps most cross-method state in the static members of the nested variables class, so worker
/// threads and event handlers can read it without a form reference.
/// </summary>
public class PakToolsForm : System.Windows.Forms.Form 
{
    /// <summary>
    /// Process-wide mutable state shared by the UI thread and the identify and wipe threads.
    /// Nothing here is locked, so each field is a single flag or value that one side writes and the
    /// other polls.
    /// </summary>
    public class variables{
        public static string userCreatedBinFile = "default";
        /// <summary>
        /// Root path of the selected mounted drive, upper-cased with a trailing backslash such as
        /// "E:\". The combo box handler builds it, and DriveCheck, format, wipe, splash copy and
        /// rename all reuse it.
        /// </summary>
        public static string DriveLetter="";
        /// <summary>
        /// First character of the selected list entry: a drive letter for mounted volumes, or
        /// "&lt;" for "&lt;Unformatted Disk&gt;" entries. Every handler uses it to choose between
        /// the logical-volume path and the physical-device path.
        /// </summary>
        public static string SelectedDrive="";
        /// <summary>
        /// Pie sweep angles in degrees, set by DriveCheck from the free and used fractions so that
        /// together they come to about 360. drivePaint reads them on every repaint.
        /// </summary>
        public static float freeGraph = 0f; 
        public static float usedGraph = 0f; 
        /// <summary>
        /// Stop flag for identifyDiskThread: 0 keeps its read loop running and 1 makes it exit. The
        /// stop confirmation and form closing both set it to 1.
        /// </summary>
        public static int startStopBit=0; 
        /// <summary>
        /// One row per enumeration slot 0 to 25, filled by enumerateLANVATODrives. Column 0 holds
        /// the drive letter (0 when there is none), column 1 the physical device number as a char
        /// code, and column 2 'y' when the slot should be listed.
        /// </summary>
        public static char[,] driveArray= new char[26,3];
        /// <summary>
        /// DriveCheck sets this to 1 for DriveType.Removable and to 0 for DriveType.Fixed.
        /// afterWipe waits for eject and reinsert only when it is 0.
        /// </summary>
        public static int isFixed = 0;
        /// <summary>
        /// Stays 0 from the start of a wipe until afterWipe finishes, and is 1 otherwise.
        /// driveScanner rescans on shell drive events only when it is nonzero, so drive events
        /// raised by the wipe do not rebuild the list partway through.
        /// </summary>
        public static int driveIsWiped=1;
        /// <summary>
        /// OnDeviceChange sets these on arrival and removal messages. Only afterWipe clears them,
        /// just before it starts waiting on them.
        /// </summary>
        public static bool deviceAdd = false;
        public static bool deviceRemove = false;
        /// <summary>
        /// Volume label read by DriveCheck; it is empty when the volume has no label or is not
        /// ready.
        /// </summary>
        public static string DriveLabel = "";
        /// <summary>
        /// Physical device number stored as a char, so 3 becomes (char)3. It is passed to the
        /// native calls with logical set to false for unformatted disks.
        /// </summary>
        public static char PhysDriveNumber;
    }

    /// <summary>
    /// Holds the entry point; Application.Run starts the message loop on this thread and returns
    /// when the form closes.
    /// </summary>
    private class PakTools
    {
        /// <summary>
        /// Windows Forms expects a single-threaded apartment on the UI thread, which the file
        /// dialog and the help viewer used here rely on.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.Run(new PakToolsForm());
        }
    }

    //An enum of the various wipe states, to be 
    //used in the wipe button event handling sub. 
    private enum wipeState  
    { 
        /// <summary>
        /// Idle state: the next click on Identify or Wipe starts a new worker thread.
        /// </summary>
        Pending, 
        /// <summary>
        /// A worker is running. Identify and wipe share this value, so threadState tracks only one
        /// operation in progress at a time.
        /// </summary>
        Wiping, 
        /// <summary>
        /// Short-lived state set when a running identify is clicked again. It sends the switch to
        /// the stop confirmation and is replaced by Pending or Wiping before the handler returns.
        /// </summary>
        Canceled 
    } 

    /// <summary>
    /// Signatures that let wipeButtonComplete and showProgressbar post themselves back onto the UI
    /// thread through BeginInvoke when the wipe worker calls them.
    /// </summary>
    private delegate void clickDelegate();
    private delegate void showProgressbarDelegate(int percentageCleared);

    /// <summary>
    /// Native check that returns true when the volume at the given letter has the expected on-disk
    /// format. It chooses between the two file-system captions in the drive list and in Disk Info.
    /// </summary>
    [DllImport("NLTformatterXP.dll")]
    static extern bool isLANVATODrive(char driveLetter);

    /// <summary>
    /// Formats either a logical volume by letter (logicalVolume true) or a physical device by
    /// number (false), writing volumeLabel. It returns false on failure, and formatButton_Click
    /// retries up to ten times.
    /// </summary>
    [DllImport("NLTformatterXP.dll")]  
    static extern bool formatSATDrive(char driveDesignation, bool logicalVolume, string volumeLabel); 

    /// <summary>
    /// Processes one chunk starting at startSector and returns the overall percentage done;
    /// wipeDiskThread loops until it returns exactly 100.
    /// </summary>
    [DllImport("NLTformatterXP.dll")]
    static extern float wipeDisk(char driveDesignation, bool logicalVolume, ulong startSector);
    
    /// <summary>
    /// Performs one read at byteOffset; identifyDiskThread calls it again and again with growing
    /// offsets until the stop flag is set.
    /// </summary>
    [DllImport("NLTformatterXP.dll")]
    static extern void identifyDrive(char driveDesignation, bool logical, ulong byteOffset);

    /// <summary>
    /// Returns field j (0 letter, 1 device number, 2 list flag) of enumeration slot i; enumerator
    /// queries i from 0 to 25 and j from 0 to 2.
    /// </summary>
    [DllImport("NLTformatterXP.dll")]
    public static extern char enumerateLANVATODrives(int i , int j);

    /// <summary>
    /// Data set behind binDataGrid, rebuilt by each DriveCheck for the current drive's BIN folder.
    /// </summary>
    private binDataSet _bdsBin;
    /// <summary>
    /// Starts as Pending, the enum's first value, and is written by both the UI thread and the
    /// worker threads.
    /// </summary>
    private wipeState threadState;
    /// <summary>
    /// Kept so the cancel paths and form closing can abort the running worker; it stays null until
    /// the first wipe starts.
    /// </summary>
    System.Threading.Thread wipeThread; 
    System.Threading.Thread identifyThread;
    /// <summary>
    /// Shell change-notification registration; its messages arrive as WM_SHNOTIFY and are handled
    /// in WndProc.
    /// </summary>
    private ShellNotifications Notifications = new ShellNotifications();
    private Label progressBarLabel;
    private ComboBox lanvatoDriveComboBox;
    private System.Windows.Forms.TextBox DriveValue;
    private System.Windows.Forms.Label FileSystemLabel;
    private System.Windows.Forms.Label DriveTypeLabel;
    private System.Windows.Forms.Label DriveLetterLabel;
    private System.Windows.Forms.Label FileSystemSubLabel;
    private System.Windows.Forms.Label DriveTypeSubLabel;
    private System.Windows.Forms.Label DriveLetterSubLabel;
    private System.Windows.Forms.Label diskLabel;
    private System.Windows.Forms.Label unformattedLabel;
    private System.Windows.Forms.Label unformattedDriveLabel;
    private System.Windows.Forms.TextBox unformattedDriveTextBox;
    private System.Windows.Forms.TabPage advancedTabPage;
    private System.Windows.Forms.Button atrCreateButton;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    public System.Windows.Forms.Label attributeToolLabel;
    private System.Windows.Forms.GroupBox atrGroupBox;
    private System.Windows.Forms.GroupBox splashScreenGroupBox;
    private System.Windows.Forms.Button splashScreenButton;
    public System.Windows.Forms.Label label10;
    private System.Windows.Forms.OpenFileDialog openSplashFileDialog;
    private System.Windows.Forms.MenuItem menuItem1;
    private System.Windows.Forms.MenuItem atrMenuItem;
    private System.Windows.Forms.MenuItem splashMenuItem;
    public System.Windows.Forms.Button enumerateButton;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.TextBox textBox2;
    private System.Windows.Forms.MenuItem menuItem2;
    private System.Windows.Forms.HelpProvider pakToolsHelp;
    public System.Windows.Forms.Button driveLabelButton;
    private System.Windows.Forms.PictureBox pictureBox3;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.PictureBox pictureBox2;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label trialDayLabel;
    private System.Windows.Forms.MenuItem purchaseMenuItem;
    public System.Windows.Forms.MainMenu mainMenu1;
    public System.Windows.Forms.MenuItem fileHeaderMenuItem;
    public System.Windows.Forms.MenuItem helpHeaderMenuItem;
    public System.Windows.Forms.MenuItem closeMenuItem;
    public System.Windows.Forms.MenuItem aboutMenuItem;
    public System.Windows.Forms.MenuItem helpMenuItem;
    public System.Windows.Forms.StatusBar statusBar1;
    public System.Windows.Forms.GroupBox diskSelectionGroupBox;
    public System.Windows.Forms.Label label1;
    private System.Windows.Forms.StatusBarPanel statusBarPanel;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label FreeSpaceValue;
    private System.Windows.Forms.Label CapacityValue;
    private System.Windows.Forms.GroupBox binFileGroupBox;
    private System.Windows.Forms.DataGrid binDataGrid;
    private System.Windows.Forms.MenuItem refreshMenuItem;
    private System.Windows.Forms.MenuItem toolsHeaderMenuItem;
    private System.Windows.Forms.MenuItem menuItem12;
    private System.Windows.Forms.MenuItem menuItem14;
    private System.Windows.Forms.MenuItem formatMenuItem;
    private System.Windows.Forms.MenuItem identifyMenuItem;
    private System.Windows.Forms.MenuItem wipeMenuItem;
    private System.Windows.Forms.Label UsedSpaceValue;
    private System.Windows.Forms.GroupBox diskInfoGroupBox;
    public System.Windows.Forms.TabPage formatterTabPage;
    private System.Windows.Forms.TextBox formatTextBox;
    private System.Windows.Forms.TextBox wipeTextBox;
    private System.Windows.Forms.TextBox identifyTextBox;
    public System.Windows.Forms.Button identifyButton;
    public System.Windows.Forms.Button wipeButton;
    private System.Windows.Forms.Label pakToolsVersionLabel;
    public System.Windows.Forms.Label Progress;
    private System.Windows.Forms.Label pakToolsLabel;
    public System.Windows.Forms.ProgressBar progressBar1;
    public System.Windows.Forms.Button formatButton;
    public System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage projectViewerTabPage;
    private System.Windows.Forms.TreeView ProjectTreeView;
    private System.Windows.Forms.Label ProjectLabel;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.GroupBox projectDetailsGroupBox;
    private System.Windows.Forms.Label MediaTypeLabel;
    private System.Windows.Forms.Label VideoFormatLabel;
    private System.Windows.Forms.Label AudioFormatLabel;
    private System.Windows.Forms.Label numberBinsLabel;
    private System.Windows.Forms.TextBox NumberBinsTextBox;
    private System.Windows.Forms.TextBox AudioFormatTextBox;
    private System.Windows.Forms.TextBox VideoFormatTextBox;
    private System.Windows.Forms.TextBox MediaTypeTextBox;
    private System.Windows.Forms.TextBox ProjectNameTextBox;
    private System.Windows.Forms.Button createPRJbutton;
    private System.Windows.Forms.TextBox AudioRateTextBox;
    private System.Windows.Forms.Label audioRateLabel;
    private System.Windows.Forms.ImageList nodeImageList;


public PakToolsForm() 
{   
    InitializeComponent();
    // Registers for shell notifications rooted at the desktop, with the recursive flag set.
    // Reading Handle here creates the window handle early so the registration has a window to post
    // to. A result of zero or less leaves the status text as it was.
    if (Notifications.RegisterChangeNotify(this.Handle, ShellNotifications.CSIDL.CSIDL_DESKTOP, true) > 0)
    {
        statusBar1.Text = "Registration for Shell Events Complete"; 
    }
    // Registers for device-interface broadcasts, which WndProc turns into the deviceAdd and
    // deviceRemove flags.
    RegisterHidNotification();
} 
 
 

/// <summary>
/// Builds the control tree, menus and layout. The Format, Identify, Wipe, Attribute Tool and Splash
/// menu items and the action buttons start disabled and are enabled only after a drive is picked;
/// the Wipe button, its text box and its menu item also start hidden. The Ctrl key texts in the
/// menu captions are only labels, because ProcessCmdKey handles the keys. The form has a fixed
/// size, opens centred and hooks Load and Closing.
/// </summary>
public void InitializeComponent() 
{ 
    this.components = new System.ComponentModel.Container();
    System.Windows.Forms.MenuItem basicMenuItem;
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PakToolsForm));
    this.formatMenuItem = new System.Windows.Forms.MenuItem();
    this.identifyMenuItem = new System.Windows.Forms.MenuItem();
    this.wipeMenuItem = new System.Windows.Forms.MenuItem();
    this.menuItem2 = new System.Windows.Forms.MenuItem();
    this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
    this.fileHeaderMenuItem = new System.Windows.Forms.MenuItem();
    this.refreshMenuItem = new System.Windows.Forms.MenuItem();
    this.menuItem12 = new System.Windows.Forms.MenuItem();
    this.closeMenuItem = new System.Windows.Forms.MenuItem();
    this.toolsHeaderMenuItem = new System.Windows.Forms.MenuItem();
    this.menuItem14 = new System.Windows.Forms.MenuItem();
    this.menuItem1 = new System.Windows.Forms.MenuItem();
    this.atrMenuItem = new System.Windows.Forms.MenuItem();
    this.splashMenuItem = new System.Windows.Forms.MenuItem();
    this.helpHeaderMenuItem = new System.Windows.Forms.MenuItem();
    this.aboutMenuItem = new System.Windows.Forms.MenuItem();
    this.helpMenuItem = new System.Windows.Forms.MenuItem();
    this.purchaseMenuItem = new System.Windows.Forms.MenuItem();
    this.statusBar1 = new System.Windows.Forms.StatusBar();
    this.statusBarPanel = new System.Windows.Forms.StatusBarPanel();
    this.diskSelectionGroupBox = new System.Windows.Forms.GroupBox();
    this.lanvatoDriveComboBox = new System.Windows.Forms.ComboBox();
    this.label1 = new System.Windows.Forms.Label();
    this.UsedSpaceValue = new System.Windows.Forms.Label();
    this.FreeSpaceValue = new System.Windows.Forms.Label();
    this.CapacityValue = new System.Windows.Forms.Label();
    this.binFileGroupBox = new System.Windows.Forms.GroupBox();
    this.binDataGrid = new System.Windows.Forms.DataGrid();
    this.diskInfoGroupBox = new System.Windows.Forms.GroupBox();
    this.driveLabelButton = new System.Windows.Forms.Button();
    this.unformattedDriveLabel = new System.Windows.Forms.Label();
    this.unformattedDriveTextBox = new System.Windows.Forms.TextBox();
    this.diskLabel = new System.Windows.Forms.Label();
    this.FileSystemSubLabel = new System.Windows.Forms.Label();
    this.DriveTypeSubLabel = new System.Windows.Forms.Label();
    this.DriveLetterSubLabel = new System.Windows.Forms.Label();
    this.FileSystemLabel = new System.Windows.Forms.Label();
    this.DriveTypeLabel = new System.Windows.Forms.Label();
    this.DriveLetterLabel = new System.Windows.Forms.Label();
    this.DriveValue = new System.Windows.Forms.TextBox();
    this.unformattedLabel = new System.Windows.Forms.Label();
    this.formatterTabPage = new System.Windows.Forms.TabPage();
    this.pictureBox3 = new System.Windows.Forms.PictureBox();
    this.progressBarLabel = new System.Windows.Forms.Label();
    this.formatTextBox = new System.Windows.Forms.TextBox();
    this.wipeTextBox = new System.Windows.Forms.TextBox();
    this.identifyTextBox = new System.Windows.Forms.TextBox();
    this.identifyButton = new System.Windows.Forms.Button();
    this.wipeButton = new System.Windows.Forms.Button();
    this.pakToolsVersionLabel = new System.Windows.Forms.Label();
    this.Progress = new System.Windows.Forms.Label();
    this.pakToolsLabel = new System.Windows.Forms.Label();
    this.progressBar1 = new System.Windows.Forms.ProgressBar();
    this.formatButton = new System.Windows.Forms.Button();
    this.groupBox1 = new System.Windows.Forms.GroupBox();
    this.textBox2 = new System.Windows.Forms.TextBox();
    this.enumerateButton = new System.Windows.Forms.Button();
    this.tabControl = new System.Windows.Forms.TabControl();
    this.projectViewerTabPage = new System.Windows.Forms.TabPage();
    this.pictureBox1 = new System.Windows.Forms.PictureBox();
    this.label2 = new System.Windows.Forms.Label();
    this.label3 = new System.Windows.Forms.Label();
    this.projectDetailsGroupBox = new System.Windows.Forms.GroupBox();
    this.createPRJbutton = new System.Windows.Forms.Button();
    this.AudioRateTextBox = new System.Windows.Forms.TextBox();
    this.audioRateLabel = new System.Windows.Forms.Label();
    this.NumberBinsTextBox = new System.Windows.Forms.TextBox();
    this.AudioFormatTextBox = new System.Windows.Forms.TextBox();
    this.VideoFormatTextBox = new System.Windows.Forms.TextBox();
    this.MediaTypeTextBox = new System.Windows.Forms.TextBox();
    this.ProjectNameTextBox = new System.Windows.Forms.TextBox();
    this.numberBinsLabel = new System.Windows.Forms.Label();
    this.MediaTypeLabel = new System.Windows.Forms.Label();
    this.VideoFormatLabel = new System.Windows.Forms.Label();
    this.AudioFormatLabel = new System.Windows.Forms.Label();
    this.ProjectLabel = new System.Windows.Forms.Label();
    this.ProjectTreeView = new System.Windows.Forms.TreeView();
    this.nodeImageList = new System.Windows.Forms.ImageList(this.components);
    this.advancedTabPage = new System.Windows.Forms.TabPage();
    this.pictureBox2 = new System.Windows.Forms.PictureBox();
    this.splashScreenGroupBox = new System.Windows.Forms.GroupBox();
    this.splashScreenButton = new System.Windows.Forms.Button();
    this.label10 = new System.Windows.Forms.Label();
    this.atrGroupBox = new System.Windows.Forms.GroupBox();
    this.atrCreateButton = new System.Windows.Forms.Button();
    this.attributeToolLabel = new System.Windows.Forms.Label();
    this.label8 = new System.Windows.Forms.Label();
    this.label9 = new System.Windows.Forms.Label();
    this.openSplashFileDialog = new System.Windows.Forms.OpenFileDialog();
    this.pakToolsHelp = new System.Windows.Forms.HelpProvider();
    this.label4 = new System.Windows.Forms.Label();
    this.trialDayLabel = new System.Windows.Forms.Label();
    basicMenuItem = new System.Windows.Forms.MenuItem();
    ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel)).BeginInit();
    this.diskSelectionGroupBox.SuspendLayout();
    this.binFileGroupBox.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.binDataGrid)).BeginInit();
    this.diskInfoGroupBox.SuspendLayout();
    this.formatterTabPage.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
    this.groupBox1.SuspendLayout();
    this.tabControl.SuspendLayout();
    this.projectViewerTabPage.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
    this.projectDetailsGroupBox.SuspendLayout();
    this.advancedTabPage.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
    this.splashScreenGroupBox.SuspendLayout();
    this.atrGroupBox.SuspendLayout();
    this.SuspendLayout();
    // 
    // basicMenuItem
    // 
    basicMenuItem.Index = 0;
    basicMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.formatMenuItem,
            this.identifyMenuItem,
            this.wipeMenuItem,
            this.menuItem2});
    basicMenuItem.Text = "Basic";
    // 
    // formatMenuItem
    // 
    this.formatMenuItem.Enabled = false;
    this.formatMenuItem.Index = 0;
    this.formatMenuItem.Text = "Format                 Ctrl-F";
    this.formatMenuItem.Click += new System.EventHandler(this.formatButton_Click);
    // 
    // identifyMenuItem
    // 
    this.identifyMenuItem.Enabled = false;
    this.identifyMenuItem.Index = 1;
    this.identifyMenuItem.Text = "Identify                Ctrl-I";
    this.identifyMenuItem.Click += new System.EventHandler(this.identifyButton_Click);
    // 
    // wipeMenuItem
    // 
    this.wipeMenuItem.Enabled = false;
    this.wipeMenuItem.Index = 2;
    this.wipeMenuItem.Text = "Wipe";
    this.wipeMenuItem.Visible = false;
    this.wipeMenuItem.Click += new System.EventHandler(this.wipeButton_Click);
    // 
    // menuItem2
    // 
    this.menuItem2.Index = 3;
    this.menuItem2.Text = "Scan                     Ctrl-S";
    this.menuItem2.Click += new System.EventHandler(this.enumerateButton_Click);
    // 
    // mainMenu1
    // 
    this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.fileHeaderMenuItem,
            this.toolsHeaderMenuItem,
            this.helpHeaderMenuItem});
    // 
    // fileHeaderMenuItem
    // 
    this.fileHeaderMenuItem.Index = 0;
    this.fileHeaderMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.refreshMenuItem,
            this.menuItem12,
            this.closeMenuItem});
    this.fileHeaderMenuItem.Text = "File";
    // 
    // refreshMenuItem
    // 
    this.refreshMenuItem.Index = 0;
    this.refreshMenuItem.Text = "Refresh";
    // 
    // menuItem12
    // 
    this.menuItem12.Index = 1;
    this.menuItem12.Text = "-";
    // 
    // closeMenuItem
    // 
    this.closeMenuItem.Index = 2;
    this.closeMenuItem.Text = "Close";
    this.closeMenuItem.Click += new System.EventHandler(this.closeMenuItem_Click);
    // 
    // toolsHeaderMenuItem
    // 
    this.toolsHeaderMenuItem.Index = 1;
    this.toolsHeaderMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            basicMenuItem,
            this.menuItem14,
            this.menuItem1});
    this.toolsHeaderMenuItem.Text = "Tools";
    // 
    // menuItem14
    // 
    this.menuItem14.Index = 1;
    this.menuItem14.Text = "-";
    // 
    // menuItem1
    // 
    this.menuItem1.Index = 2;
    this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.atrMenuItem,
            this.splashMenuItem});
    this.menuItem1.Text = "Advanced";
    // 
    // atrMenuItem
    // 
    this.atrMenuItem.Enabled = false;
    this.atrMenuItem.Index = 0;
    this.atrMenuItem.Text = "Attribute Tool";
    this.atrMenuItem.Click += new System.EventHandler(this.atrCreateButton_Click);
    // 
    // splashMenuItem
    // 
    this.splashMenuItem.Enabled = false;
    this.splashMenuItem.Index = 1;
    this.splashMenuItem.Text = "Splash Screen Update";
    this.splashMenuItem.Click += new System.EventHandler(this.splashScreenButton_Click);
    // 
    // helpHeaderMenuItem
    // 
    this.helpHeaderMenuItem.Index = 2;
    this.helpHeaderMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.aboutMenuItem,
            this.helpMenuItem,
            this.purchaseMenuItem});
    this.helpHeaderMenuItem.Text = "Help";
    // 
    // aboutMenuItem
    // 
    this.aboutMenuItem.Index = 0;
    this.aboutMenuItem.Text = "About";
    this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
    // 
    // helpMenuItem
    // 
    this.helpMenuItem.Index = 1;
    this.helpMenuItem.Text = "Help               F1";
    this.helpMenuItem.Click += new System.EventHandler(this.helpMenuItem_Click);
    // 
    // purchaseMenuItem
    // 
    this.purchaseMenuItem.Index = 2;
    this.purchaseMenuItem.Text = "Purchase";
    this.purchaseMenuItem.Click += new System.EventHandler(this.menuItem3_Click_1);
    // 
    // statusBar1
    // 
    this.statusBar1.Location = new System.Drawing.Point(0, 468);
    this.statusBar1.Name = "statusBar1";
    this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel});
    this.statusBar1.Size = new System.Drawing.Size(380, 16);
    this.statusBar1.TabIndex = 5;
    this.statusBar1.Text = "Status";
    // 
    // statusBarPanel
    // 
    this.statusBarPanel.Name = "statusBarPanel";
    this.statusBarPanel.Text = "statusBarPanel";
    // 
    // diskSelectionGroupBox
    // 
    this.diskSelectionGroupBox.Controls.Add(this.lanvatoDriveComboBox);
    this.diskSelectionGroupBox.Location = new System.Drawing.Point(8, 73);
    this.diskSelectionGroupBox.Name = "diskSelectionGroupBox";
    this.diskSelectionGroupBox.Size = new System.Drawing.Size(366, 50);
    this.diskSelectionGroupBox.TabIndex = 6;
    this.diskSelectionGroupBox.TabStop = false;
    this.diskSelectionGroupBox.Text = "Disk Selection";
    // 
    // lanvatoDriveComboBox
    // 
    this.lanvatoDriveComboBox.AllowDrop = true;
    this.lanvatoDriveComboBox.FormattingEnabled = true;
    this.lanvatoDriveComboBox.Location = new System.Drawing.Point(6, 20);
    this.lanvatoDriveComboBox.Name = "lanvatoDriveComboBox";
    this.lanvatoDriveComboBox.Size = new System.Drawing.Size(349, 21);
    this.lanvatoDriveComboBox.TabIndex = 0;
    this.lanvatoDriveComboBox.SelectedIndexChanged += new System.EventHandler(this.lanvatoDriveComboBox_SelectedIndexChanged);
    // 
    // label1
    // 
    this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.label1.Location = new System.Drawing.Point(8, 16);
    this.label1.Name = "label1";
    this.label1.Size = new System.Drawing.Size(366, 48);
    this.label1.TabIndex = 8;
    this.label1.Text = resources.GetString("label1.Text");
    // 
    // UsedSpaceValue
    // 
    this.UsedSpaceValue.AutoSize = true;
    this.UsedSpaceValue.Location = new System.Drawing.Point(309, 126);
    this.UsedSpaceValue.Name = "UsedSpaceValue";
    this.UsedSpaceValue.Size = new System.Drawing.Size(0, 13);
    this.UsedSpaceValue.TabIndex = 14;
    // 
    // FreeSpaceValue
    // 
    this.FreeSpaceValue.AutoSize = true;
    this.FreeSpaceValue.Location = new System.Drawing.Point(309, 147);
    this.FreeSpaceValue.Name = "FreeSpaceValue";
    this.FreeSpaceValue.Size = new System.Drawing.Size(0, 13);
    this.FreeSpaceValue.TabIndex = 10;
    // 
    // CapacityValue
    // 
    this.CapacityValue.AutoSize = true;
    this.CapacityValue.Location = new System.Drawing.Point(309, 167);
    this.CapacityValue.Name = "CapacityValue";
    this.CapacityValue.Size = new System.Drawing.Size(0, 13);
    this.CapacityValue.TabIndex = 9;
    // 
    // binFileGroupBox
    // 
    this.binFileGroupBox.Controls.Add(this.binDataGrid);
    this.binFileGroupBox.Location = new System.Drawing.Point(8, 311);
    this.binFileGroupBox.Name = "binFileGroupBox";
    this.binFileGroupBox.Size = new System.Drawing.Size(366, 151);
    this.binFileGroupBox.TabIndex = 10;
    this.binFileGroupBox.TabStop = false;
    this.binFileGroupBox.Text = "Bin Files";
    // 
    // binDataGrid
    // 
    this.binDataGrid.CaptionBackColor = System.Drawing.SystemColors.Control;
    this.binDataGrid.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.binDataGrid.CaptionForeColor = System.Drawing.SystemColors.ControlText;
    this.binDataGrid.CaptionText = "Currently on FieldPak";
    this.binDataGrid.DataMember = "";
    this.binDataGrid.Enabled = false;
    this.binDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
    this.binDataGrid.Location = new System.Drawing.Point(6, 19);
    this.binDataGrid.Name = "binDataGrid";
    this.binDataGrid.ReadOnly = true;
    this.binDataGrid.RowHeadersVisible = false;
    this.binDataGrid.RowHeaderWidth = 0;
    this.binDataGrid.Size = new System.Drawing.Size(349, 122);
    this.binDataGrid.TabIndex = 1;
    // 
    // diskInfoGroupBox
    // 
    this.diskInfoGroupBox.BackColor = System.Drawing.Color.Transparent;
    this.diskInfoGroupBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
    this.diskInfoGroupBox.Controls.Add(this.driveLabelButton);
    this.diskInfoGroupBox.Controls.Add(this.unformattedDriveLabel);
    this.diskInfoGroupBox.Controls.Add(this.unformattedDriveTextBox);
    this.diskInfoGroupBox.Controls.Add(this.diskLabel);
    this.diskInfoGroupBox.Controls.Add(this.FileSystemSubLabel);
    this.diskInfoGroupBox.Controls.Add(this.DriveTypeSubLabel);
    this.diskInfoGroupBox.Controls.Add(this.DriveLetterSubLabel);
    this.diskInfoGroupBox.Controls.Add(this.FileSystemLabel);
    this.diskInfoGroupBox.Controls.Add(this.DriveTypeLabel);
    this.diskInfoGroupBox.Controls.Add(this.DriveLetterLabel);
    this.diskInfoGroupBox.Controls.Add(this.DriveValue);
    this.diskInfoGroupBox.Controls.Add(this.UsedSpaceValue);
    this.diskInfoGroupBox.Controls.Add(this.CapacityValue);
    this.diskInfoGroupBox.Controls.Add(this.FreeSpaceValue);
    this.diskInfoGroupBox.Controls.Add(this.unformattedLabel);
    this.diskInfoGroupBox.Location = new System.Drawing.Point(8, 123);
    this.diskInfoGroupBox.Name = "diskInfoGroupBox";
    this.diskInfoGroupBox.Size = new System.Drawing.Size(366, 189);
    this.diskInfoGroupBox.TabIndex = 11;
    this.diskInfoGroupBox.TabStop = false;
    this.diskInfoGroupBox.Text = "Disk Info";
    // 
    // driveLabelButton
    // 
    this.driveLabelButton.Enabled = false;
    this.driveLabelButton.Location = new System.Drawing.Point(182, 64);
    this.driveLabelButton.Name = "driveLabelButton";
    this.driveLabelButton.Size = new System.Drawing.Size(55, 23);
    this.driveLabelButton.TabIndex = 25;
    this.driveLabelButton.Text = "Rename";
    this.driveLabelButton.Visible = false;
    this.driveLabelButton.Click += new System.EventHandler(this.driveLabelButton_Click);
    // 
    // unformattedDriveLabel
    // 
    this.unformattedDriveLabel.AutoSize = true;
    this.unformattedDriveLabel.Location = new System.Drawing.Point(69, 126);
    this.unformattedDriveLabel.Name = "unformattedDriveLabel";
    this.unformattedDriveLabel.Size = new System.Drawing.Size(64, 13);
    this.unformattedDriveLabel.TabIndex = 24;
    this.unformattedDriveLabel.Text = "Drive Label:";
    this.unformattedDriveLabel.Visible = false;
    // 
    // unformattedDriveTextBox
    // 
    this.unformattedDriveTextBox.Location = new System.Drawing.Point(145, 123);
    this.unformattedDriveTextBox.MaxLength = 8;
    this.unformattedDriveTextBox.Name = "unformattedDriveTextBox";
    this.unformattedDriveTextBox.Size = new System.Drawing.Size(134, 20);
    this.unformattedDriveTextBox.TabIndex = 23;
    this.unformattedDriveTextBox.Visible = false;
    // 
    // diskLabel
    // 
    this.diskLabel.AutoSize = true;
    this.diskLabel.Location = new System.Drawing.Point(9, 68);
    this.diskLabel.Name = "diskLabel";
    this.diskLabel.Size = new System.Drawing.Size(64, 13);
    this.diskLabel.TabIndex = 21;
    this.diskLabel.Text = "Drive Label:";
    this.diskLabel.Visible = false;
    // 
    // FileSystemSubLabel
    // 
    this.FileSystemSubLabel.AutoSize = true;
    this.FileSystemSubLabel.Location = new System.Drawing.Point(84, 138);
    this.FileSystemSubLabel.Name = "FileSystemSubLabel";
    this.FileSystemSubLabel.Size = new System.Drawing.Size(0, 13);
    this.FileSystemSubLabel.TabIndex = 20;
    this.FileSystemSubLabel.Visible = false;
    // 
    // DriveTypeSubLabel
    // 
    this.DriveTypeSubLabel.AutoSize = true;
    this.DriveTypeSubLabel.Location = new System.Drawing.Point(83, 102);
    this.DriveTypeSubLabel.Name = "DriveTypeSubLabel";
    this.DriveTypeSubLabel.Size = new System.Drawing.Size(0, 13);
    this.DriveTypeSubLabel.TabIndex = 19;
    this.DriveTypeSubLabel.Visible = false;
    // 
    // DriveLetterSubLabel
    // 
    this.DriveLetterSubLabel.AutoSize = true;
    this.DriveLetterSubLabel.Location = new System.Drawing.Point(82, 34);
    this.DriveLetterSubLabel.Name = "DriveLetterSubLabel";
    this.DriveLetterSubLabel.Size = new System.Drawing.Size(0, 13);
    this.DriveLetterSubLabel.TabIndex = 18;
    this.DriveLetterSubLabel.Visible = false;
    // 
    // FileSystemLabel
    // 
    this.FileSystemLabel.AutoSize = true;
    this.FileSystemLabel.Location = new System.Drawing.Point(9, 135);
    this.FileSystemLabel.Name = "FileSystemLabel";
    this.FileSystemLabel.Size = new System.Drawing.Size(63, 13);
    this.FileSystemLabel.TabIndex = 17;
    this.FileSystemLabel.Text = "File System:";
    this.FileSystemLabel.Visible = false;
    // 
    // DriveTypeLabel
    // 
    this.DriveTypeLabel.AutoSize = true;
    this.DriveTypeLabel.Location = new System.Drawing.Point(9, 102);
    this.DriveTypeLabel.Name = "DriveTypeLabel";
    this.DriveTypeLabel.Size = new System.Drawing.Size(62, 13);
    this.DriveTypeLabel.TabIndex = 16;
    this.DriveTypeLabel.Text = "Drive Type:";
    this.DriveTypeLabel.Visible = false;
    // 
    // DriveLetterLabel
    // 
    this.DriveLetterLabel.AutoSize = true;
    this.DriveLetterLabel.Location = new System.Drawing.Point(9, 34);
    this.DriveLetterLabel.Name = "DriveLetterLabel";
    this.DriveLetterLabel.Size = new System.Drawing.Size(32, 13);
    this.DriveLetterLabel.TabIndex = 15;
    this.DriveLetterLabel.Text = "Drive";
    this.DriveLetterLabel.Visible = false;
    // 
    // DriveValue
    // 
    this.DriveValue.Location = new System.Drawing.Point(77, 65);
    this.DriveValue.MaxLength = 8;
    this.DriveValue.Name = "DriveValue";
    this.DriveValue.Size = new System.Drawing.Size(98, 20);
    this.DriveValue.TabIndex = 11;
    this.DriveValue.Visible = false;
    // 
    // unformattedLabel
    // 
    this.unformattedLabel.AutoSize = true;
    this.unformattedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.unformattedLabel.ForeColor = System.Drawing.Color.Black;
    this.unformattedLabel.Location = new System.Drawing.Point(10, 50);
    this.unformattedLabel.Name = "unformattedLabel";
    this.unformattedLabel.Size = new System.Drawing.Size(359, 52);
    this.unformattedLabel.TabIndex = 22;
    this.unformattedLabel.Text = "In order to continue\r\nthe FieldPak must be Formatted.";
    this.unformattedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    this.unformattedLabel.Visible = false;
    // 
    // formatterTabPage
    // 
    this.formatterTabPage.Controls.Add(this.pictureBox3);
    this.formatterTabPage.Controls.Add(this.progressBarLabel);
    this.formatterTabPage.Controls.Add(this.formatTextBox);
    this.formatterTabPage.Controls.Add(this.wipeTextBox);
    this.formatterTabPage.Controls.Add(this.identifyTextBox);
    this.formatterTabPage.Controls.Add(this.identifyButton);
    this.formatterTabPage.Controls.Add(this.wipeButton);
    this.formatterTabPage.Controls.Add(this.pakToolsVersionLabel);
    this.formatterTabPage.Controls.Add(this.Progress);
    this.formatterTabPage.Controls.Add(this.pakToolsLabel);
    this.formatterTabPage.Controls.Add(this.progressBar1);
    this.formatterTabPage.Controls.Add(this.formatButton);
    this.formatterTabPage.Controls.Add(this.groupBox1);
    this.formatterTabPage.Location = new System.Drawing.Point(4, 22);
    this.formatterTabPage.Name = "formatterTabPage";
    this.formatterTabPage.Size = new System.Drawing.Size(280, 458);
    this.formatterTabPage.TabIndex = 0;
    this.formatterTabPage.Text = "Formatter";
    this.formatterTabPage.UseVisualStyleBackColor = true;
    // 
    // pictureBox3
    // 
    this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
    this.pictureBox3.Location = new System.Drawing.Point(10, 375);
    this.pictureBox3.Name = "pictureBox3";
    this.pictureBox3.Size = new System.Drawing.Size(262, 65);
    this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
    this.pictureBox3.TabIndex = 27;
    this.pictureBox3.TabStop = false;
    // 
    // progressBarLabel
    // 
    this.progressBarLabel.AutoSize = true;
    this.progressBarLabel.BackColor = System.Drawing.Color.Transparent;
    this.progressBarLabel.Enabled = false;
    this.progressBarLabel.Location = new System.Drawing.Point(166, 24);
    this.progressBarLabel.Name = "progressBarLabel";
    this.progressBarLabel.Size = new System.Drawing.Size(0, 13);
    this.progressBarLabel.TabIndex = 19;
    // 
    // formatTextBox
    // 
    this.formatTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.formatTextBox.Cursor = System.Windows.Forms.Cursors.Arrow;
    this.formatTextBox.Enabled = false;
    this.formatTextBox.Location = new System.Drawing.Point(126, 96);
    this.formatTextBox.Multiline = true;
    this.formatTextBox.Name = "formatTextBox";
    this.formatTextBox.ReadOnly = true;
    this.formatTextBox.Size = new System.Drawing.Size(125, 27);
    this.formatTextBox.TabIndex = 18;
    this.formatTextBox.Text = "Performs a Format on the selected FieldPak.";
    // 
    // wipeTextBox
    // 
    this.wipeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.wipeTextBox.Cursor = System.Windows.Forms.Cursors.Arrow;
    this.wipeTextBox.Enabled = false;
    this.wipeTextBox.Location = new System.Drawing.Point(126, 200);
    this.wipeTextBox.Multiline = true;
    this.wipeTextBox.Name = "wipeTextBox";
    this.wipeTextBox.ReadOnly = true;
    this.wipeTextBox.Size = new System.Drawing.Size(138, 27);
    this.wipeTextBox.TabIndex = 17;
    this.wipeTextBox.Text = "Performs a complete Wipe on the selected FieldPak.";
    this.wipeTextBox.Visible = false;
    // 
    // identifyTextBox
    // 
    this.identifyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.identifyTextBox.Cursor = System.Windows.Forms.Cursors.Arrow;
    this.identifyTextBox.Enabled = false;
    this.identifyTextBox.Location = new System.Drawing.Point(126, 149);
    this.identifyTextBox.Multiline = true;
    this.identifyTextBox.Name = "identifyTextBox";
    this.identifyTextBox.ReadOnly = true;
    this.identifyTextBox.Size = new System.Drawing.Size(125, 28);
    this.identifyTextBox.TabIndex = 16;
    this.identifyTextBox.Text = "Performs an Identification on the selected FieldPak. ";
    // 
    // identifyButton
    // 
    this.identifyButton.Enabled = false;
    this.identifyButton.Location = new System.Drawing.Point(16, 149);
    this.identifyButton.Name = "identifyButton";
    this.identifyButton.Size = new System.Drawing.Size(82, 25);
    this.identifyButton.TabIndex = 14;
    this.identifyButton.Text = "Identify";
    this.identifyButton.Click += new System.EventHandler(this.identifyButton_Click);
    // 
    // wipeButton
    // 
    this.wipeButton.Enabled = false;
    this.wipeButton.Location = new System.Drawing.Point(16, 202);
    this.wipeButton.Name = "wipeButton";
    this.wipeButton.Size = new System.Drawing.Size(82, 25);
    this.wipeButton.TabIndex = 13;
    this.wipeButton.Text = "Wipe";
    this.wipeButton.Visible = false;
    this.wipeButton.Click += new System.EventHandler(this.wipeButton_Click);
    // 
    // pakToolsVersionLabel
    // 
    this.pakToolsVersionLabel.AutoSize = true;
    this.pakToolsVersionLabel.BackColor = System.Drawing.Color.Transparent;
    this.pakToolsVersionLabel.Location = new System.Drawing.Point(143, 421);
    this.pakToolsVersionLabel.Name = "pakToolsVersionLabel";
    this.pakToolsVersionLabel.Size = new System.Drawing.Size(109, 13);
    this.pakToolsVersionLabel.TabIndex = 11;
    this.pakToolsVersionLabel.Text = "Sport Version 1.01.16";
    // 
    // Progress
    // 
    this.Progress.Enabled = false;
    this.Progress.Location = new System.Drawing.Point(104, 24);
    this.Progress.Name = "Progress";
    this.Progress.Size = new System.Drawing.Size(56, 16);
    this.Progress.TabIndex = 2;
    this.Progress.Text = "Progress:";
    // 
    // pakToolsLabel
    // 
    this.pakToolsLabel.AutoSize = true;
    this.pakToolsLabel.BackColor = System.Drawing.Color.Transparent;
    this.pakToolsLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.pakToolsLabel.Font = new System.Drawing.Font("Impact", 27.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.pakToolsLabel.ForeColor = System.Drawing.Color.SlateGray;
    this.pakToolsLabel.Location = new System.Drawing.Point(104, 383);
    this.pakToolsLabel.Name = "pakToolsLabel";
    this.pakToolsLabel.Size = new System.Drawing.Size(160, 47);
    this.pakToolsLabel.TabIndex = 10;
    this.pakToolsLabel.Text = "PakTools";
    // 
    // progressBar1
    // 
    this.progressBar1.Enabled = false;
    this.progressBar1.ForeColor = System.Drawing.SystemColors.HotTrack;
    this.progressBar1.Location = new System.Drawing.Point(16, 56);
    this.progressBar1.Name = "progressBar1";
    this.progressBar1.Size = new System.Drawing.Size(248, 24);
    this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
    this.progressBar1.TabIndex = 1;
    // 
    // formatButton
    // 
    this.formatButton.Enabled = false;
    this.formatButton.Location = new System.Drawing.Point(17, 98);
    this.formatButton.Name = "formatButton";
    this.formatButton.Size = new System.Drawing.Size(82, 25);
    this.formatButton.TabIndex = 7;
    this.formatButton.Text = "Format";
    this.formatButton.Click += new System.EventHandler(this.formatButton_Click);
    // 
    // groupBox1
    // 
    this.groupBox1.Controls.Add(this.textBox2);
    this.groupBox1.Controls.Add(this.enumerateButton);
    this.groupBox1.Location = new System.Drawing.Point(5, 248);
    this.groupBox1.Name = "groupBox1";
    this.groupBox1.Size = new System.Drawing.Size(269, 124);
    this.groupBox1.TabIndex = 22;
    this.groupBox1.TabStop = false;
    this.groupBox1.Text = "Scan for Drives";
    // 
    // textBox2
    // 
    this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.textBox2.Cursor = System.Windows.Forms.Cursors.Arrow;
    this.textBox2.Location = new System.Drawing.Point(8, 19);
    this.textBox2.Multiline = true;
    this.textBox2.Name = "textBox2";
    this.textBox2.ReadOnly = true;
    this.textBox2.Size = new System.Drawing.Size(252, 68);
    this.textBox2.TabIndex = 22;
    this.textBox2.Text = resources.GetString("textBox2.Text");
    // 
    // enumerateButton
    // 
    this.enumerateButton.Location = new System.Drawing.Point(177, 93);
    this.enumerateButton.Name = "enumerateButton";
    this.enumerateButton.Size = new System.Drawing.Size(82, 25);
    this.enumerateButton.TabIndex = 20;
    this.enumerateButton.Text = "Scan";
    this.enumerateButton.Click += new System.EventHandler(this.enumerateButton_Click);
    // 
    // tabControl
    // 
    this.tabControl.Controls.Add(this.formatterTabPage);
    this.tabControl.Controls.Add(this.projectViewerTabPage);
    this.tabControl.Controls.Add(this.advancedTabPage);
    this.tabControl.Dock = System.Windows.Forms.DockStyle.Right;
    this.tabControl.Location = new System.Drawing.Point(380, 0);
    this.tabControl.Name = "tabControl";
    this.tabControl.SelectedIndex = 0;
    this.tabControl.Size = new System.Drawing.Size(288, 484);
    this.tabControl.TabIndex = 3;
    // 
    // projectViewerTabPage
    // 
    this.projectViewerTabPage.Controls.Add(this.pictureBox1);
    this.projectViewerTabPage.Controls.Add(this.label2);
    this.projectViewerTabPage.Controls.Add(this.label3);
    this.projectViewerTabPage.Controls.Add(this.projectDetailsGroupBox);
    this.projectViewerTabPage.Controls.Add(this.ProjectTreeView);
    this.projectViewerTabPage.Location = new System.Drawing.Point(4, 22);
    this.projectViewerTabPage.Name = "projectViewerTabPage";
    this.projectViewerTabPage.Padding = new System.Windows.Forms.Padding(3);
    this.projectViewerTabPage.Size = new System.Drawing.Size(280, 458);
    this.projectViewerTabPage.TabIndex = 1;
    this.projectViewerTabPage.Text = "Project Viewer";
    this.projectViewerTabPage.UseVisualStyleBackColor = true;
    // 
    // pictureBox1
    // 
    this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
    this.pictureBox1.Location = new System.Drawing.Point(10, 375);
    this.pictureBox1.Name = "pictureBox1";
    this.pictureBox1.Size = new System.Drawing.Size(262, 65);
    this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
    this.pictureBox1.TabIndex = 27;
    this.pictureBox1.TabStop = false;
    // 
    // label2
    // 
    this.label2.AutoSize = true;
    this.label2.BackColor = System.Drawing.Color.Transparent;
    this.label2.Location = new System.Drawing.Point(143, 421);
    this.label2.Name = "label2";
    this.label2.Size = new System.Drawing.Size(109, 13);
    this.label2.TabIndex = 13;
    this.label2.Text = "Sport Version 1.01.16";
    // 
    // label3
    // 
    this.label3.AutoSize = true;
    this.label3.BackColor = System.Drawing.Color.Transparent;
    this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.label3.Font = new System.Drawing.Font("Impact", 27.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label3.ForeColor = System.Drawing.Color.SlateGray;
    this.label3.Location = new System.Drawing.Point(104, 383);
    this.label3.Name = "label3";
    this.label3.Size = new System.Drawing.Size(160, 47);
    this.label3.TabIndex = 12;
    this.label3.Text = "PakTools";
    // 
    // projectDetailsGroupBox
    // 
    this.projectDetailsGroupBox.Controls.Add(this.createPRJbutton);
    this.projectDetailsGroupBox.Controls.Add(this.AudioRateTextBox);
    this.projectDetailsGroupBox.Controls.Add(this.audioRateLabel);
    this.projectDetailsGroupBox.Controls.Add(this.NumberBinsTextBox);
    this.projectDetailsGroupBox.Controls.Add(this.AudioFormatTextBox);
    this.projectDetailsGroupBox.Controls.Add(this.VideoFormatTextBox);
    this.projectDetailsGroupBox.Controls.Add(this.MediaTypeTextBox);
    this.projectDetailsGroupBox.Controls.Add(this.ProjectNameTextBox);
    this.projectDetailsGroupBox.Controls.Add(this.numberBinsLabel);
    this.projectDetailsGroupBox.Controls.Add(this.MediaTypeLabel);
    this.projectDetailsGroupBox.Controls.Add(this.VideoFormatLabel);
    this.projectDetailsGroupBox.Controls.Add(this.AudioFormatLabel);
    this.projectDetailsGroupBox.Controls.Add(this.ProjectLabel);
    this.projectDetailsGroupBox.Enabled = false;
    this.projectDetailsGroupBox.Location = new System.Drawing.Point(6, 6);
    this.projectDetailsGroupBox.Name = "projectDetailsGroupBox";
    this.projectDetailsGroupBox.Size = new System.Drawing.Size(266, 146);
    this.projectDetailsGroupBox.TabIndex = 2;
    this.projectDetailsGroupBox.TabStop = false;
    this.projectDetailsGroupBox.Text = "Project Details";
    // 
    // createPRJbutton
    // 
    this.createPRJbutton.Location = new System.Drawing.Point(69, 47);
    this.createPRJbutton.Name = "createPRJbutton";
    this.createPRJbutton.Size = new System.Drawing.Size(133, 58);
    this.createPRJbutton.TabIndex = 11;
    this.createPRJbutton.Text = "Create Project";
    this.createPRJbutton.UseVisualStyleBackColor = true;
    this.createPRJbutton.Visible = false;
    this.createPRJbutton.Click += new System.EventHandler(this.createPRJbutton_Click);
    // 
    // AudioRateTextBox
    // 
    this.AudioRateTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.AudioRateTextBox.Cursor = System.Windows.Forms.Cursors.Default;
    this.AudioRateTextBox.Location = new System.Drawing.Point(188, 96);
    this.AudioRateTextBox.Name = "AudioRateTextBox";
    this.AudioRateTextBox.ReadOnly = true;
    this.AudioRateTextBox.Size = new System.Drawing.Size(67, 13);
    this.AudioRateTextBox.TabIndex = 12;
    this.AudioRateTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // audioRateLabel
    // 
    this.audioRateLabel.AutoSize = true;
    this.audioRateLabel.Location = new System.Drawing.Point(128, 96);
    this.audioRateLabel.Name = "audioRateLabel";
    this.audioRateLabel.Size = new System.Drawing.Size(63, 13);
    this.audioRateLabel.TabIndex = 11;
    this.audioRateLabel.Text = "Audio Rate:";
    this.audioRateLabel.Visible = false;
    // 
    // NumberBinsTextBox
    // 
    this.NumberBinsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.NumberBinsTextBox.Cursor = System.Windows.Forms.Cursors.Default;
    this.NumberBinsTextBox.Location = new System.Drawing.Point(188, 123);
    this.NumberBinsTextBox.Name = "NumberBinsTextBox";
    this.NumberBinsTextBox.ReadOnly = true;
    this.NumberBinsTextBox.Size = new System.Drawing.Size(67, 13);
    this.NumberBinsTextBox.TabIndex = 10;
    this.NumberBinsTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // AudioFormatTextBox
    // 
    this.AudioFormatTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.AudioFormatTextBox.Cursor = System.Windows.Forms.Cursors.Default;
    this.AudioFormatTextBox.Location = new System.Drawing.Point(94, 96);
    this.AudioFormatTextBox.Name = "AudioFormatTextBox";
    this.AudioFormatTextBox.ReadOnly = true;
    this.AudioFormatTextBox.Size = new System.Drawing.Size(67, 13);
    this.AudioFormatTextBox.TabIndex = 9;
    // 
    // VideoFormatTextBox
    // 
    this.VideoFormatTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.VideoFormatTextBox.Cursor = System.Windows.Forms.Cursors.Default;
    this.VideoFormatTextBox.Location = new System.Drawing.Point(188, 71);
    this.VideoFormatTextBox.Name = "VideoFormatTextBox";
    this.VideoFormatTextBox.ReadOnly = true;
    this.VideoFormatTextBox.Size = new System.Drawing.Size(67, 13);
    this.VideoFormatTextBox.TabIndex = 8;
    this.VideoFormatTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // MediaTypeTextBox
    // 
    this.MediaTypeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.MediaTypeTextBox.Cursor = System.Windows.Forms.Cursors.Default;
    this.MediaTypeTextBox.Location = new System.Drawing.Point(188, 47);
    this.MediaTypeTextBox.Name = "MediaTypeTextBox";
    this.MediaTypeTextBox.ReadOnly = true;
    this.MediaTypeTextBox.Size = new System.Drawing.Size(67, 13);
    this.MediaTypeTextBox.TabIndex = 7;
    this.MediaTypeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // ProjectNameTextBox
    // 
    this.ProjectNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.ProjectNameTextBox.Cursor = System.Windows.Forms.Cursors.Default;
    this.ProjectNameTextBox.Location = new System.Drawing.Point(188, 23);
    this.ProjectNameTextBox.Name = "ProjectNameTextBox";
    this.ProjectNameTextBox.ReadOnly = true;
    this.ProjectNameTextBox.Size = new System.Drawing.Size(67, 13);
    this.ProjectNameTextBox.TabIndex = 6;
    this.ProjectNameTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // numberBinsLabel
    // 
    this.numberBinsLabel.AutoSize = true;
    this.numberBinsLabel.Location = new System.Drawing.Point(16, 120);
    this.numberBinsLabel.Name = "numberBinsLabel";
    this.numberBinsLabel.Size = new System.Drawing.Size(85, 13);
    this.numberBinsLabel.TabIndex = 5;
    this.numberBinsLabel.Text = "Number of BINs:";
    this.numberBinsLabel.Visible = false;
    // 
    // MediaTypeLabel
    // 
    this.MediaTypeLabel.AutoSize = true;
    this.MediaTypeLabel.Location = new System.Drawing.Point(16, 47);
    this.MediaTypeLabel.Name = "MediaTypeLabel";
    this.MediaTypeLabel.Size = new System.Drawing.Size(66, 13);
    this.MediaTypeLabel.TabIndex = 4;
    this.MediaTypeLabel.Text = "Media Type:";
    this.MediaTypeLabel.Visible = false;
    // 
    // VideoFormatLabel
    // 
    this.VideoFormatLabel.AutoSize = true;
    this.VideoFormatLabel.Location = new System.Drawing.Point(16, 71);
    this.VideoFormatLabel.Name = "VideoFormatLabel";
    this.VideoFormatLabel.Size = new System.Drawing.Size(72, 13);
    this.VideoFormatLabel.TabIndex = 3;
    this.VideoFormatLabel.Text = "Video Format:";
    this.VideoFormatLabel.Visible = false;
    // 
    // AudioFormatLabel
    // 
    this.AudioFormatLabel.AutoSize = true;
    this.AudioFormatLabel.Location = new System.Drawing.Point(16, 96);
    this.AudioFormatLabel.Name = "AudioFormatLabel";
    this.AudioFormatLabel.Size = new System.Drawing.Size(72, 13);
    this.AudioFormatLabel.TabIndex = 2;
    this.AudioFormatLabel.Text = "Audio Format:";
    this.AudioFormatLabel.Visible = false;
    // 
    // ProjectLabel
    // 
    this.ProjectLabel.AutoSize = true;
    this.ProjectLabel.Location = new System.Drawing.Point(16, 23);
    this.ProjectLabel.Name = "ProjectLabel";
    this.ProjectLabel.Size = new System.Drawing.Size(74, 13);
    this.ProjectLabel.TabIndex = 1;
    this.ProjectLabel.Text = "Project Name:";
    this.ProjectLabel.Visible = false;
    // 
    // ProjectTreeView
    // 
    this.ProjectTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.ProjectTreeView.ImageIndex = 0;
    this.ProjectTreeView.ImageList = this.nodeImageList;
    this.ProjectTreeView.Location = new System.Drawing.Point(6, 158);
    this.ProjectTreeView.Name = "ProjectTreeView";
    this.ProjectTreeView.SelectedImageIndex = 2;
    this.ProjectTreeView.Size = new System.Drawing.Size(266, 197);
    this.ProjectTreeView.TabIndex = 0;
    this.ProjectTreeView.Visible = false;
    this.ProjectTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ProjectTreeView_AfterSelect);
    // 
    // nodeImageList
    // 
    this.nodeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("nodeImageList.ImageStream")));
    this.nodeImageList.TransparentColor = System.Drawing.Color.Transparent;
    this.nodeImageList.Images.SetKeyName(0, "Video 1.png");
    this.nodeImageList.Images.SetKeyName(1, "Folder Yellow Video 2.png");
    this.nodeImageList.Images.SetKeyName(2, "select.png");
    this.nodeImageList.Images.SetKeyName(3, "Document.ico");
    this.nodeImageList.Images.SetKeyName(4, "arrow.gif");
    // 
    // advancedTabPage
    // 
    this.advancedTabPage.Controls.Add(this.pictureBox2);
    this.advancedTabPage.Controls.Add(this.splashScreenGroupBox);
    this.advancedTabPage.Controls.Add(this.atrGroupBox);
    this.advancedTabPage.Controls.Add(this.label8);
    this.advancedTabPage.Controls.Add(this.label9);
    this.advancedTabPage.Location = new System.Drawing.Point(4, 22);
    this.advancedTabPage.Name = "advancedTabPage";
    this.advancedTabPage.Size = new System.Drawing.Size(280, 458);
    this.advancedTabPage.TabIndex = 3;
    this.advancedTabPage.Text = "Advanced";
    this.advancedTabPage.UseVisualStyleBackColor = true;
    // 
    // pictureBox2
    // 
    this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
    this.pictureBox2.Location = new System.Drawing.Point(10, 375);
    this.pictureBox2.Name = "pictureBox2";
    this.pictureBox2.Size = new System.Drawing.Size(262, 65);
    this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
    this.pictureBox2.TabIndex = 27;
    this.pictureBox2.TabStop = false;
    // 
    // splashScreenGroupBox
    // 
    this.splashScreenGroupBox.Controls.Add(this.splashScreenButton);
    this.splashScreenGroupBox.Controls.Add(this.label10);
    this.splashScreenGroupBox.Enabled = false;
    this.splashScreenGroupBox.Location = new System.Drawing.Point(10, 130);
    this.splashScreenGroupBox.Name = "splashScreenGroupBox";
    this.splashScreenGroupBox.Size = new System.Drawing.Size(254, 110);
    this.splashScreenGroupBox.TabIndex = 20;
    this.splashScreenGroupBox.TabStop = false;
    this.splashScreenGroupBox.Text = "Splash Screen Update";
    // 
    // splashScreenButton
    // 
    this.splashScreenButton.Location = new System.Drawing.Point(160, 81);
    this.splashScreenButton.Name = "splashScreenButton";
    this.splashScreenButton.Size = new System.Drawing.Size(75, 23);
    this.splashScreenButton.TabIndex = 18;
    this.splashScreenButton.Text = "Update";
    this.splashScreenButton.UseVisualStyleBackColor = true;
    this.splashScreenButton.Click += new System.EventHandler(this.splashScreenButton_Click);
    // 
    // label10
    // 
    this.label10.BackColor = System.Drawing.Color.Transparent;
    this.label10.Location = new System.Drawing.Point(25, 26);
    this.label10.Name = "label10";
    this.label10.Size = new System.Drawing.Size(207, 73);
    this.label10.TabIndex = 12;
    this.label10.Text = "Allows the user to select a new Splash Screen for a camera or an SAT-2000. The im" +
    "age must be 320x240 and be in .bmp format. ";
    // 
    // atrGroupBox
    // 
    this.atrGroupBox.Controls.Add(this.atrCreateButton);
    this.atrGroupBox.Controls.Add(this.attributeToolLabel);
    this.atrGroupBox.Location = new System.Drawing.Point(9, 16);
    this.atrGroupBox.Name = "atrGroupBox";
    this.atrGroupBox.Size = new System.Drawing.Size(254, 110);
    this.atrGroupBox.TabIndex = 19;
    this.atrGroupBox.TabStop = false;
    this.atrGroupBox.Text = "Attribute Tool";
    // 
    // atrCreateButton
    // 
    this.atrCreateButton.Location = new System.Drawing.Point(161, 81);
    this.atrCreateButton.Name = "atrCreateButton";
    this.atrCreateButton.Size = new System.Drawing.Size(75, 23);
    this.atrCreateButton.TabIndex = 18;
    this.atrCreateButton.Text = "Run Tool";
    this.atrCreateButton.UseVisualStyleBackColor = true;
    this.atrCreateButton.Click += new System.EventHandler(this.atrCreateButton_Click);
    // 
    // attributeToolLabel
    // 
    this.attributeToolLabel.BackColor = System.Drawing.Color.Transparent;
    this.attributeToolLabel.Location = new System.Drawing.Point(25, 26);
    this.attributeToolLabel.Name = "attributeToolLabel";
    this.attributeToolLabel.Size = new System.Drawing.Size(208, 73);
    this.attributeToolLabel.TabIndex = 12;
    this.attributeToolLabel.Text = "Allows the user to create multiple .Atr files and save them to the harddrive for " +
    "specific occassions or load a previously created .Atr file to a FieldPak.";
    // 
    // label8
    // 
    this.label8.AutoSize = true;
    this.label8.BackColor = System.Drawing.Color.Transparent;
    this.label8.Location = new System.Drawing.Point(143, 421);
    this.label8.Name = "label8";
    this.label8.Size = new System.Drawing.Size(109, 13);
    this.label8.TabIndex = 17;
    this.label8.Text = "Sport Version 1.01.16";
    // 
    // label9
    // 
    this.label9.AutoSize = true;
    this.label9.BackColor = System.Drawing.Color.Transparent;
    this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.label9.Font = new System.Drawing.Font("Impact", 27.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label9.ForeColor = System.Drawing.Color.SlateGray;
    this.label9.Location = new System.Drawing.Point(104, 383);
    this.label9.Name = "label9";
    this.label9.Size = new System.Drawing.Size(160, 47);
    this.label9.TabIndex = 16;
    this.label9.Text = "PakTools";
    // 
    // openSplashFileDialog
    // 
    this.openSplashFileDialog.DefaultExt = "bmp";
    this.openSplashFileDialog.Filter = "Splash Screens (*.bmp)|*.bmp";
    // 
    // pakToolsHelp
    // 
    this.pakToolsHelp.HelpNamespace = "PaktoolsHelp.chm";
    // 
    // label4
    // 
    this.label4.AutoSize = true;
    this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label4.ForeColor = System.Drawing.Color.Red;
    this.label4.Location = new System.Drawing.Point(208, 466);
    this.label4.Name = "label4";
    this.label4.Size = new System.Drawing.Size(155, 13);
    this.label4.TabIndex = 12;
    this.label4.Text = "Day(s) left of Trial Version";
    // 
    // trialDayLabel
    // 
    this.trialDayLabel.AutoSize = true;
    this.trialDayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.trialDayLabel.ForeColor = System.Drawing.Color.Red;
    this.trialDayLabel.Location = new System.Drawing.Point(190, 466);
    this.trialDayLabel.Name = "trialDayLabel";
    this.trialDayLabel.Size = new System.Drawing.Size(21, 13);
    this.trialDayLabel.TabIndex = 13;
    this.trialDayLabel.Text = "30";
    this.trialDayLabel.Click += new System.EventHandler(this.trialDayLabel_Click);
    // 
    // PakToolsForm
    // 
    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    this.ClientSize = new System.Drawing.Size(668, 484);
    this.Controls.Add(this.trialDayLabel);
    this.Controls.Add(this.diskInfoGroupBox);
    this.Controls.Add(this.binFileGroupBox);
    this.Controls.Add(this.label4);
    this.Controls.Add(this.label1);
    this.Controls.Add(this.diskSelectionGroupBox);
    this.Controls.Add(this.statusBar1);
    this.Controls.Add(this.tabControl);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    this.MaximizeBox = false;
    this.Menu = this.mainMenu1;
    this.Name = "PakToolsForm";
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    this.Text = "PakTools Sport";
    this.Load += new System.EventHandler(this.PakToolsLoadHandler);
    this.Closing += new System.ComponentModel.CancelEventHandler(this.PakToolsForm_Closing);
    ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel)).EndInit();
    this.diskSelectionGroupBox.ResumeLayout(false);
    this.binFileGroupBox.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.binDataGrid)).EndInit();
    this.diskInfoGroupBox.ResumeLayout(false);
    this.diskInfoGroupBox.PerformLayout();
    this.formatterTabPage.ResumeLayout(false);
    this.formatterTabPage.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
    this.groupBox1.ResumeLayout(false);
    this.groupBox1.PerformLayout();
    this.tabControl.ResumeLayout(false);
    this.projectViewerTabPage.ResumeLayout(false);
    this.projectViewerTabPage.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
    this.projectDetailsGroupBox.ResumeLayout(false);
    this.projectDetailsGroupBox.PerformLayout();
    this.advancedTabPage.ResumeLayout(false);
    this.advancedTabPage.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
    this.splashScreenGroupBox.ResumeLayout(false);
    this.atrGroupBox.ResumeLayout(false);
    this.ResumeLayout(false);
    this.PerformLayout();

}

/// <summary>
/// Provides the window-wide keyboard shortcuts. Checking both WM_KEYDOWN and WM_SYSKEYDOWN catches
/// the key whether or not Alt is held. The base call always runs afterwards, so every key is still
/// processed normally.
/// </summary>
protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData) //////ShortcutKeys
{
    int WM_KEYDOWN = 0x0100;
    int WM_SYSKEYDOWN = 0x0104;
    if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
    {
        switch (keyData)
        {
            case Keys.Control | Keys.S:
                // Ctrl+S rescans directly and shows the scan window (mode 2).
                enumerator(2);
                break;
            case Keys.Control | Keys.F:
                formatButton.PerformClick();
                break;
            case Keys.Control | Keys.I:
                identifyButton.PerformClick();
                break;
            case Keys.Control | Keys.R:
                // Refresh only repaints the form; it does not rescan drives.
                this.Refresh();
                break;
        }

    }

    // Call the base class
    return base.ProcessCmdKey(ref msg, keyData);
}

/// <summary>
/// Runs once at startup: shows the splash form, does a silent drive scan, then applies the trial
/// and license checks, either of which can close the form.
/// </summary>
private void PakToolsLoadHandler(object sender, System.EventArgs e) { 
    Splash Splash = new Splash();
    Splash.Show();
    statusBar1.Text = "Status: Enumerating Drives";
    lanvatoDriveComboBox.Items.Clear();
    // Mode 3 suppresses the scan window because the splash form is already on screen.
    enumerator(3);
    Splash.Close();        
    dayTrial.trialOver();
    // When neither the trial-over flag nor the licensed flag is set after trialOver, the form
    // closes. Close inside Load does not return, so the lines below still run.
    if (!dayTrial.trialConstants.demoOver && !dayTrial.trialConstants.licensed)     //Checks if trial has been tampered with
    {
        System.Windows.Forms.MessageBox.Show("Unable to Verify Trial Timeout, please verify the accuracy of the Time and Date on your Machine.", "Trial Timeout Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        this.Close();
    }
    
    trialDayLabel.Text = dayTrial.trialConstants.daysLeft.ToString();

    // Once the trial is over and no license is recorded, the countdown is hidden and a valid
    // license is required. The key dialog is shown once, and the form closes if verification still
    // fails after it.
    if (!dayTrial.trialConstants.licensed && dayTrial.trialConstants.demoOver)
    {
        label4.Visible = false;
        trialDayLabel.Visible = false;

        if (!licKeyGen.verifyLicense())
        {
            licKeyForm1 LicenseKey = new licKeyForm1();
            LicenseKey.ShowDialog();
        }
        if (!licKeyGen.verifyLicense()) {           //if they still don't have an active license then close
            this.Close();
        }    
    }
    // Any valid license hides the purchase entry and the countdown, whether or not the trial has
    // ended.
    if (licKeyGen.verifyLicense())                  //If they have a valid license installed, then they have a fully featured product.  Some buttons, headers, and prompts end up not being necessary to disclose, after all they are not under trial any longer.
    {
        purchaseMenuItem.Visible = false;
        label4.Visible = false;
        trialDayLabel.Visible = false;
    }

    statusBar1.Text = "Status: Ready";

 
} 

/// <summary>
/// Reacts to a pick in the drive list. A letter leads to DriveCheck for a mounted volume, while
/// "&lt;" marks an unformatted disk whose device number is parsed from the entry text and whose
/// info area is blanked. Format and Identify become available in both cases.
/// </summary>
private void lanvatoDriveComboBox_SelectedIndexChanged(object sender, EventArgs e) 
{ 
    statusBar1.Text = "Status: Ready";
    diskLabel.Visible = true;
    this.ProjectTreeView.Visible = false;
    // Remove(1) keeps only the first character, so an entry beginning "E:\" gives "E" and
    // "<Unformatted Disk>      Physical Device: 2" gives "<".
    PakToolsForm.variables.SelectedDrive = lanvatoDriveComboBox.Text.Remove(1);
    if (PakToolsForm.variables.SelectedDrive != "<" )
    {
        unformattedLabel.Visible = false;
        this.unformattedDriveLabel.Visible = false;
        this.unformattedDriveTextBox.Visible = false;
        // Rebuilds the root path: "e" becomes "E:\" after ToUpper, which is the exact form
        // DriveInfo.Name takes in DriveCheck's comparisons.
        String DriveLetter= PakToolsForm.variables.SelectedDrive + ":\\";
        
        PakToolsForm.variables.DriveLetter = (DriveLetter.ToUpper());
        DriveCheck((DriveLetter.ToUpper()));
        wipeButton.Enabled = true;
        wipeTextBox.Enabled = true;
        formatMenuItem.Enabled = false;
        binDataGrid.Enabled = true;
        driveLabelButton.Enabled = true;
        driveLabelButton.Visible = true;
        diskLabel.Visible = true;
        binDataGrid.Refresh();

    }
    else
    {
        // Strips the fixed prefix and parses the rest, so "...Physical Device: 2" gives byte 2,
        // stored as (char)2. The prefix must match the text enumerator builds character for
        // character, or Byte.Parse throws.
        PakToolsForm.variables.PhysDriveNumber = (char)(Byte.Parse(lanvatoDriveComboBox.Text.Replace("<Unformatted Disk>      Physical Device: ", ""), System.Globalization.NumberStyles.Number));

        this.unformattedDriveLabel.Visible = true;
        this.unformattedDriveTextBox.Visible = true;
        wipeButton.Enabled = false;
        wipeTextBox.Enabled = false;

        unformattedLabel.Visible = true; 
        DriveLetterSubLabel.Visible = false; 
        DriveTypeSubLabel.Visible = false; 
        FileSystemSubLabel.Visible = false; 
        DriveLetterLabel.Visible = false; 
        DriveTypeLabel.Visible = false; 
        FileSystemLabel.Visible = false; 
        DriveValue.Visible = false; 
        diskLabel.Visible = false;
        // Removing before adding keeps exactly one notFixedPaint subscription and moves it to the
        // end of the Paint invocation list. Its blank rectangle is therefore drawn after
        // drivePaint and hides the pie.
        this.Paint -= new System.Windows.Forms.PaintEventHandler(this.notFixedPaint);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.notFixedPaint);
        FreeSpaceValue.Visible = false; 
        CapacityValue.Visible = false; 
        UsedSpaceValue.Visible = false;
        this.Refresh();
 
    } 

    formatButton.Enabled = true;
    identifyButton.Enabled = true;
    formatTextBox.Enabled = true;
    identifyTextBox.Enabled = true;

} 

#region DriveCheck Function//////////////////////////////////////////////
/// <summary>
/// Reads the mounted volume at DriveLetter and refreshes everything that depends on it: the labels
/// and size text, the pie angles, the removable or fixed flag, the BIN grid and the project tree.
/// DriveLetter must be a root such as "E:\", because it is compared with DriveInfo.Name and
/// prefixed to the BIN path. Format, rename and project creation call it again to reload.
/// </summary>
private void DriveCheck(String DriveLetter) {

      DriveInfo[] allDrives = DriveInfo.GetDrives();


      foreach (DriveInfo d in allDrives)
      {
          // The loop visits every drive, but only uses the one whose Name equals DriveLetter
          // exactly.
          if (d.Name == DriveLetter)
          {
              // A drive that is not ready cannot report sizes, so the three size fields show N/A.
              if (d.IsReady == true)
              {
                     DriveLetterSubLabel.Text = DriveLetter.Remove(1);

                    DriveTypeSubLabel.Text = (d.DriveType).ToString();

                    // Passes only the letter character, such as 'E' from "E:\".
                    if (isLANVATODrive(DriveLetter.ToCharArray()[0]))
                    {
                        FileSystemSubLabel.Text = "SAT FAT32";
                    }
                    else
                    {
                        FileSystemSubLabel.Text = "Non-SAT FAT32";

                    }
                         

                    DriveLetterSubLabel.Visible = true;
                    DriveTypeSubLabel.Visible = true;
                    FileSystemSubLabel.Visible = true;
                    DriveLetterLabel.Visible = true;
                    DriveTypeLabel.Visible = true;
                    FreeSpaceValue.Visible = true;
                    CapacityValue.Visible = true;
                    UsedSpaceValue.Visible = true;
                    FileSystemLabel.Visible = true;

//Here we do the conversions necessary to change byte sizes.
                   
                    if (d.TotalSize >= Math.Pow(2,30)) //the math operations here convert bytes into GigaBytes
                    {//GIGABYTES
                        // Capacity takes its unit from a comparison with 2^30 bytes, and each
                        // number shown is cut to at most five characters of its ToString text.
                        // Example: 8,000,000,000 / 2^30 = 7.4505806, shown as "7.450 GB".
                        double cap = Math.Round((d.TotalSize / (Math.Pow(2,30))),15);   
                        string capStr = cap.ToString();   
                        CapacityValue.Text = capStr.Substring(0, Math.Min(5, capStr.Length))+" GB";   

                            if (d.TotalFreeSpace >= Math.Pow(2,30))  //GIGABYTES
                            {
                                double freeSpace = Math.Round((d.TotalFreeSpace / (Math.Pow(2,30))),15);   
                                string freeStr = freeSpace.ToString();   
                                FreeSpaceValue.Text = freeStr.Substring(0, Math.Min(5, freeStr.Length))+" GB";   

                                // Used space is the difference of the two rounded GB values, not
                                // of the byte counts. Below 2 GB it is scaled by 1000 into MB, and
                                // below 2 MB scaled again into KB, so 0.75 GB shows as "750 MB".
                                double spaceUsed = cap-freeSpace;            //used = total - free; //GIGABYTES
                                if (spaceUsed < Math.Pow(2,1))
                                {//MEGABYTES
                                    double megaUsed = spaceUsed*1000;  //GIGABYTES to MEGABYTES  //MEGABYTES
                                   string megaStr = megaUsed.ToString();   
                                    UsedSpaceValue.Text = megaStr.Substring(0, Math.Min(5, megaStr.Length))+" MB";   

                                    if (megaUsed < Math.Pow(2,1))
                                    {//KiloBytes
                                        double kiloUsed = megaUsed*1000;  //MEGABYTES to KILOBYTES  //KILOBYTES
                                        string kiloStr = kiloUsed.ToString();   
                                        UsedSpaceValue.Text = kiloStr.Substring(0, Math.Min(5, kiloStr.Length))+" KB";   

                                    }

                                }
                                else
                                {
                                    string gigUsed = spaceUsed.ToString();   
                                    UsedSpaceValue.Text = gigUsed.Substring(0, Math.Min(5, gigUsed.Length))+" GB";   
                                }
                            }

                            else if (d.TotalFreeSpace >= Math.Pow(2,20))  //MEGABYTES
                            {   
                                // Free space between 2^20 and 2^30 bytes is still divided by 2^30,
                                // then multiplied by 1000, so a quarter of 2^30 bytes free shows
                                // "250 MB". Used space returns to GB: (8000 - 250) / 1000 = 7.75.
                                double freeSpace = Math.Round((d.TotalFreeSpace / (Math.Pow(2,30))),15)*1000;   //Divide the free bytes by the conversion to GIGABYTES x 1000 for MEGABYTES
                                string freeStr = freeSpace.ToString();   
                                FreeSpaceValue.Text = freeStr.Substring(0, Math.Min(5, freeStr.Length))+" MB";   

                                double spaceUsed = ((cap*1000)-freeSpace)/1000; //used = total - free; //GIGABYTES
                                string USStr = spaceUsed.ToString();   
                                UsedSpaceValue.Text = USStr.Substring(0, Math.Min(5, USStr.Length))+" GB";   
                            }

                            else if (d.TotalFreeSpace >= Math.Pow(2,10))  //KILOBYTES
                            {
                                // Free space between 2^10 and 2^20 bytes is divided by 2^20 and
                                // multiplied by 1000 for KB; used space is (1,000,000 * cap -
                                // free) / 1,000,000 in GB.
                                double freeSpace = (Math.Round(d.TotalFreeSpace/ (Math.Pow(2,20)),15)*1000); //KiloBytes (Thousands)
                                string freeStr = freeSpace.ToString();   
                                FreeSpaceValue.Text = freeStr.Substring(0, Math.Min(5, freeStr.Length))+" KB";   

                                double spaceUsed = ((1000000*cap-freeSpace)/1000000);
                                string USStr = spaceUsed.ToString(); 
                                UsedSpaceValue.Text = USStr.Substring(0, Math.Min(5, USStr.Length))+" GB";  
                            }
                    }
                    else
                    {//MEGABYTES 
                        // Volumes under 2^30 bytes report capacity in MB, so 268,435,456 bytes
                        // gives "256 MB".
                        double cap = Math.Round((d.TotalSize / (Math.Pow(2,20))),15);
                        string capStr = cap.ToString();   
                        CapacityValue.Text = capStr.Substring(0, Math.Min(5, capStr.Length))+" MB";   

                            if (d.TotalFreeSpace >= Math.Pow(2,20))  //MEGABYTES
                            {
                                double freeSpace = Math.Round((d.TotalFreeSpace / (Math.Pow(2,20))),15);   
                                string freeStr = freeSpace.ToString();   
                                FreeSpaceValue.Text = freeStr.Substring(0, Math.Min(5, freeStr.Length))+" MB";   

                                double spaceUsed = cap-freeSpace;            //used = total - free; //MEGABYTES
                                if (spaceUsed < Math.Pow(2,1))
                                {//KILOBYTES

                                    double kiloUsed;  //MEGABYTES to KILOBYTES  //KILOBYTES
                                    // Zero used space gets the fixed texts "0 KB" and "0 B"
                                    // instead of a formatted number.
                                    if (spaceUsed != 0D)
                                    { kiloUsed = spaceUsed * 1000; }
                                    else { kiloUsed = 0D; }
                                    string kiloStr = kiloUsed.ToString();   
                                    if (spaceUsed != 0D)
                                    { UsedSpaceValue.Text = kiloStr.Substring(0, Math.Min(5, kiloStr.Length)) + " KB"; }
                                    else { UsedSpaceValue.Text = "0 KB"; }

                                    // Below 2 KB the value is scaled once more, into bytes.
                                    if (kiloUsed < Math.Pow(2,1))
                                    {//Bytes
                                        double Used;  //KILOBYTES to BYTES  //BYTES
                                        if (kiloUsed!=0D)
                                        { Used = kiloUsed * 1000; }
                                        else { Used = 0D; }
                                        string byteStr = Used.ToString();
                                        if (kiloUsed != 0D)
                                        { UsedSpaceValue.Text = byteStr.Substring(0, Math.Min(5, byteStr.Length)) + " B"; }
                                        else { UsedSpaceValue.Text = "0 B"; }

                                    }


                                }
                                else
                                {
                                    string megaStr = spaceUsed.ToString();   
                                    UsedSpaceValue.Text = megaStr.Substring(0, Math.Min(5, megaStr.Length))+" MB";   
                                }
                            }

                            else 
                            {
                                // Free space under 2^20 bytes is shown as GB times 1000, and used
                                // space is capacity minus that value, in MB.
                                double freeSpace = (Math.Round(d.TotalFreeSpace/ (Math.Pow(2,30)),15)*1000);
                                string freeStr = freeSpace.ToString();   
                                FreeSpaceValue.Text = freeStr.Substring(0, Math.Min(5, freeStr.Length))+" MB";   

                                double spaceUsed = ((cap)-freeSpace);
                                string USStr = spaceUsed.ToString(); 
                                UsedSpaceValue.Text = USStr.Substring(0, Math.Min(5, USStr.Length))+" MB";  
                            }

                    }
                    
              }
              else    
              {
                 FreeSpaceValue.Text = "N/A";  
                 CapacityValue.Text = "N/A";  
                 UsedSpaceValue.Text = "N/A";  
              }
          }
      }
      
      // A second pass over the drives sets the label box, the pie angles and the removable flag.
      // It repeats the name match and the readiness check on its own, apart from the first pass.
      DriveInfo[] drives = DriveInfo.GetDrives();
      foreach (DriveInfo d in drives)
      {
          if (d.Name == DriveLetter)
          {
              DriveValue.Visible = true;
              DriveValue.Enabled = true;
              
              
                 if (d.IsReady == true) 
                 {
                      long usedSpace = d.TotalSize - d.TotalFreeSpace;    //Calculations for used and free space 
                      // Decimal.Divide keeps the long byte counts exact before the fraction is
                      // narrowed to float. Example: 6 GB used of 8 GB gives 0.75, so usedGraph =
                      // 270 and freeGraph = 90 degrees.
                      float percUsed = (float)Decimal.Divide(usedSpace, d.TotalSize);
                      float percFree = (float)Decimal.Divide(d.TotalFreeSpace, d.TotalSize);
              
                      PakToolsForm.variables.usedGraph = 360 * percUsed; 
                      PakToolsForm.variables.freeGraph = 360 * percFree; 
              
                      // Removing then adding drivePaint keeps one subscription and places it after
                      // notFixedPaint in the invocation list. The pie is then drawn over the
                      // blanked rectangle on this and later repaints.
                      this.Paint -= new System.Windows.Forms.PaintEventHandler(this.drivePaint);
                      this.Paint += new System.Windows.Forms.PaintEventHandler(this.drivePaint);
                      this.Refresh();
                      // A volume with no label shows its root path in the box instead, while
                      // DriveLabel receives the empty label.
                      if (d.VolumeLabel != "") 
                      {
                          DriveValue.Text = d.VolumeLabel;
                          PakToolsForm.variables.DriveLabel = d.VolumeLabel;
                      }
                      else
                      {
                          DriveValue.Text = d.Name;
                          PakToolsForm.variables.DriveLabel = d.VolumeLabel;
                      }
                      
                 } 
                 else 
                 { 
                      DriveValue.Text = d.Name;
                      PakToolsForm.variables.DriveLabel = d.VolumeLabel;

                 }

                 // Only Removable and Fixed change isFixed; other drive types leave the previous
                 // value in place.
                 if (d.DriveType == System.IO.DriveType.Removable)
                 {
                     PakToolsForm.variables.isFixed = 1;
                 }
                 else if (d.DriveType == System.IO.DriveType.Fixed)
                 {
                     PakToolsForm.variables.isFixed = 0;
                 }
                
          }
      }
       
    atrGroupBox.Enabled = true;
    splashScreenGroupBox.Enabled = true;

    formatMenuItem.Enabled = true;
    wipeMenuItem.Enabled = true;
    identifyMenuItem.Enabled = true;
    splashMenuItem.Enabled = true;
    atrMenuItem.Enabled = true;
    this.ProjectTreeView.Enabled = true;
    // The BIN folder is taken relative to the drive root, so "E:\" plus "BIN\" gives "E:\BIN\".
    String BINPath = "BIN\\";
    System.IO.DirectoryInfo BINdir= new System.IO.DirectoryInfo(DriveLetter+BINPath);


//----------------------------Populate DataGrid with BIN Files.//----------------------------
        
         _bdsBin=new binDataSet(DriveLetter, BINPath); 

//----------------------------Set DataTable Style for the bin grid-----------------------------



        DataGridTableStyle _dgtsTableStyle=new DataGridTableStyle(); 
        // Old styles are cleared first, because the grid's style collection rejects a second style
        // with the same MappingName.
        binDataGrid.TableStyles.Clear(); 

        // Creates one read-only text column per column of the "Bin" table. The three known names
        // get fixed widths of 40, 159 and 120 pixels to fit the 349-pixel grid; any other column
        // keeps the default width.
        foreach(DataColumn _dcColumn in _bdsBin._dsInfo.Tables["Bin"].Columns) 
        { 
            DataGridTextBoxColumn _dgtbcColumn = new DataGridTextBoxColumn(); 
            _dgtbcColumn.MappingName = _dcColumn.ColumnName; 
            _dgtbcColumn.HeaderText=_dcColumn.Caption; 

            if (_dcColumn.ColumnName.ToString() == "Bin") 
            { 
                _dgtbcColumn.HeaderText = "Bin"; 
                _dgtbcColumn.Width = 40; 
            } 

            if (_dcColumn.ColumnName.ToString() == "Bin Name") 
            { 
                _dgtbcColumn.HeaderText = "Bin Name"; 
                 _dgtbcColumn.Width = 159; 
            } 

            if (_dcColumn.ColumnName.ToString() == "Date Modified") 
            { 
                if (BINdir.Exists)
                {
                    _dgtbcColumn.HeaderText = "Date Modified";  
                    _dgtbcColumn.Width = 120; 
                }
                else
                {
                    _dgtbcColumn.HeaderText = "Date Modified";  
                    _dgtbcColumn.Width = 120; 
                }
            } 


            _dgtbcColumn.ReadOnly = true; 
            _dgtsTableStyle.GridColumnStyles.Add(_dgtbcColumn); 
        } 

        // The style only takes effect while its MappingName equals the name of the bound table.
        _dgtsTableStyle.MappingName = _bdsBin._dsInfo.Tables["Bin"].TableName; 
        binDataGrid.TableStyles.Add(_dgtsTableStyle); 

        binDataGrid.DataSource = _bdsBin._dsInfo.Tables["Bin"].DefaultView; 
//------------------------------------------------------------------------------------


//--------------------Populate TreeView with Project data--------------------////////////////////////

      ProjectTreeView.Nodes.Clear();
      // The project path is the BIN folder plus "Cutter.PRJ", such as "E:\BIN\Cutter.PRJ", because
      // DirectoryInfo.ToString returns the path it was built from.
      String PRJPath = "Cutter.PRJ";
      String PRJFile = BINdir.ToString() + PRJPath;
      String CLIPSPath = "CLIPS.BIN";
      String CLIPSFile = BINdir.ToString() + CLIPSPath;
      String mediaType = "";
      String videoFormat = "";
      String audioFormat = "";
      String audioProtocol = "";

      // The project is parsed only when the project file exists and the clips file does not.
      // Otherwise the Create Project button is offered and the details are cleared.
      if (File.Exists(PRJFile) && !File.Exists(CLIPSFile))
      {
          projectDetailsGroupBox.Enabled = true;
          createPRJbutton.Visible = false;
          ProjectLabel.Visible = true;
          MediaTypeLabel.Visible = true;
          VideoFormatLabel.Visible = true;
          AudioFormatLabel.Visible = true;
          numberBinsLabel.Visible = true;
          audioRateLabel.Visible = true;


          ProxyBin.Program prjReader = new ProxyBin.Program();
          String[] BINFiles;
          int[] header;

          // prjReader supplies the ordered list of BIN file names and a header array whose entries
          // 0 to 4 are decoded below. tapeReader fills the static TapeRecord that the compression
          // switch reads.
          prjReader.prjProgram(DriveLetter, BINPath, out BINFiles, out header);
          tapeReader.tapeProgram(DriveLetter, BINPath);


          // Counts the .bin files in the folder whose names appear in BINFiles. Array.IndexOf uses
          // ordinal, case-sensitive string equality, so a name that differs only in case is not
          // counted.
          int binCounter = 0;
          string mask = "*.bin";
          System.IO.FileInfo[] di = BINdir.GetFiles(mask);
          int i;
          foreach (System.IO.FileInfo d in di)
          {
              i = Array.IndexOf(BINFiles, d.Name);
              if (i >= 0)
              {
                  binCounter++;

              }
          }

          // Each header slot holds a small code that maps to display text; any code not listed
          // leaves that text empty.
          switch (header[0])
          {
              case 0:
                  audioFormat = ".AIF";
                  break;

              case 1:
                  audioFormat = ".WAV";
                  break;
          }
          switch (header[1])
          {
              case 0:
                  audioProtocol = "48 KHz";
                  break;

              case 1:
                  audioProtocol = "44.1 KHz";
                  break;
          }
          switch (header[2])
          {
              case 0:
                  mediaType = "OMF";
                  break;

              case 1:
                  mediaType = "MXF";
                  break;
          }
          switch (header[3])
          {
              case 0:
                  videoFormat = "NTSC";
                  break;

              case 1:
                  videoFormat = "PAL";
                  break;

              case 2:
                  videoFormat = "SECAM";
                  break;
          }
          // A compression kind from 17 to 21 replaces the video standard text taken from
          // header[3]; any other value keeps it.
          switch (tapeReader.TapeRecord.compression_kind)
          {
              case 17:
                  videoFormat = "HD 720 60P";
                  break;

              case 18:
                  videoFormat = "HD 720 50P";
                  break;

              case 19:
                  videoFormat = "HD 1080 60i";
                  break;

              case 20:
                  videoFormat = "HD 1080 50i";
                  break;

              case 21:
                  videoFormat = "HD 1080 24P";
                  break;
          }

          ProjectNameTextBox.Text = PRJPath;
          MediaTypeTextBox.Text = mediaType;
          VideoFormatTextBox.Text = videoFormat;
          AudioFormatTextBox.Text = audioFormat;
          AudioRateTextBox.Text = audioProtocol;
          NumberBinsTextBox.Text = header[4].ToString();

          // j is copied before the loop because each clip read below overwrites header, after
          // which header[4] no longer holds the bin count.
          int j = header[4];
          int k = 0;
          String binNodeText;
          // Declaring more bins than there are matching files stops here, before the tree is
          // shown; the detail labels filled above stay visible.
          if (j > binCounter)
          {
              MessageBox.Show("Invalid Project File or Missing .BIN files on FieldPak", "Error", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
              return;

          }
          ProjectTreeView.Visible = true;

          ProxyBin.Program_ClipNameSAT ClipSAT = new ProxyBin.Program_ClipNameSAT();
          // Walks BINFiles[0] to BINFiles[j-1] in order. Each call returns one BIN's clip table,
          // with rows n holding the clip name in column 0 and detail lines in columns 1 to 4, and
          // sets header[5] to the clip count used for the node text and the inner loop.
          while (j > 0)
          {
              String[,] clipNames = ClipSAT.prjProgram(DriveLetter, BINPath, (BINFiles[k]), out header);
              binNodeText = header[5].ToString() + " Clips -- " + BINFiles[k];
              TreeNode BINNode = ProjectTreeView.Nodes.Add(binNodeText);
              // Image indexes refer to nodeImageList: 1 for BIN nodes, 0 for clips and 3 for
              // detail lines, with 2 as the selected image.
              BINNode.ImageIndex = 1;
              for (int n = 0; n < header[5]; n++)
              {
                  TreeNode CLIPSNode = BINNode.Nodes.Add(clipNames[n, 0]);
                  for (int CLIPCounter = 1; CLIPCounter <= 4; CLIPCounter++)
                  {
                      TreeNode itemNode = CLIPSNode.Nodes.Add(clipNames[n, CLIPCounter]);
                      itemNode.ImageIndex = 3;
                  }
                  CLIPSNode.ImageIndex = 0;

              }
              k++;
              j--;
          }
      }
      
      else 
      {
          createPRJbutton.Visible = true;
          projectDetailsGroupBox.Enabled = true;
          ProjectNameTextBox.Text = "";
          MediaTypeTextBox.Text = "";
          VideoFormatTextBox.Text = "";
          AudioFormatTextBox.Text = "";
          AudioRateTextBox.Text = "";
          NumberBinsTextBox.Text = "";
          audioRateLabel.Visible = false;
          NumberBinsTextBox.Text = "";
          ProjectLabel.Visible = false;
          MediaTypeLabel.Visible = false;
          VideoFormatLabel.Visible = false;
          AudioFormatLabel.Visible = false;
          numberBinsLabel.Visible = false;
      }
      }
#endregion

/// <summary>
/// Opens the project options dialog modally, then reruns DriveCheck so that any project file it
/// wrote is loaded into the details and the tree.
/// </summary>
private void createPRJbutton_Click(object sender, EventArgs e)
      {
          LANVATOFileConstructor.PRJOptions PRJOptions = new LANVATOFileConstructor.PRJOptions();
          PRJOptions.ShowDialog(this);
          DriveCheck(PakToolsForm.variables.DriveLetter);
      }

#region Project treeview and DrivePaint functions//////////////////////
    private void ProjectTreeView_AfterSelect(object sender, TreeViewEventArgs e)
    {
    }

      /// <summary>
      /// Paints the usage pie on every form repaint, using the angles stored by DriveCheck. Both
      /// slices start at 180 degrees: used space sweeps positive and free space negative, so 270
      /// and 90 meet and fill the circle. A gray full disc 5 pixels lower acts as a shadow. The
      /// brushes, pens and font are created and disposed on each call.
      /// </summary>
      private void drivePaint(object sender, System.Windows.Forms.PaintEventArgs e) 
      { 
          Graphics g = e.Graphics; 

          SolidBrush usedBrush = new SolidBrush(Color.Blue); 
          SolidBrush freeBrush = new SolidBrush(Color.Magenta); 
          SolidBrush shadowBrush = new SolidBrush(Color.Gray); 
          SolidBrush textBrush = new SolidBrush(Color.Black); 

          Pen p = new Pen(Color.Black,2); 
          Pen thinPen = new Pen(Color.Black,1); 

          Font arialFont = new Font("Arial",8.5f); 

          g.FillPie(shadowBrush, 250, 140, 95, 95, 180, 360); 

          g.DrawPie(p, 250, 135, 95, 95, 180, -PakToolsForm.variables.freeGraph); 
          g.DrawPie(p, 250, 135, 95, 95, 180,  PakToolsForm.variables.usedGraph); 

          g.FillPie(usedBrush, 250, 135, 95, 95, 180,PakToolsForm.variables.usedGraph); 
          g.FillPie(freeBrush, 250, 135, 95, 95, 180, -PakToolsForm.variables.freeGraph); 

          // The legend squares sit beside the "Used Space:" and "Free Space:" captions drawn below
          // them.
          g.FillRectangle(usedBrush, 230, 250, 10, 10); 
          g.FillRectangle(freeBrush, 230, 270, 10, 10); 

          g.DrawRectangle(thinPen, 230, 250, 10, 10); 
          g.DrawRectangle(thinPen, 230, 270, 10, 10); 

          g.DrawString("Used Space:", arialFont, textBrush, 250, 249); 
          g.DrawString("Free Space:", arialFont, textBrush, 250, 269);
          g.DrawString("Total Capacity:", arialFont, textBrush, 240, 289);
          usedBrush.Dispose(); freeBrush.Dispose(); shadowBrush.Dispose(); textBrush.Dispose();
          p.Dispose(); thinPen.Dispose(); arialFont.Dispose();
      } 
        
      /// <summary>
      /// Blanks the drawing area at (10,135), 360 by 225, with the control background colour, so
      /// the pie disappears for unformatted or unselected drives.
      /// </summary>
      private void notFixedPaint(object sender, System.Windows.Forms.PaintEventArgs e)
      {
          Graphics g = e.Graphics;

          SolidBrush blankBrush = new SolidBrush(Color.FromName(KnownColor.Control.ToString()));
          g.FillRectangle(blankBrush, 10, 135, 360, 225);
          blankBrush.Dispose();
      }
#endregion

private void aboutMenuItem_Click(object sender, EventArgs e)
      {
          About a = new About();
          a.ShowDialog(this);
      }

private void closeMenuItem_Click(object sender, EventArgs e)
      {
          this.Close();
      }

/// <summary>
/// Asks for confirmation, then formats either the selected mounted volume by letter or the selected
/// unformatted device by number. Controls are disabled and the UI thread sleeps briefly so the
/// disabled state is painted before the blocking native call. Afterwards the mounted case rereads
/// the same drive, while the unformatted case rescans, because that device gets a letter only once
/// formatted.
/// </summary>
private void formatButton_Click(object sender, EventArgs e)
      {
      // Same first-character test as the combo handler: "<" means an unformatted entry.
      String selectedDrive = lanvatoDriveComboBox.Text.Remove(1);
      DialogResult result = System.Windows.Forms.MessageBox.Show("Are you sure you want to perform a format on the selected FieldPak?", 
          "Format the FieldPak?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      if (result == DialogResult.Yes)
      {
          lanvatoDriveComboBox.Enabled = false;
          wipeButton.Enabled = false;
          identifyButton.Enabled = false;
          wipeTextBox.Enabled = false;
          identifyTextBox.Enabled = false;
          this.Refresh();
          System.Threading.Thread.Sleep(500);

          if (selectedDrive != "<")
          {
              char[] diskLetter = PakToolsForm.variables.DriveLetter.ToCharArray();
              bool didItWork = false;
              int tries = 0;
              // tries++ < 10 compares before incrementing, so formatSATDrive runs with tries 0 to
              // 9. That allows at most ten attempts, ending early at the first success.
              while (!didItWork && tries++ < 10)
              {
                  statusBar1.Text = "Status: Formatting...";
                  // The label written is the text of the Disk Info box, which MaxLength limits to
                  // 8 characters.
                  didItWork = formatSATDrive(diskLetter[0], true, DriveValue.Text);
              }
              System.Windows.Forms.MessageBox.Show(didItWork ? "Finished Formatting SAT Drive." : "The FieldPak could not be formatted.", didItWork ? "Format Complete" : "Format Failed");
              statusBar1.Text = "Status: Ready";
              lanvatoDriveComboBox.Enabled = true;
              this.ProjectTreeView.Visible = false;
              this.Paint -= new System.Windows.Forms.PaintEventHandler(this.notFixedPaint);
              this.Paint += new System.Windows.Forms.PaintEventHandler(this.notFixedPaint);
              this.Refresh();
              System.Threading.Thread.Sleep(500);
              DriveCheck(PakToolsForm.variables.DriveLetter);
          }
          else if (unformattedDriveTextBox.Text != "")
          {
              // An unformatted device needs a label typed into its box; an empty box skips
              // formatting and shows an error instead.
              bool didItWork = false;
              int tries = 0;
              while (!didItWork && tries++ < 10)
              {
                  statusBar1.Text = "Status: Formatting...";
                  // logical false makes the native call address the physical device number instead
                  // of a drive letter.
                  didItWork = formatSATDrive(PakToolsForm.variables.PhysDriveNumber, false, unformattedDriveTextBox.Text);
              }
              System.Windows.Forms.MessageBox.Show(didItWork ? "Finished Formatting SAT Drive." : "The FieldPak could not be formatted.", didItWork ? "Format Complete" : "Format Failed");
              statusBar1.Text = "Status: Ready";
              lanvatoDriveComboBox.Enabled = true;
              this.ProjectTreeView.Visible = false;
              this.Paint -= new System.Windows.Forms.PaintEventHandler(this.notFixedPaint);
              this.Paint += new System.Windows.Forms.PaintEventHandler(this.notFixedPaint);
              this.Refresh();
              System.Threading.Thread.Sleep(500);
              // A full rescan with the scan window rebuilds the list, so the newly formatted
              // device appears under its drive letter.
              enumerator(2);
          }
          else
          {
              System.Windows.Forms.MessageBox.Show("Please enter a Drive Label.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          identifyButton.Enabled = true;
          identifyTextBox.Enabled =true;
          
      }
      }

#region identify button script//////////////////////////////////////////
/// <summary>
/// Toggles an identify run through threadState. A first click (Pending) shows an information box,
/// starts identifyDiskThread and moves to Wiping. A click while it runs turns Wiping into Canceled
/// and asks for confirmation: Yes sets the stop flag, aborts the thread and returns to Pending,
/// while No goes back to Wiping. Format and Wipe are disabled on every click and re-enabled only
/// when a stop is confirmed.
/// </summary>
private void identifyButton_Click(object sender, EventArgs e)
    {
      DialogResult result = System.Windows.Forms.DialogResult.Yes;
      formatButton.Enabled = false;
      wipeButton.Enabled = false;
      formatTextBox.Enabled = false;
      wipeTextBox.Enabled = false;

      if (threadState == wipeState.Pending)
      {
          // An OK-only box never returns No, so starting always goes ahead.
          result = System.Windows.Forms.MessageBox.Show("The access light should now indicate reading on the selected FieldPak", "Identify FieldPak", MessageBoxButtons.OK, MessageBoxIcon.None);
          lanvatoDriveComboBox.Enabled = false;
      }
 
      if (result == DialogResult.No || threadState == wipeState.Wiping )
      {
          threadState = wipeState.Canceled;
      }

      switch (threadState)
      {
          case wipeState.Pending:
              identifyThread = new System.Threading.Thread(new System.Threading.ThreadStart(identifyDiskThread));
              identifyButton.Text = "Stop";
              PakToolsForm.variables.startStopBit = 0;
              statusBar1.Text = "Status: Identifying...";
              identifyThread.Start();
              threadState = wipeState.Wiping;
              break;

          case wipeState.Wiping:
              identifyButton.Text = "Identify";
              break; 
         
          case wipeState.Canceled:
              if (result != DialogResult.No)
              {

                  DialogResult answer = MessageBox.Show("Are you sure you want to stop identifying the FieldPak?",
                      "Stop Identifying the FieldPak?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                  if (answer == DialogResult.Yes)
                  {
                      // The stop flag is set before Abort, so the loop would also leave at its
                      // next check.
                      PakToolsForm.variables.startStopBit = 1;
                      statusBar1.Text = "Status: Ready";
                      lanvatoDriveComboBox.Enabled = true;
                      if (identifyThread != null)
                      {
                          identifyButton.Text = "Identify";
                          identifyThread.Abort();
                          threadState = wipeState.Pending;
                          formatButton.Enabled = true;
                          formatTextBox.Enabled = true;
                          // Wipe comes back only for mounted volumes; unformatted devices keep it
                          // disabled.
                          if (PakToolsForm.variables.SelectedDrive != "<")
                          {
                              wipeButton.Enabled = true;
                              wipeTextBox.Enabled = true;

                          }   
                      }
                  }
                  else
                  {
                      threadState = wipeState.Wiping;
                  }
              }
              break;
      }
    } 

    /// <summary>
    /// Worker loop for identify. It calls identifyDrive again and again, adding 512 to the offset
    /// each time, until startStopBit becomes 1. Mounted volumes are addressed by letter with
    /// logical true, unformatted disks by PhysDriveNumber with logical false. The status reset goes
    /// through BeginInvoke because controls may only be touched on the UI thread.
    /// </summary>
    private void identifyDiskThread() 
    { 
        
      if (PakToolsForm.variables.SelectedDrive != "<" ) //Fixed DIsk
      {
          char[] diskLetter = PakToolsForm.variables.DriveLetter.ToCharArray();
          threadState = wipeState.Wiping; 
        
          ulong startSector =0; 
          // Offsets run 0, 512, 1024 and so on for as long as the flag stays 0; the loop has no
          // end condition of its own.
          while(PakToolsForm.variables.startStopBit == 0) 
          {     identifyDrive(diskLetter[0], true, startSector); 
              startSector += 512;
          }
          this.BeginInvoke((MethodInvoker)delegate { statusBar1.Text = "Status: Ready"; });
      }
      else //Removable disk, Use Physical Disk Designation
      {
          threadState = wipeState.Wiping; 
        
          ulong startSector =0; 
          while(PakToolsForm.variables.startStopBit == 0) 
          {     identifyDrive(PakToolsForm.variables.PhysDriveNumber, false, startSector); 
              startSector += 512;
          }
          this.BeginInvoke((MethodInvoker)delegate { statusBar1.Text = "Status: Ready"; });
      }
    }

    #endregion

#region wipe button script//////////////////////////////////////////
/// <summary>
/// Starts or aborts a wipe depending on threadState. From Pending, a Yes confirmation starts
/// wipeDiskThread and locks the other controls, and No does nothing. While Wiping, result stays
/// Yes, so the handler asks whether to abort. Yes aborts the worker, resets the progress display
/// and controls, and runs afterWipe so the drive is ejected and reinserted before a rescan.
/// </summary>
private void wipeButton_Click(object sender, EventArgs e) 
    { 
      DialogResult result = System.Windows.Forms.DialogResult.Yes;
      if (threadState == wipeState.Pending)
      {
          result = System.Windows.Forms.MessageBox.Show("Are you sure you want to perform a wipe on the selected FieldPak?", "Wipe the FieldPak?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      }

      if (result == DialogResult.No && (threadState == wipeState.Wiping))
      {
          threadState = wipeState.Canceled;
      }
      if (result == DialogResult.Yes)
      {
          switch (threadState)
          {
              case wipeState.Pending:
                  wipeThread = new System.Threading.Thread(new System.Threading.ThreadStart(wipeDiskThread));
                  wipeButton.Text = "Cancel";
                  Progress.Enabled = true;
                  progressBar1.Enabled = true;
                  lanvatoDriveComboBox.Enabled = false;
                  formatButton.Enabled = false;
                  identifyButton.Enabled = false;
                  formatTextBox.Enabled = false;
                  identifyTextBox.Enabled = false;
                  progressBarLabel.Enabled = true;
                  // Setting driveIsWiped to 0 stops driveScanner from rescanning on drive events
                  // raised during the wipe.
                  PakToolsForm.variables.driveIsWiped = 0;
                  statusBar1.Text = "Status: Wiping...";
                  wipeThread.Start();
                  threadState = wipeState.Wiping;
                  break;

              case wipeState.Wiping:
                  if (result != DialogResult.No)
                  {
                      DialogResult answer = MessageBox.Show("Are you sure you want to Abort the wipe on the selected FieldPak? The fieldpak will be unrecognizable by the operating system and will require a format.", "Abort the wipe on the FieldPak?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                      if (answer == DialogResult.Yes && wipeThread != null)
                      {
                          wipeButton.Text = "Wipe";
                          wipeThread.Abort();

                          MessageBox.Show("User aborted the Wipe!", "Aborted", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                          threadState = wipeState.Pending;
                          PakToolsForm.variables.driveIsWiped = 0;
                          statusBar1.Text = "Status: Ready";
                          lanvatoDriveComboBox.Enabled = true;
                          progressBar1.Value = 0;
                          Progress.Enabled = false;
                          progressBar1.Enabled = false;
                          progressBarLabel.Visible = false;
                          formatButton.Enabled = true;
                          identifyButton.Enabled = true;
                          formatTextBox.Enabled = true;
                          identifyTextBox.Enabled = true;

                          afterWipe();
                      }
                  }

                  else
                  {
                      formatButton.Enabled = true;
                      identifyButton.Enabled = true;
                      formatTextBox.Enabled = true;
                      identifyTextBox.Enabled = true;
                  }
          break;

          }
      }
    } 


    /// <summary>
    /// Worker loop for wipe. Each call handles the next chunk, the start sector advances by 128,
    /// and the returned percentage drives the progress bar. The loop ends only when wipeDisk
    /// returns exactly 100. The completion box is shown from this thread, and wipeButtonComplete
    /// posts the UI reset.
    /// </summary>
    private void wipeDiskThread() 
    { 
        
        char[] diskLetter = (PakToolsForm.variables.DriveLetter).ToCharArray();
        float percentageCleared = 0;  
        ulong startSector =0; 

      threadState = wipeState.Wiping; 
        
      while (percentageCleared != 100) 
      { 
           
        percentageCleared =wipeDisk(diskLetter[0], true, startSector); 
            startSector += 128; 
             
            // The cast truncates, so 42.7 shows as 42%. The value must stay within the bar's
            // default range of 0 to 100, or setting Value throws.
            showProgressbar((int)percentageCleared); 
        
      } 
     //return everything back to normal
        
       System.Windows.Forms.MessageBox.Show("Wipe Completed!", "Process Complete", MessageBoxButtons.OK, MessageBoxIcon.None); 
       wipeButtonComplete(); 
        
    }
#region Called by Thread////////////////////////////
/// <summary>
/// Restores the idle UI after a wipe finishes. Called from the worker, it posts itself to the UI
/// thread with BeginInvoke and returns. The posted run resets state, re-enables controls and then
/// calls afterWipe, which holds the UI thread with the eject and reinsert prompts.
/// </summary>
public void wipeButtonComplete() 
{ 
    
   if (!this.InvokeRequired) 
   { 
       // driveIsWiped stays 0 here; afterWipe sets it back to 1 only after reinsertion, so
       // driveScanner stays quiet in between.
       PakToolsForm.variables.driveIsWiped = 0;
       wipeButton.Text = "Wipe"; 
        
       threadState = wipeState.Pending; 
       statusBar1.Text = "Status: Ready";
       progressBar1.Value = 0; 
       progressBar1.Enabled = false;
       progressBarLabel.Visible = false;
       Progress.Enabled = false;
       formatButton.Enabled = true; 
       identifyButton.Enabled = true;
       formatTextBox.Enabled = true;
       identifyTextBox.Enabled = true;
       lanvatoDriveComboBox.Enabled = true;
       wipeThread.Abort();
       afterWipe();
   } 
   else 
   { 
       clickDelegate cd = new clickDelegate(wipeButtonComplete); 
       this.BeginInvoke(cd); 
   } 
} 

/// <summary>
/// Updates the bar and its percentage text. Called from a worker thread, it posts itself again with
/// the value wrapped in an object array, which is how BeginInvoke takes arguments.
/// </summary>
public void showProgressbar(int percentageCleared) 
{ 
    if (!this.InvokeRequired) 
    { 
        progressBar1.Value = percentageCleared; 
        progressBarLabel.Text = percentageCleared.ToString() + "%";
    } 
    else 
    { 
        showProgressbarDelegate spb = new showProgressbarDelegate(showProgressbar); 
        this.BeginInvoke(spb, new object[] { percentageCleared }); 
    } 
}
#endregion
#endregion

#region Shell Notification Code/////////////////////////////////////////////
/// <summary>
/// On close, stops shell notifications, sets the identify stop flag and aborts any worker thread
/// still referenced, so no worker outlives the window.
/// </summary>
private void PakToolsForm_Closing(object sender, CancelEventArgs e)
{
  Notifications.UnregisterChangeNotify();
  PakToolsForm.variables.startStopBit = 1;
  if (identifyThread != null)
  {
      identifyThread.Abort();
  }
  if (wipeThread != null)
  {
      wipeThread.Abort();
  }
}

/// <summary>
/// Handles one shell notification passed on from WndProc; only drive-added and drive-removed events
/// matter. When the removed drive's path equals the selected DriveLetter, the disk details, project
/// view and grid are cleared and the actions disabled. Then, unless a wipe is under way
/// (driveIsWiped 0), the list is rescanned in mode 1.
/// </summary>
private void driveScanner(NotifyInfos infos, int mode)
{
    if (infos.Notification == ShellNotifications.SHCNE.SHCNE_DRIVEADD || infos.Notification == ShellNotifications.SHCNE.SHCNE_DRIVEREMOVED)
    {
        // Item1 is compared as a string with DriveLetter, such as "E:\", so both must use the same
        // form for the clear-out to happen.
        if (PakToolsForm.variables.DriveLetter == infos.Item1 && infos.Notification == ShellNotifications.SHCNE.SHCNE_DRIVEREMOVED)
        {
            DriveLetterSubLabel.Visible = false;
            DriveTypeSubLabel.Visible = false;
            FileSystemSubLabel.Visible = false;
            DriveLetterLabel.Visible = false;
            DriveTypeLabel.Visible = false;
            FreeSpaceValue.Visible = false;
            CapacityValue.Visible = false;
            UsedSpaceValue.Visible = false;
            FileSystemLabel.Visible = false;
            DriveValue.Visible = false;
            createPRJbutton.Visible = false;
            ProjectNameTextBox.Text = "";
            MediaTypeTextBox.Text = "";
            VideoFormatTextBox.Text = "";
            AudioFormatTextBox.Text = "";
            AudioRateTextBox.Text = "";
            NumberBinsTextBox.Text = "";
            audioRateLabel.Visible = false;
            NumberBinsTextBox.Text = "";
            ProjectLabel.Visible = false;
            MediaTypeLabel.Visible = false;
            VideoFormatLabel.Visible = false;
            AudioFormatLabel.Visible = false;
            numberBinsLabel.Visible = false;
            ProjectTreeView.Visible = false;
            identifyButton.Enabled = false;
            wipeButton.Enabled = false;
            diskLabel.Visible = false;
            binDataGrid.DataSource = null;
        }

        if (PakToolsForm.variables.driveIsWiped != 0)
        {
            enumerator(1);
        }
    }
}
#endregion
/// <summary>
/// Waits for the wiped drive to be ejected and reinserted, then rescans. Both flags are cleared
/// first so that only messages arriving from now on count. For isFixed 0, each prompt repeats until
/// its flag is set. A modal MessageBox keeps pumping messages, so OnDeviceChange can set the flags
/// while a prompt is open. Drives with isFixed 1 skip both waits.
/// </summary>
private void afterWipe() 
{
    PakToolsForm.variables.deviceRemove = false;
    PakToolsForm.variables.deviceAdd = false;
    if (PakToolsForm.variables.isFixed == 0 ) { 
        while (!PakToolsForm.variables.deviceRemove) {
            MessageBox.Show("Before continuing please Eject the FieldPak. Once you have Ejected the FieldPak, Click OK.", "Eject FieldPak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
        }
    }
    this.Refresh();
    // These sleeps hold the UI thread, 2 seconds after the eject step and 3 seconds before the
    // rescan.
    System.Threading.Thread.Sleep(2000);
    if (PakToolsForm.variables.isFixed == 0)
    {
        while (!PakToolsForm.variables.deviceAdd)
        {
            MessageBox.Show("Please REINSERT the wiped FieldPak. Once you have Inserted the FieldPak, Click OK.", "Reinsert FieldPak", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
        }
    }
    this.Refresh();

    // Restoring driveIsWiped to 1 lets driveScanner rescan again.
    PakToolsForm.variables.driveIsWiped = 1;

        System.Threading.Thread.Sleep(3000);
        enumerator(2);
}

/// <summary>
/// Rebuilds the drive list from the native enumeration. Mode 3 hides the progress window and any
/// other mode shows it. Every action is disabled and the disk area blanked first, since the cleared
/// list leaves no drive selected. Listed slots with a letter are matched to a DriveInfo by first
/// character. Slots without a letter, and removable drives that are not ready, become
/// "&lt;Unformatted Disk&gt;" entries.
/// </summary>
private void enumerator(int mode)
{
    statusBar1.Text = "Status: Enumerating Drives...";
    enumerate scanWindow = new enumerate();

    if (mode != 3)
    {
        scanWindow.StartPosition = FormStartPosition.CenterScreen;
        scanWindow.Show();
        scanWindow.Refresh();
    }
  
    System.Threading.Thread.Sleep(500);

//------------------Disable all buttons due to NO FIELD PAK DETECTED-------------------
    Progress.Enabled = false;
    progressBar1.Enabled = false;
 
    formatButton.Enabled = false;
    identifyButton.Enabled = false;
    wipeButton.Enabled = false;

    formatTextBox.Enabled = false;
    wipeTextBox.Enabled = false;
    identifyTextBox.Enabled = false;

    projectDetailsGroupBox.Enabled = false;
    ProjectTreeView.Enabled = false;

    driveLabelButton.Visible = false;

    splashScreenGroupBox.Enabled = false;

    this.Paint -= new System.Windows.Forms.PaintEventHandler(this.notFixedPaint);
    this.Paint += new System.Windows.Forms.PaintEventHandler(this.notFixedPaint);
    this.Refresh();
    System.Threading.Thread.Sleep(500);
//-------------------------------------------------------------------------------------

    lanvatoDriveComboBox.Items.Clear();
    lanvatoDriveComboBox.Text = null;
    int j = 0;
    // All 26 slots are read before any is used, so driveArray reflects one complete pass.
    for (int i = 0; i < 26; i++) { 
        PakToolsForm.variables.driveArray[i, 0] = enumerateLANVATODrives(i, 0);
        PakToolsForm.variables.driveArray[i, 1] = enumerateLANVATODrives(i, 1);
        PakToolsForm.variables.driveArray[i, 2] = enumerateLANVATODrives(i, 2);
    }
    for(int i=0; i<26; i++){

        // Only slots whose third field is 'y' are considered; a letter of 0 means the slot has no
        // mounted volume.
        if (PakToolsForm.variables.driveArray[i, 2] == 'y')
        {
            if (PakToolsForm.variables.driveArray[i, 0] != 0)
            {
                DriveInfo[] allDrives = DriveInfo.GetDrives();

                foreach (DriveInfo d in allDrives)
                {

                    if (d.Name.Remove(1) == PakToolsForm.variables.driveArray[i, 0].ToString())
                    {
                        if (d.IsReady == true)
                        {
                            // Size in whole MiB, rounded, so 8,000,000,000 bytes gives 7629.
                            double total = Math.Round((d.TotalSize / (Math.Pow(2, 20))), 0);//Used to determine if disk is a OTG MSAN or not, and how many dongle disks there are
                            // Volumes above 100 MiB are listed. Removable volumes from 1 to 511
                            // MiB are also recorded in dongleArray, so a removable drive of 101 to
                            // 511 MiB lands in both.
                            if (total > 100)
                            {
                                string lanvatoDisk;
                                if (isLANVATODrive(d.Name.Remove(1).ToCharArray()[0]))
                                {
                                    lanvatoDisk = (PakToolsForm.variables.driveArray[i, 0].ToString()) + @":\" + "      SAT FAT32 Formatted FieldPak";
                                }
                                else
                                {
                                    lanvatoDisk = (PakToolsForm.variables.driveArray[i, 0].ToString()) + @":\" + "      Non-SAT FAT32 Formatted Device";
                                }
                                lanvatoDriveComboBox.Items.Add(lanvatoDisk);
                            }
                            if (total > 0 && total < 512 && d.DriveType == System.IO.DriveType.Removable)
                            {
                                // j counts the recorded entries over the whole scan and starts at
                                // 0 on each call.
                                dongleTools.dongleConstants.dongleArray[j] = PakToolsForm.variables.driveArray[i, 0].ToString();
                                j++;
                            }  
       
                        }
                        else
                        {
                            if (d.DriveType == System.IO.DriveType.Removable)
                            {
                                // The device number char is shown as its numeric code, so (char)3
                                // gives "Physical Device: 3". PhysDriveNumber ends up holding the
                                // last such device found, and the combo handler parses the chosen
                                // entry again anyway.
                                string nullDisk = "<Unformatted Disk>      Physical Device: " + ((int)PakToolsForm.variables.driveArray[i,1]);
                                lanvatoDriveComboBox.Items.Add(nullDisk);
                                string deviceNumber = nullDisk.Replace("<Unformatted Disk>      Physical Device: ", "");
                                PakToolsForm.variables.PhysDriveNumber = (char)(Byte.Parse(deviceNumber, System.Globalization.NumberStyles.Number));
                            }
                        }
                    }

                }
            }

            else 
            {
                string nullDisk = "<Unformatted Disk>      Physical Device: " + ((int)PakToolsForm.variables.driveArray[i, 1]);
                lanvatoDriveComboBox.Items.Add(nullDisk);
                string deviceNumber = nullDisk.Replace("<Unformatted Disk>      Physical Device: ","");
                PakToolsForm.variables.PhysDriveNumber = (char)(Byte.Parse(deviceNumber, System.Globalization.NumberStyles.Number));
            }
        }
    }

    scanWindow.Close();
    lanvatoDriveComboBox.Enabled = true;
    statusBar1.Text = "Status: Ready";
}

/// <summary>
/// Opens the attribute tool dialog modally, owned by this form.
/// </summary>
private void atrCreateButton_Click(object sender, EventArgs e)
{
    atrCreatorSports attCreator = new atrCreatorSports();
    attCreator.ShowDialog(this);
}

/// <summary>
/// Copies a chosen image to the drive root as splash.bmp. The image is loaded only to check that it
/// is exactly 320 by 240, and it is disposed before copying because Image.FromFile keeps the file
/// open. An existing splash.bmp is replaced only after confirmation, and is deleted first because
/// File.Copy without overwrite throws when the target exists.
/// </summary>
private void splashScreenButton_Click(object sender, EventArgs e)
{
    DialogResult result = openSplashFileDialog.ShowDialog();
    if (result == DialogResult.OK)
    {
        Image splashBitMap = Image.FromFile(openSplashFileDialog.FileName);
        if (splashBitMap.Height == 240 && splashBitMap.Width == 320)
        {
            splashBitMap.Dispose();
            if (File.Exists(PakToolsForm.variables.DriveLetter + "splash.bmp"))
            {
                DialogResult result2 = MessageBox.Show("Splash screen already exists, would you like to replace the file?", "Already Exists.", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result2 == DialogResult.Yes)
                {
                    File.Delete(PakToolsForm.variables.DriveLetter + "splash.bmp");
                    File.Copy(openSplashFileDialog.FileName, (PakToolsForm.variables.DriveLetter + "splash.bmp"));
                    MessageBox.Show("The selected splash screen has been placed on the FieldPak, please use the Update Splash Screen utility on your camera or SAT-2000", "Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                File.Copy(openSplashFileDialog.FileName, (PakToolsForm.variables.DriveLetter + "splash.bmp"));
                MessageBox.Show("The selected splash screen has been placed on the FieldPak, please use the Update Splash Screen utility on your camera or SAT-2000", "Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        else
        {
            splashBitMap.Dispose();
            MessageBox.Show("The selected splash screen is not the proper size.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}


///////////////HID functions
protected override void WndProc(ref Message m)
   {
      // Sends device-change broadcasts to OnDeviceChange and shell notifications to driveScanner.
      // A shell notification is passed on only when NotificationReceipt returns true, and then as
      // the last entry of NotificationsReceived. Every message continues to the base handler
      // afterwards.
      switch (m.Msg)
      {
          case Win32.WM_DEVICECHANGE:
              OnDeviceChange(ref m);
              break;
          case ShellNotifications.WM_SHNOTIFY:
              if (Notifications.NotificationReceipt(m.WParam, m.LParam))
              {
                  driveScanner((NotifyInfos)Notifications.NotificationsReceived[Notifications.NotificationsReceived.Count - 1], 0);
              }
              break;

      }
      base.WndProc(ref m);
   }

private void enumerateButton_Click(object sender, EventArgs e)
{
    enumerator(2);
}
 

/// <summary>
/// Sets the flags that afterWipe polls. Any arrival or removal-complete broadcast sets them,
/// whichever device caused it; other wParam values are ignored.
/// </summary>
void OnDeviceChange(ref System.Windows.Forms.Message msg)
{
    int wParam = (int)msg.WParam;

    if (wParam == Win32.DBT_DEVICEARRIVAL)
    {
        PakToolsForm.variables.deviceAdd = true;
    }
    else if (wParam == Win32.DBT_DEVICEREMOVECOMPLETE)
    {
        PakToolsForm.variables.deviceRemove = true;
    }
}

/// <summary>
/// Registers this window for device-interface broadcasts of the class in GUID_DEVINTERFACE_HID. The
/// filter is marshalled into unmanaged memory sized by Marshal.SizeOf, passed to
/// RegisterDeviceNotification and freed right after the call. On failure, the Win32 error code is
/// written into label1; the returned handle is not kept.
/// </summary>
private void RegisterHidNotification()
{
    // Register for HID Device notifications
    Win32.DEV_BROADCAST_DEVICEINTERFACE devBroadcastDeviceInterface = new Win32.DEV_BROADCAST_DEVICEINTERFACE();
    int size = Marshal.SizeOf(devBroadcastDeviceInterface);
    devBroadcastDeviceInterface.dbcc_size = size;
    devBroadcastDeviceInterface.dbcc_devicetype = Win32.DBT_DEVTYP_DEVICEINTERFACE;
    devBroadcastDeviceInterface.dbcc_reserved = 0;
    devBroadcastDeviceInterface.dbcc_classguid = Win32.GUID_DEVINTERFACE_HID;
    devBroadcastDeviceInterface.dbcc_name = 0;
    IntPtr devBroadcastDeviceInterfaceBuffer = Marshal.AllocHGlobal(size);
    Marshal.StructureToPtr(devBroadcastDeviceInterface, devBroadcastDeviceInterfaceBuffer, true);

    IntPtr hDevNotify = Win32.RegisterDeviceNotification(this.Handle, devBroadcastDeviceInterfaceBuffer, Win32.DEVICE_NOTIFY_WINDOW_HANDLE);

    if (hDevNotify == IntPtr.Zero)
    {
        label1.Text = Marshal.GetLastWin32Error().ToString();
    }
    Marshal.FreeHGlobal(devBroadcastDeviceInterfaceBuffer);
}



/// <summary>
/// Win32 message codes, flags and the filter structure used by WndProc, OnDeviceChange and
/// RegisterHidNotification.
/// </summary>
class Win32
{
    public const int WM_DEVICECHANGE = 0x0219;
    public const int DBT_DEVICEARRIVAL = 0x8000;
    public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
    public const int DEVICE_NOTIFY_WINDOW_HANDLE = 0x00000000;
    public const int DEVICE_NOTIFY_SERVICE_HANDLE = 0x00000001;
    public const int DBT_DEVTYP_DEVICEINTERFACE = 0x00000005;
    public static Guid GUID_DEVINTERFACE_HID = new Guid("53f56307-b6bf-11d0-94f2-00a0c91efb8b"); // HID

    /// <summary>
    /// A class with sequential layout, so Marshal.StructureToPtr copies its fields in declaration
    /// order; dbcc_size is set from Marshal.SizeOf of this class, dbcc_name included.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)] public class DEV_BROADCAST_DEVICEINTERFACE
    {
        public int dbcc_size;
        public int dbcc_devicetype;
        public int dbcc_reserved;
        public Guid dbcc_classguid;
        public short dbcc_name;
    }


    /// <summary>
    /// SetLastError = true lets Marshal.GetLastWin32Error return this call's error code, which
    /// RegisterHidNotification shows on failure.
    /// </summary>
    [DllImport("user32.dll", SetLastError = true)]
    public static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr NotificationFilter, int Flags);

    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    public static extern int GetLastError();
}


    /// <summary>
    /// Opens the help file named in pakToolsHelp.HelpNamespace.
    /// </summary>
    private void helpMenuItem_Click(object sender, EventArgs e)
    {
        Help.ShowHelp(this, pakToolsHelp.HelpNamespace);
    }

    /// <summary>
    /// After confirmation, writes the label box text (at most 8 characters) as the volume label of
    /// the selected drive, then reruns DriveCheck to show the result.
    /// </summary>
    private void driveLabelButton_Click(object sender, EventArgs e)
    {
        DialogResult result = MessageBox.Show("Do you want to rename the Drive?", "Rename Drive?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (result == DialogResult.Yes)
        {
            DriveInfo di = new DriveInfo(PakToolsForm.variables.DriveLetter);
            di.VolumeLabel = DriveValue.Text;
            DriveCheck(PakToolsForm.variables.DriveLetter);
        }
        
    }

    private void trialDayLabel_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Purchase entry: shows the license dialog, then hides the trial countdown and the purchase
    /// entry once a license verifies.
    /// </summary>
    private void menuItem3_Click_1(object sender, EventArgs e)
    {
        licKeyForm1 LicenseKey = new licKeyForm1();
        LicenseKey.ShowDialog();
        if (licKeyGen.verifyLicense())     //If the user registers and validates a license, the menu header and reminder go away
        {
            label4.Visible = false;
            trialDayLabel.Visible = false;
            purchaseMenuItem.Visible = false;
        }

    }

}  
 
 
} 
