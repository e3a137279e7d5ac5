/*
 * Loads plain-text exports of NAV objects, splits each file into one record per object and lists
 * them in a grid bound to dataTable1, which is keyed by Type and ID. A base load (CompareMode
 * false) replaces the table with rows in state N. A compare load matches each object against the
 * base by key: it compares a CRC32 of the joined lines and marks matched rows C or =, and it adds
 * objects found only in the second file as D. AnalyzeFile parses a file into ObjectList, and
 * FillDataset moves that list into the table and then drops it. The remaining handlers (view,
 * where-used, text search, split, export, external merge, delete, filters) work from the table
 * rows and the string[] source kept in the Source and VSource columns. CompareMode, BaseLoaded,
 * OriginFile and VersionFile are the state these handlers share; many of them return at once while
 * BaseLoaded is false.
 */
using System;
using System.Collections;
using System.Collections.Generic; 
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Linq;

namespace ObjecTEXT
{
    /// <summary>
    /// Main form of the application
    /// </summary>
    public class frmMain : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Container for the components created with it (popupMenu, imageList1, pmnuGrid); Dispose
        /// releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ImageList imageList1;
        private ContextMenuStrip popupMenu;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lLabel;
        private ToolStripProgressBar pbLoad;
        private ToolStripMenuItem singleFileToolStripMenuItem1;
        private ToolStripMenuItem separateFilesToolStripMenuItem1;
        private DataSet dataSet1;
        /// <summary>
        /// Main object table, with its primary key on Type and ID. Its column order fixes the
        /// numeric indexes used everywhere below: 0 Type, 1 ID, 2 Name, 3 Modified, 4 Version List,
        /// 5 Date, 6 Time, 7 LineNo, 8 Line count, 9 Selected, 10 Source, 11 VSource, 12 State, 13
        /// Base File, 14 Versioned File. Reordering the columns would change what each index means.
        /// </summary>
        private DataTable dataTable1;
        private DataColumn dscType;
        private DataColumn dscID;
        private DataColumn dscName;
        private DataColumn dscModified;
        private DataColumn dscDate;
        private DataColumn dscTime;
        private DataColumn dscLineNo;
        private DataColumn dscVersionList;
        private DataColumn dscLineCount;
        private DataColumn dscSType;
        private DataColumn dscSID;
        private DataColumn dscSName;
        private DataColumn dscSModified;
        private DataColumn dscSDate;
        private DataColumn dscSTime;
        private DataColumn dscSVersionList;
        /// <summary>
        /// Result table for Where Used and Find Text, handed to the Findings dialog. The searches
        /// fill its first eight columns from a main row, and Where Used adds the list of matching
        /// line indexes as the ninth column, entries.
        /// </summary>
        private DataTable dtSelection;
        private DataColumn dscSSource;
        /// <summary>
        /// The "Selected" column is the user's mark toggled by Toggle Mark, not the grid's row
        /// selection. The row filters test it as Selected='true', and it is painted as a small
        /// diamond.
        /// </summary>
        private DataColumn dscMarked;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem loadToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuExport;
        private ToolStripMenuItem singleFileToolStripMenuItem;
        private ToolStripMenuItem separateFilesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mnuView;
        private ToolStripMenuItem markedOnlyToolStripMenuItem;
        private ToolStripMenuItem showAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Holds the object's lines as a string[] from the file that created the row. For rows
        /// added by a compare load, that is the versioned file.
        /// </summary>
        private DataColumn dscSource;
        private DataColumn dscSEntries;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem mnuEdit;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem showAllToolStripMenuItem1;
        private ToolStripMenuItem toggleToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem findToolStripMenuItem;
        private ToolStripMenuItem whereUsedToolStripMenuItem1;
        private ToolStripMenuItem findTextToolStripMenuItem1;
        private Panel panel1;
        private Panel dgPanel;
        private Panel panel2;
        private Button btnExport;
        private Button btnLoad;
        private Button btnView;
        /// <summary>
        /// Grid bound to dataTable1. The handlers read its cells by the same numbers as the table
        /// columns, so Cells[12] is State and Cells[13] and Cells[14] are the two file paths.
        /// </summary>
        private DataGridView dgList;
        /// <summary>
        /// For objects present in both files, holds the versioned file's lines. The base lines stay
        /// in Source, and the column stays DBNull for every other row.
        /// </summary>
        private DataColumn dscVSource;
        /// <summary>
        /// One-letter row state written by FillDataset: N for a base row, D for a row added only by
        /// the compare file, and C or = after a matched compare.
        /// </summary>
        private DataColumn dscState;
        private FlowLayoutPanel flpButtons;
        /// <summary>
        /// The radio buttons form the left-hand type filter, dispatched by TabIndex in
        /// btnTAB_Click. dgList_CellPainting reuses their images as the type icons in the grid.
        /// </summary>
        private RadioButton btnTAB;
        private RadioButton btnFOR;
        private RadioButton btnPAG;
        private RadioButton btnREP;
        private RadioButton btnCOD;
        private RadioButton btnDAT;
        private RadioButton btnXML;
        private RadioButton btnQUE;
        private RadioButton btnMEN;
        private RadioButton btnAll;
        private Button btnCompare;
        private ToolStripMenuItem mnuCompare;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem splitToolStripMenuItem;
        private DataColumn dscOriginFile;
        private DataColumn dscVersionFile;
        /// <summary>
        /// Status labels showing the base file path (tstOFile) and the versioned file path
        /// (tstVFile), with tstMerge between them. LoadNAVFile and dgList_RowEnter update them.
        /// </summary>
        private ToolStripStatusLabel tstOFile;
        private ToolStripStatusLabel tstMerge;
        private ToolStripStatusLabel tstVFile;
        private DataColumn dscSOriginFile;
        private DataColumn dscSVersionFile;
        private ToolStripMenuItem externalMergeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ContextMenuStrip pmnuGrid;
        private ToolStripMenuItem mnuShowColumns;
        /// <summary>
        /// Shows how many entries CommonFuncs has logged during a split. A click or double-click
        /// opens the log.
        /// </summary>
        private ToolStripStatusLabel tsslWarning;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so it is null only if Dispose runs
            // before that.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, menus and both DataTables. The Type+ID unique constraint built here
        /// makes a second row with the same key throw ConstraintException, and FillDataset relies
        /// on that exception to detect matches between files.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.popupMenu = new ContextMenuStrip(this.components);
            this.singleFileToolStripMenuItem1 = new ToolStripMenuItem();
            this.separateFilesToolStripMenuItem1 = new ToolStripMenuItem();
            this.imageList1 = new ImageList(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.statusStrip1 = new StatusStrip();
            this.pbLoad = new ToolStripProgressBar();
            this.lLabel = new ToolStripStatusLabel();
            this.tstOFile = new ToolStripStatusLabel();
            this.tstMerge = new ToolStripStatusLabel();
            this.tstVFile = new ToolStripStatusLabel();
            this.tsslWarning = new ToolStripStatusLabel();
            this.dataSet1 = new DataSet();
            this.dataTable1 = new DataTable();
            this.dscType = new DataColumn();
            this.dscID = new DataColumn();
            this.dscName = new DataColumn();
            this.dscModified = new DataColumn();
            this.dscVersionList = new DataColumn();
            this.dscDate = new DataColumn();
            this.dscTime = new DataColumn();
            this.dscLineNo = new DataColumn();
            this.dscLineCount = new DataColumn();
            this.dscMarked = new DataColumn();
            this.dscSource = new DataColumn();
            this.dscVSource = new DataColumn();
            this.dscState = new DataColumn();
            this.dscOriginFile = new DataColumn();
            this.dscVersionFile = new DataColumn();
            this.dtSelection = new DataTable();
            this.dscSType = new DataColumn();
            this.dscSID = new DataColumn();
            this.dscSName = new DataColumn();
            this.dscSModified = new DataColumn();
            this.dscSVersionList = new DataColumn();
            this.dscSDate = new DataColumn();
            this.dscSTime = new DataColumn();
            this.dscSSource = new DataColumn();
            this.dscSEntries = new DataColumn();
            this.dscSOriginFile = new DataColumn();
            this.dscSVersionFile = new DataColumn();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.loadToolStripMenuItem = new ToolStripMenuItem();
            this.mnuCompare = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.splitToolStripMenuItem = new ToolStripMenuItem();
            this.mnuExport = new ToolStripMenuItem();
            this.singleFileToolStripMenuItem = new ToolStripMenuItem();
            this.separateFilesToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.mnuEdit = new ToolStripMenuItem();
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.showAllToolStripMenuItem1 = new ToolStripMenuItem();
            this.toggleToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.findToolStripMenuItem = new ToolStripMenuItem();
            this.findTextToolStripMenuItem1 = new ToolStripMenuItem();
            this.mnuView = new ToolStripMenuItem();
            this.markedOnlyToolStripMenuItem = new ToolStripMenuItem();
            this.showAllToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.whereUsedToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolsToolStripMenuItem = new ToolStripMenuItem();
            this.externalMergeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.optionsToolStripMenuItem = new ToolStripMenuItem();
            this.panel1 = new Panel();
            this.dgPanel = new Panel();
            this.panel2 = new Panel();
            this.btnCompare = new Button();
            this.btnExport = new Button();
            this.btnLoad = new Button();
            this.btnView = new Button();
            this.dgList = new DataGridView();
            this.pmnuGrid = new ContextMenuStrip(this.components);
            this.mnuShowColumns = new ToolStripMenuItem();
            this.flpButtons = new FlowLayoutPanel();
            this.btnTAB = new RadioButton();
            this.btnFOR = new RadioButton();
            this.btnPAG = new RadioButton();
            this.btnREP = new RadioButton();
            this.btnCOD = new RadioButton();
            this.btnQUE = new RadioButton();
            this.btnDAT = new RadioButton();
            this.btnXML = new RadioButton();
            this.btnMEN = new RadioButton();
            this.btnAll = new RadioButton();
            this.popupMenu.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSelection)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.dgPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).BeginInit();
            this.pmnuGrid.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // popupMenu
            // 
            this.popupMenu.Items.AddRange(new ToolStripItem[] { this.singleFileToolStripMenuItem1, this.separateFilesToolStripMenuItem1 });
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.RenderMode = ToolStripRenderMode.System;
            this.popupMenu.Size = new Size(143, 48);
            // 
            // singleFileToolStripMenuItem1
            // 
            this.singleFileToolStripMenuItem1.Name = "singleFileToolStripMenuItem1";
            this.singleFileToolStripMenuItem1.Size = new Size(142, 22);
            this.singleFileToolStripMenuItem1.Text = "Sin&gle File";
            this.singleFileToolStripMenuItem1.Click += new EventHandler(this.mnuSingleFile_Click);
            // 
            // separateFilesToolStripMenuItem1
            // 
            this.separateFilesToolStripMenuItem1.Name = "separateFilesToolStripMenuItem1";
            this.separateFilesToolStripMenuItem1.Size = new Size(142, 22);
            this.separateFilesToolStripMenuItem1.Text = "Sep&arate Files";
            this.separateFilesToolStripMenuItem1.Click += new EventHandler(this.mnuSeparateFiles_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = SystemColors.Highlight;
            this.imageList1.Images.SetKeyName(0, "folder.png");
            this.imageList1.Images.SetKeyName(1, "TAB.png");
            this.imageList1.Images.SetKeyName(2, "form.png");
            this.imageList1.Images.SetKeyName(3, "PAG.png");
            this.imageList1.Images.SetKeyName(4, "rep.png");
            this.imageList1.Images.SetKeyName(5, "COD.png");
            this.imageList1.Images.SetKeyName(6, "dataport.png");
            this.imageList1.Images.SetKeyName(7, "XML.png");
            this.imageList1.Images.SetKeyName(8, "QUE.png");
            this.imageList1.Images.SetKeyName(9, "Menusuite.png");
            this.imageList1.Images.SetKeyName(10, "check.png");
            this.imageList1.Images.SetKeyName(11, "equal.png");
            this.imageList1.Images.SetKeyName(12, "objNEW.png");
            this.imageList1.Images.SetKeyName(13, "objDEL.png");
            this.imageList1.Images.SetKeyName(14, "objCHANGE.png");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(152, 22);
            this.toolStripMenuItem1.Text = "Sin&gle File";
            this.toolStripMenuItem1.Click += new EventHandler(this.mnuSingleFile_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(152, 22);
            this.toolStripMenuItem2.Text = "Se&parate Files";
            this.toolStripMenuItem2.Click += new EventHandler(this.mnuSeparateFiles_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.pbLoad, this.lLabel, this.tstOFile, this.tstMerge, this.tstVFile, this.tsslWarning });
            this.statusStrip1.Location = new Point(0, 426);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(629, 22);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // pbLoad
            // 
            this.pbLoad.Name = "pbLoad";
            this.pbLoad.Size = new Size(200, 16);
            this.pbLoad.Visible = false;
            // 
            // lLabel
            // 
            this.lLabel.Name = "lLabel";
            this.lLabel.Size = new Size(0, 17);
            // 
            // tstOFile
            // 
            this.tstOFile.Name = "tstOFile";
            this.tstOFile.Size = new Size(109, 17);
            this.tstOFile.Text = "toolStripStatusLabel1";
            this.tstOFile.Visible = false;
            // 
            // tstMerge
            // 
            this.tstMerge.Name = "tstMerge";
            this.tstMerge.Size = new Size(23, 17);
            this.tstMerge.Text = "<>";
            this.tstMerge.Visible = false;
            // 
            // tstVFile
            // 
            this.tstVFile.Name = "tstVFile";
            this.tstVFile.Size = new Size(109, 17);
            this.tstVFile.Text = "toolStripStatusLabel3";
            this.tstVFile.Visible = false;
            // 
            // tsslWarning
            // 
            this.tsslWarning.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.tsslWarning.Image = ((Image)(resources.GetObject("tsslWarning.Image")));
            this.tsslWarning.ImageScaling = ToolStripItemImageScaling.None;
            this.tsslWarning.ImageTransparentColor = Color.Transparent;
            this.tsslWarning.Name = "tsslWarning";
            this.tsslWarning.Size = new Size(71, 17);
            this.tsslWarning.Text = "%1 errors";
            this.tsslWarning.Visible = false;
            this.tsslWarning.Click += new EventHandler(this.tsslWarning_DoubleClick);
            this.tsslWarning.DoubleClick += new EventHandler(this.tsslWarning_DoubleClick);
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new DataTable[] { this.dataTable1, this.dtSelection });
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new DataColumn[] { this.dscType, this.dscID, this.dscName, this.dscModified, this.dscVersionList, this.dscDate, this.dscTime, this.dscLineNo, this.dscLineCount, this.dscMarked, this.dscSource, this.dscVSource, this.dscState, this.dscOriginFile, this.dscVersionFile });
            this.dataTable1.Constraints.AddRange(new Constraint[] { new UniqueConstraint("Constraint1", new string[] { "Type", "ID" }, true) });
            this.dataTable1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dataTable1.PrimaryKey = new DataColumn[] { this.dscType, this.dscID };
            this.dataTable1.TableName = "Table1";
            // 
            // dscType
            // 
            this.dscType.AllowDBNull = false;
            this.dscType.ColumnName = "Type";
            // 
            // dscID
            // 
            this.dscID.AllowDBNull = false;
            this.dscID.ColumnName = "ID";
            this.dscID.DataType = typeof(long);
            // 
            // dscName
            // 
            this.dscName.ColumnName = "Name";
            // 
            // dscModified
            // 
            this.dscModified.ColumnName = "Modified";
            this.dscModified.DataType = typeof(bool);
            // 
            // dscVersionList
            // 
            this.dscVersionList.ColumnName = "Version List";
            // 
            // dscDate
            // 
            this.dscDate.ColumnName = "Date";
            this.dscDate.DataType = typeof(DateTime);
            // 
            // dscTime
            // 
            this.dscTime.ColumnName = "Time";
            this.dscTime.DataType = typeof(DateTime);
            // 
            // dscLineNo
            // 
            this.dscLineNo.ColumnName = "LineNo";
            this.dscLineNo.DataType = typeof(long);
            // 
            // dscLineCount
            // 
            this.dscLineCount.ColumnName = "Line count";
            this.dscLineCount.DataType = typeof(long);
            // 
            // dscMarked
            // 
            this.dscMarked.ColumnName = "Selected";
            this.dscMarked.DataType = typeof(bool);
            // 
            // dscSource
            // 
            this.dscSource.ColumnName = "Source";
            this.dscSource.DataType = typeof(object);
            // 
            // dscVSource
            // 
            this.dscVSource.ColumnName = "VSource";
            this.dscVSource.DataType = typeof(object);
            // 
            // dscState
            // 
            this.dscState.ColumnName = "State";
            // 
            // dscOriginFile
            // 
            this.dscOriginFile.ColumnName = "Base File";
            // 
            // dscVersionFile
            // 
            this.dscVersionFile.ColumnName = "Versioned File";
            // 
            // dtSelection
            // 
            this.dtSelection.Columns.AddRange(new DataColumn[] { this.dscSType, this.dscSID, this.dscSName, this.dscSModified, this.dscSVersionList, this.dscSDate, this.dscSTime, this.dscSSource, this.dscSEntries, this.dscSOriginFile, this.dscSVersionFile });
            this.dtSelection.TableName = "TblSelection";
            // 
            // dscSType
            // 
            this.dscSType.ColumnName = "Type";
            // 
            // dscSID
            // 
            this.dscSID.ColumnName = "ID";
            this.dscSID.DataType = typeof(long);
            // 
            // dscSName
            // 
            this.dscSName.ColumnName = "Name";
            // 
            // dscSModified
            // 
            this.dscSModified.ColumnName = "Modified";
            this.dscSModified.DataType = typeof(bool);
            // 
            // dscSVersionList
            // 
            this.dscSVersionList.ColumnName = "Version List";
            // 
            // dscSDate
            // 
            this.dscSDate.ColumnName = "Date";
            this.dscSDate.DataType = typeof(DateTime);
            // 
            // dscSTime
            // 
            this.dscSTime.ColumnName = "Time";
            this.dscSTime.DataType = typeof(DateTime);
            // 
            // dscSSource
            // 
            this.dscSSource.ColumnName = "Source";
            this.dscSSource.DataType = typeof(object);
            // 
            // dscSEntries
            // 
            this.dscSEntries.ColumnName = "entries";
            this.dscSEntries.DataType = typeof(object);
            // 
            // dscSOriginFile
            // 
            this.dscSOriginFile.ColumnName = "OriginFile";
            // 
            // dscSVersionFile
            // 
            this.dscSVersionFile.ColumnName = "VersionFile";
            this.dscSVersionFile.DefaultValue = "";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.mnuEdit, this.mnuView, this.toolsToolStripMenuItem });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = ToolStripRenderMode.System;
            this.menuStrip1.Size = new Size(629, 24);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.loadToolStripMenuItem, this.mnuCompare, this.toolStripSeparator2, this.splitToolStripMenuItem, this.mnuExport, this.toolStripSeparator3, this.exitToolStripMenuItem });
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
            this.loadToolStripMenuItem.Size = new Size(207, 22);
            this.loadToolStripMenuItem.Text = "L&oad";
            this.loadToolStripMenuItem.Click += new EventHandler(this.btnLoad_Click);
            // 
            // mnuCompare
            // 
            this.mnuCompare.Name = "mnuCompare";
            this.mnuCompare.ShortcutKeys = Keys.Control | Keys.M;
            this.mnuCompare.Size = new Size(207, 22);
            this.mnuCompare.Text = "Append && Co&mpare";
            this.mnuCompare.Click += new EventHandler(this.btnCompare_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(204, 6);
            // 
            // splitToolStripMenuItem
            // 
            this.splitToolStripMenuItem.Name = "splitToolStripMenuItem";
            this.splitToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.L;
            this.splitToolStripMenuItem.Size = new Size(207, 22);
            this.splitToolStripMenuItem.Text = "Sp&lit";
            this.splitToolStripMenuItem.Click += new EventHandler(this.splitToolStripMenuItem_Click);
            // 
            // mnuExport
            // 
            this.mnuExport.DropDownItems.AddRange(new ToolStripItem[] { this.singleFileToolStripMenuItem, this.separateFilesToolStripMenuItem });
            this.mnuExport.Name = "mnuExport";
            this.mnuExport.Size = new Size(207, 22);
            this.mnuExport.Tag = "";
            this.mnuExport.Text = "Expor&t";
            // 
            // singleFileToolStripMenuItem
            // 
            this.singleFileToolStripMenuItem.Name = "singleFileToolStripMenuItem";
            this.singleFileToolStripMenuItem.Size = new Size(142, 22);
            this.singleFileToolStripMenuItem.Text = "&Single File";
            this.singleFileToolStripMenuItem.Click += new EventHandler(this.mnuSingleFile_Click);
            // 
            // separateFilesToolStripMenuItem
            // 
            this.separateFilesToolStripMenuItem.Name = "separateFilesToolStripMenuItem";
            this.separateFilesToolStripMenuItem.Size = new Size(142, 22);
            this.separateFilesToolStripMenuItem.Text = "Se&parate Files";
            this.separateFilesToolStripMenuItem.Click += new EventHandler(this.mnuSeparateFiles_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(204, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new Size(207, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new ToolStripItem[] { this.deleteToolStripMenuItem, this.toolStripSeparator6, this.showAllToolStripMenuItem1, this.toggleToolStripMenuItem, this.toolStripSeparator7, this.findToolStripMenuItem, this.findTextToolStripMenuItem1 });
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new Size(37, 20);
            this.mnuEdit.Text = "&Edit";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeys = Keys.F4;
            this.deleteToolStripMenuItem.Size = new Size(187, 22);
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.deleteToolStripMenuItem.Click += new EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(184, 6);
            // 
            // showAllToolStripMenuItem1
            // 
            this.showAllToolStripMenuItem1.Name = "showAllToolStripMenuItem1";
            this.showAllToolStripMenuItem1.ShortcutKeys = Keys.Control | Keys.A;
            this.showAllToolStripMenuItem1.Size = new Size(187, 22);
            this.showAllToolStripMenuItem1.Text = "Select Al&l";
            this.showAllToolStripMenuItem1.Click += new EventHandler(this.showAllToolStripMenuItem1_Click);
            // 
            // toggleToolStripMenuItem
            // 
            this.toggleToolStripMenuItem.Name = "toggleToolStripMenuItem";
            this.toggleToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.F1;
            this.toggleToolStripMenuItem.Size = new Size(187, 22);
            this.toggleToolStripMenuItem.Text = "Toggle Mark";
            this.toggleToolStripMenuItem.Click += new EventHandler(this.toggleToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(184, 6);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.F;
            this.findToolStripMenuItem.Size = new Size(187, 22);
            this.findToolStripMenuItem.Text = "&Find...";
            this.findToolStripMenuItem.Visible = false;
            this.findToolStripMenuItem.Click += new EventHandler(this.findToolStripMenuItem_Click);
            // 
            // findTextToolStripMenuItem1
            // 
            this.findTextToolStripMenuItem1.Name = "findTextToolStripMenuItem1";
            this.findTextToolStripMenuItem1.ShortcutKeys = Keys.Control | Keys.Shift | Keys.F;
            this.findTextToolStripMenuItem1.Size = new Size(187, 22);
            this.findTextToolStripMenuItem1.Text = "Find Te&xt";
            this.findTextToolStripMenuItem1.Click += new EventHandler(this.findTextToolStripMenuItem_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new ToolStripItem[] { this.markedOnlyToolStripMenuItem, this.showAllToolStripMenuItem, this.toolStripSeparator4, this.whereUsedToolStripMenuItem1 });
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new Size(41, 20);
            this.mnuView.Text = "&View";
            // 
            // markedOnlyToolStripMenuItem
            // 
            this.markedOnlyToolStripMenuItem.Name = "markedOnlyToolStripMenuItem";
            this.markedOnlyToolStripMenuItem.Size = new Size(188, 22);
            this.markedOnlyToolStripMenuItem.Text = "&Marked Only";
            this.markedOnlyToolStripMenuItem.Click += new EventHandler(this.markedOnlyToolStripMenuItem_Click);
            // 
            // showAllToolStripMenuItem
            // 
            this.showAllToolStripMenuItem.Name = "showAllToolStripMenuItem";
            this.showAllToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.F7;
            this.showAllToolStripMenuItem.Size = new Size(188, 22);
            this.showAllToolStripMenuItem.Text = "Show &All";
            this.showAllToolStripMenuItem.Click += new EventHandler(this.showAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(185, 6);
            // 
            // whereUsedToolStripMenuItem1
            // 
            this.whereUsedToolStripMenuItem1.Name = "whereUsedToolStripMenuItem1";
            this.whereUsedToolStripMenuItem1.Size = new Size(188, 22);
            this.whereUsedToolStripMenuItem1.Text = "Where &Used";
            this.whereUsedToolStripMenuItem1.Click += new EventHandler(this.whereUsedToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.externalMergeToolStripMenuItem, this.toolStripSeparator1, this.optionsToolStripMenuItem });
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new Size(44, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // externalMergeToolStripMenuItem
            // 
            this.externalMergeToolStripMenuItem.Name = "externalMergeToolStripMenuItem";
            this.externalMergeToolStripMenuItem.Size = new Size(123, 22);
            this.externalMergeToolStripMenuItem.Text = "&Merge";
            this.externalMergeToolStripMenuItem.Click += new EventHandler(this.externalMergeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(120, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new Size(123, 22);
            this.optionsToolStripMenuItem.Text = "&Options...";
            this.optionsToolStripMenuItem.Click += new EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgPanel);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(629, 402);
            this.panel1.TabIndex = 11;
            // 
            // dgPanel
            // 
            this.dgPanel.Controls.Add(this.panel2);
            this.dgPanel.Controls.Add(this.flpButtons);
            this.dgPanel.Dock = DockStyle.Fill;
            this.dgPanel.Location = new Point(0, 0);
            this.dgPanel.Name = "dgPanel";
            this.dgPanel.Size = new Size(629, 402);
            this.dgPanel.TabIndex = 13;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCompare);
            this.panel2.Controls.Add(this.btnExport);
            this.panel2.Controls.Add(this.btnLoad);
            this.panel2.Controls.Add(this.btnView);
            this.panel2.Controls.Add(this.dgList);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(101, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(528, 402);
            this.panel2.TabIndex = 15;
            // 
            // btnCompare
            // 
            this.btnCompare.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCompare.Location = new Point(192, 370);
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.Size = new Size(75, 23);
            this.btnCompare.TabIndex = 24;
            this.btnCompare.Text = "&Compare";
            this.btnCompare.UseVisualStyleBackColor = true;
            this.btnCompare.Visible = false;
            this.btnCompare.Click += new EventHandler(this.btnCompare_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExport.Location = new Point(435, 370);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(75, 23);
            this.btnExport.TabIndex = 23;
            this.btnExport.Text = "&Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnLoad.Location = new Point(273, 370);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new Size(75, 23);
            this.btnLoad.TabIndex = 21;
            this.btnLoad.Text = "&Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            // 
            // btnView
            // 
            this.btnView.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnView.Location = new Point(354, 370);
            this.btnView.Name = "btnView";
            this.btnView.Size = new Size(75, 23);
            this.btnView.TabIndex = 22;
            this.btnView.Text = "Vie&w";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new EventHandler(this.btnView_Click);
            // 
            // dgList
            // 
            this.dgList.AllowDrop = true;
            this.dgList.AllowUserToAddRows = false;
            this.dgList.AllowUserToDeleteRows = false;
            this.dgList.AllowUserToResizeRows = false;
            this.dgList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgList.BackgroundColor = SystemColors.Window;
            this.dgList.BorderStyle = BorderStyle.Fixed3D;
            this.dgList.ColumnHeadersHeight = 18;
            this.dgList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgList.ContextMenuStrip = this.pmnuGrid;
            this.dgList.GridColor = SystemColors.Control;
            this.dgList.Location = new Point(6, 8);
            this.dgList.Name = "dgList";
            this.dgList.ReadOnly = true;
            this.dgList.RowHeadersWidth = 24;
            this.dgList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgList.Size = new Size(512, 356);
            this.dgList.TabIndex = 20;
            this.dgList.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgList_CellPainting);
            this.dgList.RowEnter += new DataGridViewCellEventHandler(this.dgList_RowEnter);
            this.dgList.DragDrop += new DragEventHandler(this.dgList_DragDrop);
            this.dgList.DragEnter += new DragEventHandler(this.dgList_DragEnter);
            this.dgList.DragOver += new DragEventHandler(this.dgList_DragOver);
            this.dgList.KeyUp += new KeyEventHandler(this.dgList_KeyUp);
            this.dgList.MouseDoubleClick += new MouseEventHandler(this.dgList_MouseDoubleClick);
            this.dgList.MouseHover += new EventHandler(this.dgList_MouseHover);
            // 
            // pmnuGrid
            // 
            this.pmnuGrid.Items.AddRange(new ToolStripItem[] { this.mnuShowColumns });
            this.pmnuGrid.Name = "pmnuGrid";
            this.pmnuGrid.RenderMode = ToolStripRenderMode.System;
            this.pmnuGrid.Size = new Size(169, 26);
            // 
            // mnuShowColumns
            // 
            this.mnuShowColumns.Name = "mnuShowColumns";
            this.mnuShowColumns.Size = new Size(168, 22);
            this.mnuShowColumns.Text = "Show &more columns";
            this.mnuShowColumns.Click += new EventHandler(this.mnuShowColumns_Click);
            // 
            // flpButtons
            // 
            this.flpButtons.AutoSize = true;
            this.flpButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flpButtons.Controls.Add(this.btnTAB);
            this.flpButtons.Controls.Add(this.btnFOR);
            this.flpButtons.Controls.Add(this.btnPAG);
            this.flpButtons.Controls.Add(this.btnREP);
            this.flpButtons.Controls.Add(this.btnCOD);
            this.flpButtons.Controls.Add(this.btnQUE);
            this.flpButtons.Controls.Add(this.btnDAT);
            this.flpButtons.Controls.Add(this.btnXML);
            this.flpButtons.Controls.Add(this.btnMEN);
            this.flpButtons.Controls.Add(this.btnAll);
            this.flpButtons.Dock = DockStyle.Left;
            this.flpButtons.FlowDirection = FlowDirection.TopDown;
            this.flpButtons.Location = new Point(0, 0);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Padding = new Padding(5);
            this.flpButtons.Size = new Size(101, 402);
            this.flpButtons.TabIndex = 16;
            // 
            // btnTAB
            // 
            this.btnTAB.Appearance = Appearance.Button;
            this.btnTAB.Image = ((Image)(resources.GetObject("btnTAB.Image")));
            this.btnTAB.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnTAB.Location = new Point(8, 8);
            this.btnTAB.Name = "btnTAB";
            this.btnTAB.Size = new Size(85, 25);
            this.btnTAB.TabIndex = 0;
            this.btnTAB.Tag = "0";
            this.btnTAB.Text = "Ta&ble";
            this.btnTAB.TextAlign = ContentAlignment.MiddleRight;
            this.btnTAB.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnTAB.UseVisualStyleBackColor = true;
            this.btnTAB.Click += new EventHandler(this.btnTAB_Click);
            // 
            // btnFOR
            // 
            this.btnFOR.Appearance = Appearance.Button;
            this.btnFOR.Image = ((Image)(resources.GetObject("btnFOR.Image")));
            this.btnFOR.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnFOR.Location = new Point(8, 39);
            this.btnFOR.Name = "btnFOR";
            this.btnFOR.Size = new Size(85, 25);
            this.btnFOR.TabIndex = 1;
            this.btnFOR.Tag = "1";
            this.btnFOR.Text = "For&m";
            this.btnFOR.TextAlign = ContentAlignment.MiddleRight;
            this.btnFOR.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnFOR.UseVisualStyleBackColor = true;
            this.btnFOR.Click += new EventHandler(this.btnTAB_Click);
            // 
            // btnPAG
            // 
            this.btnPAG.Appearance = Appearance.Button;
            this.btnPAG.Image = ((Image)(resources.GetObject("btnPAG.Image")));
            this.btnPAG.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPAG.Location = new Point(8, 70);
            this.btnPAG.Name = "btnPAG";
            this.btnPAG.Size = new Size(85, 25);
            this.btnPAG.TabIndex = 2;
            this.btnPAG.Tag = "2";
            this.btnPAG.Text = "Pa&ge";
            this.btnPAG.TextAlign = ContentAlignment.MiddleRight;
            this.btnPAG.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPAG.UseVisualStyleBackColor = true;
            this.btnPAG.Click += new EventHandler(this.btnTAB_Click);
            // 
            // btnREP
            // 
            this.btnREP.Appearance = Appearance.Button;
            this.btnREP.Image = ((Image)(resources.GetObject("btnREP.Image")));
            this.btnREP.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnREP.Location = new Point(8, 101);
            this.btnREP.Name = "btnREP";
            this.btnREP.Size = new Size(85, 25);
            this.btnREP.TabIndex = 3;
            this.btnREP.Tag = "3";
            this.btnREP.Text = "Re&port";
            this.btnREP.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnREP.UseVisualStyleBackColor = true;
            this.btnREP.Click += new EventHandler(this.btnTAB_Click);
            // 
            // btnCOD
            // 
            this.btnCOD.Appearance = Appearance.Button;
            this.btnCOD.Cursor = Cursors.Default;
            this.btnCOD.Image = ((Image)(resources.GetObject("btnCOD.Image")));
            this.btnCOD.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCOD.Location = new Point(8, 132);
            this.btnCOD.Name = "btnCOD";
            this.btnCOD.Size = new Size(85, 25);
            this.btnCOD.TabIndex = 4;
            this.btnCOD.Tag = "4";
            this.btnCOD.Text = "&Codeunit";
            this.btnCOD.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCOD.UseVisualStyleBackColor = true;
            this.btnCOD.Click += new EventHandler(this.btnTAB_Click);
            // 
            // btnQUE
            // 
            this.btnQUE.Appearance = Appearance.Button;
            this.btnQUE.Cursor = Cursors.Default;
            this.btnQUE.Image = ((Image)(resources.GetObject("btnQUE.Image")));
            this.btnQUE.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnQUE.Location = new Point(8, 163);
            this.btnQUE.Name = "btnQUE";
            this.btnQUE.Size = new Size(85, 25);
            this.btnQUE.TabIndex = 5;
            this.btnQUE.Tag = "5";
            this.btnQUE.Text = "&Query";
            this.btnQUE.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnQUE.UseVisualStyleBackColor = true;
            this.btnQUE.Click += new EventHandler(this.btnTAB_Click);
            // 
            // btnDAT
            // 
            this.btnDAT.Appearance = Appearance.Button;
            this.btnDAT.Cursor = Cursors.Default;
            this.btnDAT.Image = ((Image)(resources.GetObject("btnDAT.Image")));
            this.btnDAT.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDAT.Location = new Point(8, 194);
            this.btnDAT.Name = "btnDAT";
            this.btnDAT.Size = new Size(85, 25);
            this.btnDAT.TabIndex = 6;
            this.btnDAT.Tag = "6";
            this.btnDAT.Text = "Datap&ort";
            this.btnDAT.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDAT.UseVisualStyleBackColor = true;
            this.btnDAT.Click += new EventHandler(this.btnTAB_Click);
            // 
            // btnXML
            // 
            this.btnXML.Appearance = Appearance.Button;
            this.btnXML.Cursor = Cursors.Default;
            this.btnXML.Image = ((Image)(resources.GetObject("btnXML.Image")));
            this.btnXML.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnXML.Location = new Point(8, 225);
            this.btnXML.Name = "btnXML";
            this.btnXML.Size = new Size(85, 25);
            this.btnXML.TabIndex = 7;
            this.btnXML.Tag = "7";
            this.btnXML.Text = "&XMLPort";
            this.btnXML.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnXML.UseVisualStyleBackColor = true;
            this.btnXML.Click += new EventHandler(this.btnTAB_Click);
            // 
            // btnMEN
            // 
            this.btnMEN.Appearance = Appearance.Button;
            this.btnMEN.Cursor = Cursors.Default;
            this.btnMEN.Image = ((Image)(resources.GetObject("btnMEN.Image")));
            this.btnMEN.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnMEN.Location = new Point(8, 256);
            this.btnMEN.Name = "btnMEN";
            this.btnMEN.Size = new Size(85, 25);
            this.btnMEN.TabIndex = 8;
            this.btnMEN.Tag = "8";
            this.btnMEN.Text = "Menu&Suite";
            this.btnMEN.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnMEN.UseVisualStyleBackColor = true;
            this.btnMEN.Click += new EventHandler(this.btnTAB_Click);
            // 
            // btnAll
            // 
            this.btnAll.Appearance = Appearance.Button;
            this.btnAll.Checked = true;
            this.btnAll.Cursor = Cursors.Default;
            this.btnAll.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAll.Location = new Point(8, 287);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new Size(85, 25);
            this.btnAll.TabIndex = 9;
            this.btnAll.TabStop = true;
            this.btnAll.Tag = "9";
            this.btnAll.Text = "&All";
            this.btnAll.TextAlign = ContentAlignment.MiddleCenter;
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new EventHandler(this.btnTAB_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(629, 448);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new Size(500, 450);
            this.Name = "frmMain";
            this.Text = "ObjecTEXT";
            this.Shown += new EventHandler(this.frmMain_Shown);
            this.popupMenu.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSelection)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.dgPanel.ResumeLayout(false);
            this.dgPanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).EndInit();
            this.pmnuGrid.ResumeLayout(false);
            this.flpButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private List<string> VList = null;  // Contains splitted version string of ALL objects in file
        /// <summary>
        /// Indexes are zero-based positions inside one object's source array, not line numbers in
        /// the file. The list is cleared for every object the search visits.
        /// </summary>
        private List<int> entries = null;    // Contains line numbers were eg. called table found

        /// <summary>
        /// Path of the last base load. Split uses its folder as the default output folder, and
        /// Merge receives it as the left file name.
        /// </summary>
        private String OriginFile = "";
        /// <summary>
        /// Path of the last compare load, or "" after a base load.
        /// </summary>
        private String VersionFile = "";

        /// <summary>
        /// Where Used patterns. An *id list is searched as pattern + object ID, and a *name list as
        /// pattern + object name, which may be quoted by ReadCurrentObject.
        /// </summary>
        private string[] wuTABid = { "SourceTable=Table", "DataItemTable=Table", " : Record ", " : TEMPORARY Record " };
        private string[] wuTABname = { "TableRelation=", "DATABASE::" };

        private string[] wuPAGname = { "PAGE.RUN(PAGE::", "PAGE.RUNMODAL(PAGE::", "CardPageID=" };
        private string[] wuPAGid = { "RunObject=Page", " : Page ", "LookupPageID=Page", "DrillDownPageID=Page", "PagePartID=Page", " : TestPage " };

        private string[] wuFORid = { "LookupFormID=Form", "DrillDownFormID=Form", " : Form ", "RunObject=Form ", "SubFormID=Form" };
        private string[] wuFORname = { "FORM.RUN(FORM::", "FORM.RUNMODAL(FORM::" };

        private string[] wuREPname = { "REPORT.RUN(REPORT::", "REPORT.RUNMODAL(REPORT::" };
        private string[] wuREPid = { "RunObject=Report", " : Report " };

        private string[] wuCODid = { "RunObject=Codeunit", " : Codeunit " };
        private string[] wuCODname = { "CODEUNIT.RUN(CODEUNIT::" };

        /// <summary>
        /// Type, ID and Name of the grid's current row, set by ReadCurrentObject and read by Where
        /// Used and Find Text.
        /// </summary>
        private string wuType = "";
        private string wuID = "";
        private string wuName = "";

        /// <summary>
        /// True while the next load should be merged into the table as a versioned file. It remains
        /// true after a compare load until the next base load, and Split, export, merge and the
        /// State column visibility depend on it.
        /// </summary>
        private bool CompareMode = false;
        /// <summary>
        /// True once a base load has left rows in the table. Delete resets it when the table
        /// becomes empty.
        /// </summary>
        private bool BaseLoaded = false;

        /// <summary>
        /// Constructor of class
        /// </summary>
        public frmMain()
        {
            // All behaviour hangs off the designer-wired event handlers; no other setup happens
            // here.
            InitializeComponent();
        }

        /// <summary>
        /// Defines types of NAV objects
        /// </summary>
        public enum ObjectType
        {
            /// <summary>
            /// FillDataset stores these member names as text in the Type column. The row filters in
            /// btnTAB_Click and the icon switch in dgList_CellPainting compare against those exact
            /// names, so renaming a member breaks them.
            /// </summary>
            Table,
            Form,
            Page,
            Report,
            Codeunit,
            Query,
            Dataport,
            XMLPort,
            MenuSuite
        }

        /// <summary>
        /// Defines structure info about single NAV object
        /// </summary>
        public struct ObjectRange
        {
            /// <summary>Type of NAV object</summary>
            public ObjectType Type { get; set; }

            /// <summary>ID of NAV object</summary>
            public int ID { get; set; }

            /// <summary>Name of NAV object</summary>
            public string Name { get; set; }

            /// <summary>Property <b>Modified</b> of NAV object</summary>
            public bool Modified { get; set; }

            /// <summary>Raw data of Version List of NAV object</summary>
            public string VersionList { get; set; }

            /// <summary>Property <b>Date</b> of NAV object</summary>
            public string Date { get; set; }

            /// <summary>Property <b>Time</b> of NAV object</summary>
            public string Time { get; set; }

            /// <summary>Specifies at which line the object starts</summary>
            public int StartLine { get; set; }

            /// <summary>Specifies how many lines object has</summary>
            public int LineCount { get; set; }

            /// <summary>Actual C/AL code of the object</summary>
            public object Source { get; set; }
        }

        /// <summary>
        /// List of NAV objects
        /// </summary>
        public List<ObjectRange> ObjectList { get; set; }

        /// <summary>
        /// Loads file into dataset
        /// </summary>
        /// <param name="Filename">File to analyze</param>
        /// <param name="Compare">If true then we loaded "versioned" file, if false - we loaded original file</param>
        private void AnalyzeFile(string Filename, bool Compare)
        {
            // Parses one export file into ObjectList, one ObjectRange per line that starts with
            // "OBJECT ". An empty name or a missing file returns without touching ObjectList.
            // Otherwise the list is reset, and each header yields type, ID, name, header
            // properties and the block of lines up to the next header.
            if (Filename == "")
                return;

            if (!File.Exists(Filename))
                return;

            // Create empty list when first time loading (actually when calling)
            if (ObjectList == null)
                ObjectList = new List<ObjectRange>();
            else
                ObjectList.Clear();

            // After this list will be cleared to save memory
            List<string> oSource = new List<string>();
            // The whole file is held in memory as lines, because each object's source is later cut
            // out of this list by index.
            oSource.AddRange(File.ReadAllLines(Filename));

            // All objects must have this tags, so we can distinguish objects
            List<string> objects = new List<string>();
            
            // Only lines whose text starts at column 0 with "OBJECT " count as object headers.
            // Indented occurrences are ignored.
            objects = oSource.FindAll(s => s.IndexOf("OBJECT ") == 0);
            lLabel.Text = objects.Count.ToString() + " objects found";
            // The bar starts at 5 and each recognised header adds one, so it ends at most at count
            // + 5, staying below this Maximum of count + 25.
            pbLoad.Maximum = objects.Count() + 25; // I really don't know why this 25...
            pbLoad.Value = 5;
            this.Refresh();

            // The i-th Version List, Date and Time lines are paired with the i-th header below.
            // The file must therefore hold exactly one of each per object, in the same order, or
            // the properties shift to the wrong object or the index runs past the list.
            VList = oSource.FindAll(s => s.IndexOf("    Version List=") == 0);
            List<string> dates = oSource.FindAll(s => s.IndexOf("    Date=") == 0);
            List<string> Times = oSource.FindAll(s => s.IndexOf("    Time=") == 0);

            lLabel.Text = "Processing objects headers...";

            // Process all found objects in file
            for (int i = 0; i < objects.Count; i++)
            {
                ObjectRange newobj = new ObjectRange();
                // Drops the 7 characters of "OBJECT ". The first letter of what remains picks the
                // type. A header starting with any other letter keeps the struct defaults: Type
                // Table, ID 0, and the whole text as Name.
                newobj.Name = objects[i].Substring(7);
                string Buffer = newobj.Name;

                // Find out what kind of object we have and parse Name and ID

                if (newobj.Name[0] == 'T')
                {
                    newobj.Type = ObjectType.Table;
                    // Example: "Table 18 Customer" with Substring(5) gives " 18 Customer", and
                    // Split(' ')[1] is "18". The name starts at 5 + 1 + 2 + 1 = 9, giving
                    // "Customer", and spaces inside the name are kept. The other branches differ
                    // only in the skipped length, which is the type word's length.
                    newobj.ID = Convert.ToInt32(Buffer.Substring(5).Split(' ')[1]);
                    newobj.Name = Buffer.Substring(Buffer.Split(' ')[0].Length + 1 + Buffer.Split(' ')[1].Length + 1);
                    lLabel.Text = "Processing Table " + newobj.ID.ToString() + " " + newobj.Name;
                    pbLoad.Value += 1;
                    this.Refresh();
                }

                else if (newobj.Name[0] == 'F')
                {
                    newobj.Type = ObjectType.Form;
                    // "Form" is 4 characters long, so Substring(4) leaves " <id> <name>", and
                    // element 1 of the split is the ID.
                    newobj.ID = Convert.ToInt32(Buffer.Substring(4).Split(' ')[1]);
                    newobj.Name = Buffer.Substring(Buffer.Split(' ')[0].Length + 1 + Buffer.Split(' ')[1].Length + 1);
                    lLabel.Text = "Processing Form " + newobj.ID.ToString() + " " + newobj.Name;
                    pbLoad.Value += 1;
                }

                else if (newobj.Name[0] == 'P')
                {
                    newobj.Type = ObjectType.Page;
                    newobj.ID = Convert.ToInt32(Buffer.Substring(4).Split(' ')[1]);
                    newobj.Name = Buffer.Substring(Buffer.Split(' ')[0].Length + 1 + Buffer.Split(' ')[1].Length + 1);
                    lLabel.Text = "Processing Page " + newobj.ID.ToString() + " " + newobj.Name;
                    pbLoad.Value += 1;
                }

                else if (newobj.Name[0] == 'R')
                {
                    newobj.Type = ObjectType.Report;
                    newobj.ID = Convert.ToInt32(Buffer.Substring(6).Split(' ')[1]);
                    newobj.Name = Buffer.Substring(Buffer.Split(' ')[0].Length + 1 + Buffer.Split(' ')[1].Length + 1);
                    lLabel.Text = "Processing Report " + newobj.ID.ToString() + " " + newobj.Name;
                    pbLoad.Value += 1;
                }

                else if (newobj.Name[0] == 'C')
                {
                    newobj.Type = ObjectType.Codeunit;
                    // "Codeunit" is 8 characters long, and "MenuSuite" below is 9, "Dataport" 8
                    // and "XMLport" 7.
                    newobj.ID = Convert.ToInt32(Buffer.Substring(8).Split(' ')[1]);
                    newobj.Name = Buffer.Substring(Buffer.Split(' ')[0].Length + 1 + Buffer.Split(' ')[1].Length + 1);
                    lLabel.Text = "Processing Codeunit " + newobj.ID.ToString() + " " + newobj.Name;
                    pbLoad.Value += 1;
                }

                else if (newobj.Name[0] == 'Q')
                {
                    newobj.Type = ObjectType.Query;
                    newobj.ID = Convert.ToInt32(Buffer.Substring(5).Split(' ')[1]);
                    newobj.Name = Buffer.Substring(Buffer.Split(' ')[0].Length + 1 + Buffer.Split(' ')[1].Length + 1);
                    lLabel.Text = "Processing Query " + newobj.ID.ToString() + " " + newobj.Name;
                    pbLoad.Value += 1;
                }

                else if (newobj.Name[0] == 'M')
                {
                    newobj.Type = ObjectType.MenuSuite;
                    newobj.ID = Convert.ToInt32(Buffer.Substring(9).Split(' ')[1]);
                    newobj.Name = Buffer.Substring(Buffer.Split(' ')[0].Length + 1 + Buffer.Split(' ')[1].Length + 1);
                    lLabel.Text = "Processing Menusuite " + newobj.ID.ToString() + " " + newobj.Name;
                    pbLoad.Value += 1;
                }

                else if (newobj.Name[0] == 'D')
                {
                    newobj.Type = ObjectType.Dataport;
                    newobj.ID = Convert.ToInt32(Buffer.Substring(8).Split(' ')[1]);
                    newobj.Name = Buffer.Substring(Buffer.Split(' ')[0].Length + 1 + Buffer.Split(' ')[1].Length + 1);
                    lLabel.Text = "Processing Dataport " + newobj.ID.ToString() + " " + newobj.Name;
                    pbLoad.Value += 1;
                }

                else if (newobj.Name[0] == 'X')
                {
                    newobj.Type = ObjectType.XMLPort;
                    newobj.ID = Convert.ToInt32(Buffer.Substring(7).Split(' ')[1]);
                    newobj.Name = Buffer.Substring(Buffer.Split(' ')[0].Length + 1 + Buffer.Split(' ')[1].Length + 1);
                    lLabel.Text = "Processing XMLport " + newobj.ID.ToString() + " " + newobj.Name;
                    pbLoad.Value += 1;
                }

                // Looks up the first line in the file equal to this header text and uses its index
                // as the object's start.
                newobj.StartLine = oSource.IndexOf(objects[i]);
                // Tests only the sixth line after the header, relying on the fixed layout of the
                // header block. Modified is true when that line contains "    Modified=" at all,
                // whatever its value.
                newobj.Modified = !(oSource[newobj.StartLine + 6].IndexOf("    Modified=") == -1);
                // Substring(9) strips "    Date=" and "    Time=", and Substring(17) strips "
                // Version List=". The date is parsed with the current culture and stored back as a
                // short date string, which FillDataset converts again.
                newobj.Date = Convert.ToDateTime(dates[i].Substring(9).TrimEnd(';')).ToShortDateString();
                newobj.Time = Times[i].Substring(9).TrimEnd(';');
                newobj.VersionList = VList[i].Substring(17).TrimEnd(';');

                // Get C/AL (NAV) code
                lLabel.Text = "Processing C\\AL source...";
                // An object's length is known only once the next header's position is found, so
                // each new header completes the previous object. ObjectRange is a struct, so the
                // element is copied out, changed and written back into the list.
                if (ObjectList.Count > 0)
                {
                    ObjectRange TmpObj  = ObjectList[ObjectList.Count-1];
                    TmpObj.LineCount = newobj.StartLine - TmpObj.StartLine - 1;
                    TmpObj.Source = RemoveTrailingSpaces(oSource.Skip(TmpObj.StartLine).Take(TmpObj.LineCount).ToArray());
                    ObjectList[ObjectList.Count - 1] = TmpObj;

                }
                ObjectList.Add(newobj);
            }

            // Add source for last object
            lLabel.Text = "Preparing data to display...";
            if (ObjectList.Count > 0)
            {
                int LastObject = ObjectList.Count - 1;
                ObjectRange TmpObj = ObjectList[LastObject];
                // The last object runs to the end of the file.
                TmpObj.LineCount = oSource.Count - ObjectList[LastObject].StartLine;
                // With a single object, Source is the whole file, including any lines before the
                // header, while LineCount counts from the header.
                if (ObjectList.Count == 1) // Only one object is in the file
                    TmpObj.Source = RemoveTrailingSpaces(oSource.ToArray());
                else
                    TmpObj.Source = RemoveTrailingSpaces(oSource.Skip(TmpObj.StartLine).Take(TmpObj.LineCount).ToArray());

                ObjectList[LastObject] = TmpObj;

                // Now we can free memory
                oSource = null;
                // Forces a collection after the full line list is released.
                GC.Collect(); // Kill 'em all #lazoing...
            }
        }
        
        /// <summary>
        /// Removes empty rows at the end of C\AL code file
        /// </summary>
        /// <param name="SArray"></param>
        /// <returns></returns>
        private string[] RemoveTrailingSpaces(string[] SArray)
        {
            // Works on a copy and drops entries from the end while the last one equals "" exactly,
            // so lines holding only spaces are kept. Example: { "OBJECT ...", "}", "", "" }
            // becomes { "OBJECT ...", "}" }.
            List<string> newlist = new List<string>(SArray);
            while (newlist[newlist.Count - 1] == "")
            {
                newlist.RemoveAt(newlist.Count - 1);
            }
            return newlist.ToArray();
        }

        /// <summary>
        /// Loads NAV file
        /// </summary>
        /// <param name="FileName">File name to load</param>
        private void LoadNAVFile(String FileName)
        {
            // Runs the parse and fill for one file, then updates the status bar, the stored paths,
            // the column widths and the window title. CompareMode must be set before the call,
            // because FillDataset reads it to decide between replacing the table and merging into
            // it.
            try
            {
                pbLoad.Visible = true;
                tstMerge.Visible = false;
                tstVFile.Visible = false;

                AnalyzeFile(FileName, false);
                // A file with no headers leaves the table as it was. The early return skips the
                // path and title updates below.
                if (ObjectList.Count == 0)
                {
                    MessageBox.Show("No objects found in file \n" + '"' + FileName + '"', Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ObjectList = null;
                    return;
                }
                FillDataset(FileName);

                // A compare load leaves the base path label alone and shows the new file in the
                // versioned label instead.
                if (!CompareMode)
                {
                    tstOFile.Visible = true;
                    tstOFile.Text = FileName;
                }
                tstVFile.Visible = CompareMode;
                tstMerge.Visible = CompareMode;
                tstVFile.Text = FileName;
            }

            finally
            {
                // Hides the progress bar even when parsing throws. The exception still propagates,
                // so the path bookkeeping below does not run.
                pbLoad.Visible = false;
            }

            // Reached only after a load with at least one object. A base load also forgets the
            // previous versioned file.
            if (CompareMode)
                VersionFile = FileName;
            else
            {
                OriginFile = FileName;
                VersionFile = "";
            }

            // Make them all fit nicely ;-)
            foreach(DataGridViewColumn c in dgList.Columns)
               dgList.AutoResizeColumn(c.Index, DataGridViewAutoSizeColumnMode.AllCells);

            GC.Collect(); // Kill 'em all #redoing...
            this.Text = Application.ProductName + "     " + OriginFile;
            lLabel.Text = "";
        }

        
        /// <summary>
        /// Loads NAV object file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenNAVFile(object sender, EventArgs e)
        {
            // Open file
            string filename = GetFileNameToLoad();
            // A cancelled dialog returns "" and nothing is loaded.
            if (filename == "")
                return;

            try
            {
                // LoadNAVFile already records the path, resizes the columns and sets the title.
                // The lines after it set the same values again from the same file name.
                LoadNAVFile(filename);
            }
            
            finally
            {
                pbLoad.Visible = false;
            }

            if (CompareMode)
                VersionFile = filename;
            else
            {
                OriginFile = filename;
                VersionFile = "";
            }

            // Make them all fit nicely ;-)
            foreach (DataGridViewColumn c in dgList.Columns)
                dgList.AutoResizeColumn(c.Index, DataGridViewAutoSizeColumnMode.AllCells);

            GC.Collect(); // Kill 'em all #redoing...
            this.Text = Application.ProductName + "     " + OriginFile;
            lLabel.Text = "";
        }

        /// <summary>
        /// Fills up the dataset
        /// </summary>
        /// <param name="FileName">File we are processing</param>
        private void FillDataset(string FileName)
        {
            // A base load replaces all rows; a compare load adds to or updates the existing ones.
            if (!CompareMode)
                dataTable1.Clear();

            DataRow R;

            foreach (ObjectRange s in ObjectList)
            {
                R = dataTable1.NewRow();

                // The enum lands in the Type column as its member name text, such as "Table",
                // which the filters and the icon painting compare against.
                R[0] = s.Type;
                R[1] = s.ID;
                R[2] = s.Name;
                R[3] = s.Modified;
                R[4] = s.VersionList;
                // The Time string parses to a DateTime carrying the current date. Column 6 is
                // later formatted with "T", so only the time shows.
                R[5] = Convert.ToDateTime(s.Date);
                R[6] = Convert.ToDateTime(s.Time);
                R[7] = s.StartLine;
                R[8] = s.LineCount;
                R[9] = false; // "Selected" column of DataGrid holds boolean
                R[10] = s.Source;

                // Rows created by the compare file start as D with only Versioned File set. Rows
                // from a base load are N with only Base File set. A compare row that matches an
                // existing key never keeps this new row.
                if(CompareMode)
                {
                    R[12] = "D";
                    R[14] = FileName;
                }
                else
                {
                    R[13] = FileName;
                    R[12] = "N";
                }

                // Adding a row whose Type and ID already exist throws ConstraintException because
                // of the table's primary key.
                try
                {
                    dataTable1.Rows.Add(R);
                }

                catch (System.Data.ConstraintException)
                {
                    if (CompareMode)
                    {
                        // Discards the pending new row, then updates the existing base row with
                        // the same key instead.
                        R.CancelEdit();
                        R = dataTable1.Rows.Find(new object[] { s.Type, s.ID });
                        if (R != null)
                        {
                            List<string> ExistingObject = new List<string>((R[10] as System.Collections.Generic.IList<string>));
                            List<string> NewObject = new List<string>(s.Source as System.Collections.Generic.IList<string>);

                            // Each side's lines are joined with "|" before hashing. For example, {
                            // "A", "B" } hashes the string "A|B". Differing checksums mark the row
                            // C, and equal ones mark it =.
                            int CRC1 = CRC32.Compute(string.Join("|", ExistingObject.ToArray()));
                            int CRC2 = CRC32.Compute(string.Join("|", NewObject.ToArray()));

                            // The versioned lines go to VSource, while Source keeps the base
                            // lines, so View, Split and Merge can show both sides.
                            R[11] = s.Source;

                            if (CRC1 != CRC2)
                                R[12] = "C";
                            else
                                R[12] = "=";

                            R[14] = FileName;
                            // Commits the edits made to the matched row.
                            R.AcceptChanges();
                        }
                    }
                    else
                    {

                        // A duplicate within a single base file stops the fill. Rows added before
                        // the duplicate stay in the table.
                        MessageBox.Show("There is more than one definition of the object " + '"' + s.Type.ToString() + " " + s.ID.ToString() + '"' + " in the file. \n\r Operation cancelled", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                }
            }


            // Rebinding after each fill regenerates the grid columns, so the visibility settings
            // below must be applied again every time.
            dgList.DataSource = dataTable1;
            
            dgList.Columns[7].Visible = false;
            dgList.Columns[8].Visible = false;
            dgList.Columns[9].Visible = false;
            dgList.Columns[10].Visible = false;
            dgList.Columns[11].Visible = false; //NAVCode
            dgList.Columns[13].Visible = false; // File 1
            dgList.Columns[14].Visible = false; // File 2
            // The State column appears only after a compare load. Columns 13 and 14 stay hidden
            // until Show more columns.
            dgList.Columns[12].Visible = CompareMode;

            dgList.Columns[6].DefaultCellStyle.Format = "T";
            
            // The parsed list is no longer needed once its content is in the table.
            ObjectList = null;
            pbLoad.Value = 0;
            GC.Collect();
        }
                
        /// <summary>
        /// Handler for drop event needed for drag'n'drop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgList_DragDrop(object sender, DragEventArgs e)
        {
            // FileDrop data is an array of paths, and only the first one is loaded.
            Array a = (Array)e.Data.GetData(DataFormats.FileDrop);
            if (a != null)
            {
                // Accepts only paths whose last four characters, upper-cased, are ".TXT".
                if (a.GetValue(0).ToString().Substring(a.GetValue(0).ToString().Length - 4).ToUpper() == ".TXT")
                {
                    // DragOver sets Copy while Ctrl is held, and that drop becomes a compare load.
                    // Unlike btnCompare_Click, this path does not check BaseLoaded. A plain drop
                    // is a base load.
                    if (e.Effect == DragDropEffects.Copy)
                    {
                        CompareMode = true;
                        LoadNAVFile(a.GetValue(0).ToString());
                    }
                    else
                    {
                        CompareMode = false;
                        LoadNAVFile(a.GetValue(0).ToString());
                        BaseLoaded = dataTable1.Rows.Count > 0;
                    }
                }
                else
                    MessageBox.Show("File format is not supported", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handler for drop event needed for drag'n'drop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgList_DragEnter(object sender, DragEventArgs e)
        {
            // Files start as a move. DragOver then switches the effect to Copy while Ctrl is held.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Display Open dialog window
        /// </summary>
        /// <returns>Name and path of the selected file</returns>
        private String GetFileNameToLoad()
        {
            OpenFileDialog OpenF = new OpenFileDialog();

            OpenF.Filter = "Text Files(*.txt)|*.txt|All files (*.*)|*.*";
            OpenF.ShowDialog();
            // A cancelled dialog leaves FileName empty, which callers treat as nothing chosen.
            if (OpenF.FileName != "")
                return OpenF.FileName;
            else
                return "";
        }

        private void CheckLog()
        {
            // The count shows as "n errors", and the label is visible only when the log holds at
            // least one entry.
            tsslWarning.Visible = CommonFuncs.GetLog().Count > 0;
            tsslWarning.Text = CommonFuncs.GetLog().Count.ToString() + " errors";
        }

        /// <summary>
        /// Either splits file to it's basic parts or splits selected objects to different files
        /// </summary>
        /// <param name="SplitAll">Split all objects or selected ones</param>
        private void Split(bool SplitAll)
        {
            // With SplitAll, every row is written out as one file per object. Otherwise only the
            // selected grid rows are written, with the target folder depending on each row's
            // State.
            if (dataTable1.Rows.Count == 0)
                return;
           
            if (SplitAll)
            {
                // A full split is refused after a compare load, because the table then mixes rows
                // from two files.
                if (CompareMode)
                {
                    MessageBox.Show("More than 1 file loaded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                string Folder;
                FileInfo fi = new FileInfo(OriginFile);

                // Defaults to the folder of the base file. The SplitToOriginalFolder setting skips
                // the folder dialog and writes there directly.
                Folder = fi.DirectoryName + "\\";

                if (!Properties.Settings.Default.SplitToOriginalFolder)
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    fbd.SelectedPath = Folder;

                    if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        Folder = fbd.SelectedPath;
                    else
                        return;
                }
                
                // The log is cleared first, so the warning label counts only this split's entries.
                CommonFuncs.ClearLog();
                foreach (DataRow r in dataTable1.Rows)
                {
                        // Column 10 holds the string[] stored by AnalyzeFile, so the as-cast
                        // yields the object's lines.
                        CommonFuncs.WriteObjectToFileByPath(Folder, r.ItemArray[0].ToString(), r.ItemArray[1].ToString(), r.ItemArray[10] as string[], true, true);
                }

                CheckLog();
                return;
            }
            else //Split only selected objects
            {
                // Folder receives base-side output and Folder2 versioned-side output. Both are the
                // same folder unless a second folder is asked for below.
                string Folder, Folder2;
                Folder2 = "";
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                FileInfo fi = new FileInfo(OriginFile);

                Folder = fi.DirectoryName + "\\";
                // Lets check if output files have to go to standard target folder
                fbd.SelectedPath = Folder;
                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    Folder = fbd.SelectedPath;
                else
                    return;

                fbd.SelectedPath = Folder;
                Folder2 = Folder;

                // A second folder is asked for only in compare mode with UseSuffix off. With
                // UseSuffix on, both sides go to the same folder.
                if (Properties.Settings.Default.UseSuffix == false & CompareMode)
                {
                    fbd.SelectedPath = Folder;
                    if (fbd.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        return;
                    Folder2 = fbd.SelectedPath;
                    fbd.Dispose();
                }

                // Reset some flags and prepare to write
                bool WriteAnyway = Properties.Settings.Default.UseSuffix & CompareMode == true;
                CommonFuncs.ClearLog();
                
                // WriteAnyway is UseSuffix and CompareMode both true, and its negation is passed
                // as the last argument of every write. Base-side writes pass true as the fifth
                // argument, and versioned-side writes pass false.
                foreach (DataGridViewRow dr in dgList.SelectedRows)
                {
                    // Reads State by cell index. C writes the base lines to Folder and the
                    // versioned lines from column 11 to Folder2. D writes its only source to
                    // Folder2, and N writes it to Folder. = writes the same column 10 lines to
                    // both sides.
                    switch (dr.Cells[12].Value.ToString())
                    {
                        case "C": //Changed
                            CommonFuncs.WriteObjectToFileByPath(Folder, dr.Cells[0].Value.ToString()
                                                 , dr.Cells[1].Value.ToString(), (dr.Cells[10].Value as IList<string>).ToList<string>().ToArray(), true, !WriteAnyway);
                            CommonFuncs.WriteObjectToFileByPath(Folder2, dr.Cells[0].Value.ToString()
                                                 , dr.Cells[1].Value.ToString(), (dr.Cells[11].Value as IList<string>).ToList<string>().ToArray(), false, !WriteAnyway);
                            break;

                        case "D": //Deleted
                            CommonFuncs.WriteObjectToFileByPath(Folder2, dr.Cells[0].Value.ToString()
                                                 , dr.Cells[1].Value.ToString(), (dr.Cells[10].Value as IList<string>).ToList<string>().ToArray(), false, !WriteAnyway);
                            break;

                        case "N": //New
                            CommonFuncs.WriteObjectToFileByPath(Folder, dr.Cells[0].Value.ToString()
                                                 , dr.Cells[1].Value.ToString(), (dr.Cells[10].Value as IList<string>).ToList<string>().ToArray(), true, !WriteAnyway);
                            break;

                        case "=": //Equal
                            CommonFuncs.WriteObjectToFileByPath(Folder, dr.Cells[0].Value.ToString()
                                                 , dr.Cells[1].Value.ToString(), (dr.Cells[10].Value as IList<string>).ToList<string>().ToArray(), true, !WriteAnyway);
                            CommonFuncs.WriteObjectToFileByPath(Folder2, dr.Cells[0].Value.ToString()
                                                 , dr.Cells[1].Value.ToString(), (dr.Cells[10].Value as IList<string>).ToList<string>().ToArray(), false, !WriteAnyway);

                            break;
                    }
                    
                }
 
                CheckLog();
            }
        }
        

        /// <summary>
        /// Splits selected objects into separate files
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuSeparateFiles_Click(object sender, EventArgs e)
        {
            Split(false);
        }

        /// <summary>
        /// Handles single file output
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuSingleFile_Click(object sender, EventArgs e)
        {
            // Open file
            if (dataTable1.Rows.Count == 0)
                return;
                
            // In compare mode, two files are requested: the base side and the versioned side.
            // Cancelling the second dialog still writes the first file.
            SaveFileDialog SVDlg = new SaveFileDialog();
            SVDlg.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            SVDlg.Title = "Save Objects As";

            string filename1, filename2;
            filename2 = "";

            if (CompareMode == true)
            {
                SVDlg.Title = "Save Original Objects As";
                if (SVDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    filename1 = SVDlg.FileName;
                else
                    return;

                SVDlg.Title = "Save Modified Objects As";
                if (SVDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    filename2 = SVDlg.FileName;
            }
            else
            {
                if (SVDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    filename1 = SVDlg.FileName;
                else
                    return;
            }


            List<string> TargetText = new List<string>();
            List<string> TargetText2 = new List<string>();

            DataRow dbRow;

            // Collects the selected rows into one list per side, in the order the grid reports its
            // selected rows.
            foreach (DataGridViewRow dr in dgList.SelectedRows)
            {
                dbRow = ((DataRowView)dr.DataBoundItem).Row;
                // Rows with a Base File contribute their Source lines to the first file.
                if (dbRow.ItemArray[13].ToString() != "")
                {
                    TargetText.AddRange((dbRow.ItemArray[10] as IList<string>).ToList<string>());
                    // Keeps exactly one empty line between objects. The separator is added only
                    // when the object's text does not already end with one.
                    if (TargetText[TargetText.Count - 1] != "")
                        TargetText.Add("");
                }

                if (CompareMode == true)
                {
                    // Rows with a Versioned File go to the second file. If the row also has a Base
                    // File, its versioned text is in VSource (column 11); otherwise its only text
                    // is in Source (column 10).
                    if (dbRow.ItemArray[14].ToString() != "")
                    {
                        if (dbRow.ItemArray[13].ToString() != "")
                            TargetText2.AddRange((dbRow.ItemArray[11] as IList<string>).ToList<string>());
                        else
                            TargetText2.AddRange((dbRow.ItemArray[10] as IList<string>).ToList<string>());

                        if (TargetText2[TargetText2.Count - 1] != "")
                            TargetText2.Add("");

                    }
                }
            }

            // Write File; each writer is closed even when a write fails.
            using (StreamWriter LW = new StreamWriter(filename1))
            {
                foreach (string s in TargetText)
                {
                    LW.WriteLine(s);
                }

                LW.Flush();
                LW.Close();
            }

            // The second file is written only when a name was chosen for it.
            if (CompareMode == true && filename2 != "")
            {
                using (StreamWriter LW = new StreamWriter(filename2))
                {
                    foreach (string s in TargetText2)
                    {
                        LW.WriteLine(s);
                    }

                    LW.Flush();
                    LW.Close();
                }
            }
        }

        /// <summary>
        /// Draw in customized cells
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
           
            #region Draw Icon Column

            // Setting e.Handled at the end stops the grid's own painting. This block therefore
            // draws the background, the bottom and right grid lines and the centred type icon
            // itself.
            if (e.ColumnIndex == 0 & e.RowIndex >= 0)
            {
                if (dgList.SelectedRows.Contains(dgList.Rows[e.RowIndex]))
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.CellBounds);
                else
                    e.Graphics.FillRectangle(SystemBrushes.Window, e.CellBounds);

                Brush gridBrush = new SolidBrush(dgList.GridColor);

                Pen gridPen = new Pen(gridBrush);
                e.Graphics.DrawLine(gridPen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                e.Graphics.DrawLine(gridPen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                gridPen.Dispose();
                gridBrush.Dispose();

                Image TypeIcon = null;

                // The formatted Type text picks the icon from the matching filter button, so the
                // names must equal the ObjectType member names.
                switch ((string)e.FormattedValue)
                {
                    case "Table":
                        TypeIcon = btnTAB.Image;
                        break;

                    case "Form":
                        TypeIcon = btnFOR.Image;
                        break;

                    case "Page":
                        TypeIcon = btnPAG.Image;
                        break;

                    case "Report":
                        TypeIcon = btnREP.Image;
                        break;

                    case "Dataport":
                        TypeIcon = btnDAT.Image;
                        break;

                    case "Query":
                        TypeIcon = btnQUE.Image;
                        break;

                    case "XMLPort":
                        TypeIcon = btnXML.Image;
                        break;

                    case "MenuSuite":
                        TypeIcon = btnMEN.Image;
                        break;

                    case "Codeunit":
                        TypeIcon = btnCOD.Image;
                        break;

                }

                // Centres the icon in the cell. For example, a 60-pixel-wide cell with a 16-pixel
                // icon starts it 22 pixels from the cell's left edge.
                Rectangle IconBounds = new Rectangle(e.CellBounds.Left + (e.CellBounds.Width - TypeIcon.Width) / 2
                    , e.CellBounds.Top + (e.CellBounds.Height - TypeIcon.Height) / 2
                    , TypeIcon.Width, TypeIcon.Height);

                Bitmap CurrentImage = new Bitmap(TypeIcon);
                ImageAttributes ImageAttribute = new ImageAttributes();

                // White is the default to make transparent.
                ImageAttribute.SetColorKey(Color.White, Color.White);

                // Draws a copy of the icon with white keyed out as transparent, so the highlight
                // colour shows through on selected rows.
                e.Graphics.DrawImage(CurrentImage, IconBounds, 0,0, TypeIcon.Width, TypeIcon.Height, GraphicsUnit.Pixel, ImageAttribute);
                CurrentImage.Dispose();
                ImageAttribute.Dispose();
                
                e.Handled = true;

            }

            #endregion

            #region "Checked" column

            // Column 3 is Modified. The custom drawing here gives a small centred tick instead of
            // the grid's default bool rendering.
            if(e.ColumnIndex == 3 & e.RowIndex >=0)
            {

                if (dgList.SelectedRows.Contains(dgList.Rows[e.RowIndex]))
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.CellBounds);
                else
                    e.Graphics.FillRectangle(SystemBrushes.Window, e.CellBounds);
 
                Brush gridBrush = new SolidBrush(dgList.GridColor);

                Pen gridPen = new Pen(gridBrush);
                e.Graphics.DrawLine(gridPen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                e.Graphics.DrawLine(gridPen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                gridPen.Dispose();
                gridBrush.Dispose();

                if ((bool)e.Value)
                    {
                    
                    // The 7x7 square centred in the cell acts as the tick's bounding box, and the
                    // polygon points below are offsets within it.
                    Rectangle r = new Rectangle(e.CellBounds.Left + ((e.CellBounds.Width - 7) / 2)
                                                ,  e.CellBounds.Top + ((e.CellBounds.Height - 7) / 2)
                                                , 7, 7); //Small Square

                    int x = r.Location.X;
                    int y = r.Location.Y;

                    SolidBrush myBrush = new SolidBrush(SystemColors.ControlText);
                    if (dgList.Rows[e.RowIndex].Selected == true)
                        myBrush.Color = Color.White;

                    // The tick is white on selected rows so it stays visible on the highlight
                    // colour.
                    e.Graphics.FillPolygon(myBrush, new Point[] {new Point(x, y +3)
                                , new Point(x, y + 2), new Point(x, y +4), new Point(x + 2, y + 6), new Point(x + 6, y + 2), new Point(x+6, y), new Point(x + 2, y+4), new Point(x, y+2)});
                    myBrush.Dispose();
                    }

                // Draw small diamond on this cell
                if (Convert.ToBoolean(dgList.Rows[e.RowIndex].Cells[9].Value))
                {
                    Point[] Diamond = new Point[4];

                    // The diamond marks rows whose Selected flag (column 9) is set. Its x
                    // coordinates are fixed values, not offset by the cell's left edge, so it
                    // lands near the grid's left side rather than inside this cell.
                    Diamond[0] = new Point(9, 9 + e.CellBounds.Top);
                    Diamond[1] = new Point(13, 6 + e.CellBounds.Top);
                    Diamond[2] = new Point(16, 9 + e.CellBounds.Top);
                    Diamond[3] = new Point(13, 12 + e.CellBounds.Top);

                    if (dgList.Rows[e.RowIndex].Selected == true)
                        e.Graphics.FillPolygon(System.Drawing.Brushes.White, Diamond);
                    else
                        e.Graphics.FillPolygon(System.Drawing.Brushes.Black, Diamond);
                }

                // Set for column 3 so the grid does not overdraw the tick with its own bool
                // display.
                e.Handled = true;

            }
            #endregion

            #region "State column"

            // Mimic state column 
            if (e.ColumnIndex > -1 & e.RowIndex > -1 && dgList.Columns[e.ColumnIndex].DataPropertyName == dataTable1.Columns[12].ColumnName)
            {
             
                if (dgList.SelectedRows.Contains(dgList.Rows[e.RowIndex]))
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.CellBounds);
                else
                    e.Graphics.FillRectangle(SystemBrushes.Window, e.CellBounds);

                Brush gridBrush = new SolidBrush(dgList.GridColor);

                Pen gridPen = new Pen(gridBrush);
                e.Graphics.DrawLine(gridPen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                e.Graphics.DrawLine(gridPen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                gridPen.Dispose();
                gridBrush.Dispose();


                // The state letter picks imageList1 entries 12, 13 and 14 for N, D and C. An = row
                // gets no icon, and its cell shows only background and grid lines.
                char RowValue = Convert.ToChar(dgList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                Image StateIcon = null;

                switch (RowValue)
                {
                    case 'N':
                        StateIcon = imageList1.Images[12];
                        break;

                    case 'D':
                        StateIcon = imageList1.Images[13];
                        break;

                    case 'C':
                        StateIcon = imageList1.Images[14];
                        break;
                }

                // On selected rows, the icon's top-left pixel colour is keyed out so the highlight
                // shows around the icon. Unselected rows draw the image unchanged.
                if (dgList.SelectedRows.Contains(dgList.Rows[e.RowIndex]))
                {
                    if (StateIcon != null)
                    {
                        Bitmap CurrentImage = new Bitmap(StateIcon);
                        ImageAttributes ImageAttribute = new ImageAttributes();

                        ImageAttribute.SetColorKey(CurrentImage.GetPixel(0, 0), CurrentImage.GetPixel(0, 0));
                        
                        // The offset of 8 centres a 16-pixel icon on the cell's midpoint.
                        Rectangle IconBounds = new Rectangle(e.CellBounds.Left + (e.CellBounds.Width / 2) - 8
                            , e.CellBounds.Top + (e.CellBounds.Height / 2) - 8
                            , StateIcon.Width, StateIcon.Height);

                        e.Graphics.DrawImage(CurrentImage, IconBounds, 0, 0, StateIcon.Width, StateIcon.Height, GraphicsUnit.Pixel, ImageAttribute);
                        CurrentImage.Dispose();
                        ImageAttribute.Dispose();
                    }

                }
                else if (StateIcon != null)
                {
                    e.Graphics.DrawImage(StateIcon, e.CellBounds.Left + (e.CellBounds.Width / 2) - 8, e.CellBounds.Top + (e.CellBounds.Height / 2) - 8);
                }

                e.Handled = true;
            }

            #endregion
        
        }

        /// <summary>
        /// Activates export button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Export opens the Single File / Separate Files popup only when rows are selected.
            if (dgList.SelectedRows.Count == 0)
                return;

            // The button's Location is relative to panel2, so the offsets of panel2, dgPanel and
            // panel1 are added before dropping by the button height. Example: (435,370) + (101,0)
            // + (0,0) + (0,24) + (0,23) gives client point (536,417), taken in screen coordinates.
            Point TempPoint = this.PointToScreen(((Button)sender).Location);
            TempPoint.Offset(panel2.Location);
            TempPoint.Offset(dgPanel.Location);
            TempPoint.Offset(panel1.Location);
            TempPoint.Offset(0, ((Button)sender).Size.Height);

            popupMenu.Show(TempPoint);
        }

        /// <summary>
        /// Left-hand kind of displayfilter for object types
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTAB_Click(object sender, EventArgs e)
        {
            // A current filter containing Selected='true' means Marked Only is active, and the new
            // type filter keeps that condition.
            bool marked = false;
            if (dataSet1.Tables[0].DefaultView.RowFilter != null)
                marked = dataSet1.Tables[0].DefaultView.RowFilter.IndexOf("Selected='true'") != -1;
         
            // Dispatch is by TabIndex 0 to 9, in the order Table, Form, Page, Report, Codeunit,
            // Query, Dataport, XMLPort, MenuSuite, All. Moving a button's TabIndex changes which
            // filter it applies.
            switch (((System.Windows.Forms.RadioButton)sender).TabIndex)
            {
                case 0:
                    if (marked)
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='Table' and Selected='true'";
                    else
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='Table'";
                    break;
                case 1:
                    if (marked)
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='Form' and Selected='true'";
                    else
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='Form'";
                    break;
                case 2:
                    if (marked)
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='Page' and Selected='true'";
                    else
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='Page'";
                    break;
                case 3:
                    if (marked)
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='Report' and Selected='true'";
                    else
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='Report'";
                    break;

                case 4:
                    if (marked)
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='Codeunit' and Selected='true'";
                    else
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='Codeunit'";
                    break;
                case 5:
                    if (marked)
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='Query' and Selected='true'";
                    else
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='Query'";
                    break;

                case 6:
                    if (marked)
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='Dataport' and Selected='true'";
                    else
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='Dataport'";
                    break;

                case 7:
                    if (marked)
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='XMLPort' and Selected='true'";
                    else
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='XMLPort'";
                    break;

                case 8:
                    if (marked)
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='MenuSuite' and Selected='true'";
                    else
                        dataSet1.Tables[0].DefaultView.RowFilter = "Type='MenuSuite'";
                    break;
                // All clears the type condition and keeps only the mark condition, if one was
                // active.
                case 9:
                    if (marked)
                        dataSet1.Tables[0].DefaultView.RowFilter = "Selected='true'";
                    else
                        dataSet1.Tables[0].DefaultView.RowFilter = "";
                    break;
            }
            dgList.Focus();
        }

        /// <summary>
        /// Mimic to double-click on the grid thas shows you objects in detail
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnView_Click(object sender, EventArgs e)
        {
            // A filter that shows no rows leaves no current row.
            if (dataTable1.Rows.Count == 0 || dgList.CurrentRow == null)
                return;

            // Shows the grid's current row, not the whole selection.
            SourceView SV = new SourceView();

            List<string> TargetText = new List<string>();

            DataRow dbRow = ((DataRowView)dgList.CurrentRow.DataBoundItem).Row;
            
            // Display C/AL differences if we have changed object
            if (dbRow[12].ToString() == "C")
            {
                // A changed object opens the Merge window with the base lines (Source) and the
                // versioned lines (VSource) instead of the plain source view.
                Merge m = new Merge();
                string[] objectNew = dbRow.ItemArray[10] as string[];
                string[] objectOrg = dbRow.ItemArray[11] as string[];

                string ObjectID = (dbRow.ItemArray[0] as string) + " " + dbRow.ItemArray[1].ToString() + " " + dbRow.ItemArray[2] as string;
                m.AssignSources(ObjectID, objectNew, objectOrg, OriginFile, VersionFile);
                m.Show();
                return;
            }

            // Every other state has its text only in Source, which holds a string[] and is read
            // here as IList<string>.
            object s = dbRow.ItemArray[10];
            IList<string> t = s as IList<string>;

            TargetText = t.ToList<string>();
            
            SV.Text = dbRow.ItemArray[0].ToString() + " " + dbRow.ItemArray[1].ToString() + " " + dbRow.ItemArray[2].ToString();

            SV.DisplaySource(TargetText, false);

            TargetText = null;
            GC.Collect();

        }

        /// <summary>
        /// Handle where used thing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void whereUsedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Searches every row's source for references to the object on the current row, using
            // the type's id and name pattern lists, and lists the objects that use it.
            if (!BaseLoaded)
                return;

            dgList.Refresh(); //load new list;

            if (dgList.CurrentRow == null)
                return;

            // Reads the type, ID and name from the current row into the wu fields.
            ReadCurrentObject(sender, e);

            // The search needs a type and ID from the current row.
            if (wuType == "" || wuType == null || wuID == "" || wuID == null)
                return;

            List<string> WuSource = new List<string>();
            if (entries == null)
                entries = new List<int>();
            else
                entries.Clear();

            bool loop = true;
            int retval = -1;

            dtSelection.Clear(); //clear search result

            // Query, Dataport, XMLPort and MenuSuite have no pattern lists, so these
            // one-empty-pattern arrays stay in use. The search then looks for the bare ID and name
            // text.
            string[] tmpID = { "" };
            string[] tmpNAME = { "" };

            switch (wuType)
            {
                case "Table":
                    tmpID = wuTABid;
                    tmpNAME = wuTABname;
                    break;
                case "Form":
                    tmpID = wuFORid;
                    tmpNAME = wuFORname;
                    break;
                case "Page":
                    tmpID = wuPAGid;
                    tmpNAME = wuPAGname;
                    break;
                case "Codeunit":
                    tmpID = wuCODid;
                    tmpNAME = wuCODname;
                    break;
                case "Report":
                    tmpID = wuREPid;
                    tmpNAME = wuREPname;
                    break;
            }

            retval = -1;
            // Used to reject a match whose ID is followed by another digit, so ID 18 does not
            // match inside 180.
            char[] Digit = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

            foreach (DataRow dr in dataTable1.Rows)
            {
                entries.Clear();
                // ToList copies the array, so the "fu" overwrites below never touch the source
                // stored in the row.
                WuSource = (dr.ItemArray[10] as string[]).ToList();

                string lookfor;
                Predicate<String> findFunction = null;
                foreach (String wuDef in tmpID)
                {
                    lookfor = wuDef;
                    do
                    {
                        lookfor = wuDef;

                        // The predicate is built once per row but captures the variable lookfor,
                        // so each search uses the pattern assigned just before it. A hit must
                        // start after column 0 and must not be followed by a digit. Example:
                        // "SourceTable=Table18;" matches ID 18, while "SourceTable=Table180" does
                        // not.
                        if (findFunction == null)
                            findFunction = s => (s.IndexOf(lookfor + wuID) > -1) && (s.IndexOf(lookfor + wuID) > 0) && (Digit.ToList<char>().IndexOf(s[s.IndexOf(lookfor + wuID) + lookfor.Length + wuID.Length]) == -1);

                        // Repeats FindIndex until no line matches. Each hit is overwritten with
                        // "fu" so the next call finds the following one, and a line matching
                        // several patterns is counted once.
                        retval = WuSource.FindIndex(findFunction);
                        loop = retval >= 0;
                        if (loop)
                        {
                            entries.Add(retval);
                            WuSource[retval] = "fu"; //dummy string just for counting
                        }
                    } while (loop);
                }
                retval = -1;

                Predicate<string> findFunction2 = null; 
                foreach (String wuDef in tmpNAME)
                {
                    lookfor = wuDef;
                    do
                    {
                        lookfor = wuDef;

                        // Name patterns only require the match to start after column 0, with no
                        // check on the following character.
                        if (findFunction2 == null)
                            findFunction2 = s => (s.IndexOf(lookfor + wuName) > 0);

                        retval = WuSource.FindIndex(findFunction2);
                        loop = retval >= 0;
                        if (loop)
                        {
                            entries.Add(retval);
                            WuSource[retval] = "fu"; //dummy string just for counting
                        }
                    } while (loop);
                }

                if (entries.Count > 0)
                {
                    List<int> arr = new List<int>();
                    arr.AddRange(entries);
                    // The nine values fill dtSelection's Type through Time columns, then Source,
                    // then entries with a copy of the matching line indexes, because entries
                    // itself is cleared for the next row.
                    dtSelection.Rows.Add(new Object[]{dr.ItemArray[0], dr.ItemArray[1], dr.ItemArray[2]
                                                      , dr.ItemArray[3], dr.ItemArray[4], dr.ItemArray[5], dr.ItemArray[6], dr.ItemArray[10], arr});               
                }
            }

            if (dtSelection.Rows.Count > 0)
            {
                // Findings shows the results modally and is disposed after it closes.
                Findings f = new Findings();
                f.AssignDT(dtSelection, wuType + " " + wuID + " " + wuName, "", false);
                f.ShowDialog();
                f.Dispose();
            }
            else
            {
                MessageBox.Show(wuType + " " + wuID + " " + wuName + " \n is not used in any of the loaded objects", "Where Used", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Prepare data about the NAV object on the line current in DataGrid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReadCurrentObject(object sender, EventArgs e)
        {
            // These characters decide whether the object name is wrapped in quotes.
            char[] Specials = { '~', '!', '@', '#', '$', '%', '^', '&', '*', '(', ')', '_', '+', '`', ']', '[', '{', '}', ' ', '/', '?', '.', '>', ',', '<', '*', '\\' };

            wuType = (string)dgList.Rows[dgList.CurrentCell.RowIndex].Cells[0].Value;
            wuID = dgList.Rows[dgList.CurrentCell.RowIndex].Cells[1].Value.ToString();
            wuName = dgList.Rows[dgList.CurrentCell.RowIndex].Cells[2].Value.ToString();
            // Example: Sales Header becomes "Sales Header", so the name patterns in Where Used
            // search for the quoted form.
            if (wuName.IndexOfAny(Specials) >= 0)
                wuName = '"' + wuName + '"';
        }

        /// <summary>
        /// Show only those entries that are marked as mentioned
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void markedOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds the mark condition to whatever filter is active. Without a filter, the view
            // shows marked rows only.
            if (!BaseLoaded)
                return;

            if (dataTable1.DefaultView.RowFilter != null && dataTable1.DefaultView.RowFilter != "")
            {
                // The condition is appended with no space before "and". If the filter already
                // holds the mark condition, nothing changes.
                if (dataTable1.DefaultView.RowFilter.IndexOf("Selected='true'") == -1)
                dataTable1.DefaultView.RowFilter = dataTable1.DefaultView.RowFilter + "and Selected='true'";
            }
            else
            {
                dataTable1.DefaultView.RowFilter = "Selected='true'";
            }
        }

        private void showAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!BaseLoaded)
                return;

            // Removes only the mark condition and leaves any type filter in place.
            if (dataTable1.DefaultView.RowFilter != null && dataTable1.DefaultView.RowFilter != "" && dataTable1.DefaultView.RowFilter.IndexOf("Selected='true'") != -1)
            {
                if (dataTable1.DefaultView.RowFilter.IndexOf("and Selected='true'") != -1)
                {
                    // Example: "Type='Form' and Selected='true'" becomes "Type='Form' ". A filter
                    // of exactly "Selected='true'" is cleared instead.
                    dataTable1.DefaultView.RowFilter = dataTable1.DefaultView.RowFilter.Replace("and Selected='true'", "");
                    return;
                }
                else if (dataTable1.DefaultView.RowFilter.IndexOf("Selected='true'") != -1)
                {
                    dataTable1.DefaultView.RowFilter = "";
                }
            }
        }

        private void singleFileToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void dgList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicks on the 18-pixel header row, up to y = 19, are ignored, so only clicks
            // on data rows open the view.
            if (e.Location.Y > (dgList.ColumnHeadersHeight + 1))
                btnView_Click(sender, e);
        }

        private void findTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!BaseLoaded)
                return;

            // The type and ID are read from the current row, which a filter can leave empty.
            if (dataTable1.Rows.Count == 0 || dgList.CurrentRow == null)
                return;

            dgList.Refresh(); //load new list;

            ReadCurrentObject(sender, e);

            if (wuType == "" || wuType == null || wuID == "" || wuID == null)
                return;

            if(entries == null)
                entries = new List<int>();
            else
                entries.Clear();

            // Searches every row's source for text from FindDialog and lists each object
            // containing it once.
            FindDialog FDlg = new FindDialog();

            bool casesensitive = false;
            string FindText = FDlg.GetUserInput(ref casesensitive);
            string s = FindText; //because FindText  may be destroyed
            if (FindText == "")
                return;
            // Case-insensitive search upper-cases both the search text and each source line before
            // comparing.
            if (!casesensitive)
                FindText = FindText.ToUpper();

            List<string> WuSource = new List<string>();
          
            dtSelection.Clear(); //clear search result

            foreach (DataRow dr in dataTable1.Rows)
            {
                WuSource = (dr.ItemArray[10] as string[]).ToList();
                foreach (string srcline in WuSource)
                {
                    string TempSource = srcline;
                    if (!casesensitive)
                        TempSource = srcline.ToUpper();

                    if (TempSource.IndexOf(FindText) > -1)
                    {
                        // A row is added at its first matching line, and the break moves on to the
                        // next object.
                        dtSelection.Rows.Add(new Object[]{dr[0], dr[1], dr[2],dr[3], dr[4], dr[5], dr[6], dr[10]});
                        break;
                    }
                }
            }
            if (dtSelection.Rows.Count > 0)
            {
                Findings f = new Findings();
                f.AssignDT(dtSelection, "Find result - " + '"' + s + '"', s, casesensitive);
                f.ShowDialog();
            }
            else
            {
                MessageBox.Show("Nothing found.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!BaseLoaded)
                return;

            // Deletes the rows from dataTable1 after a confirmation that defaults to No. The grid
            // drops them through its binding.
            int c = dgList.SelectedRows.Count;
            if (c == 0)
                return;
            // With one row selected, the current row is the one named in the question and removed.
            if (c == 1)
            {
                string str = "Delete " + dgList.CurrentRow.Cells[0].Value.ToString() + " " + dgList.CurrentRow.Cells[1].Value.ToString() + "?";
                if (MessageBox.Show(str, "ObjecTEXT", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                    return;

                // get rid of it right here and ASAP
                dataTable1.Rows.Remove(((DataRowView)dgList.CurrentRow.DataBoundItem).Row);
            }
            else
            {
                string str = "Delete selected " + c.ToString() + " lines ?";
                if (MessageBox.Show(str, "ObjecTEXT", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                    return;

                DataRow dbRow;
                foreach (DataGridViewRow dr in dgList.SelectedRows)
                {
                    dbRow = ((DataRowView)dr.DataBoundItem).Row;
                    dataTable1.Rows.Remove(dbRow);
                }
            }
            // An emptied table unbinds the grid and clears BaseLoaded, so most commands return
            // early until the next base load.
            if (dataTable1.Rows.Count == 0)
            {
                BaseLoaded = false;
                dgList.DataSource = null;
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void showAllToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (!BaseLoaded)
                return;

            dgList.SelectAll();
        }

        private void toggleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!BaseLoaded)
                return;

            foreach (DataGridViewRow dr in dgList.SelectedRows)
            {
                // Flips the Selected mark through the bound cell, which writes it back to the row.
                // Refresh repaints the diamonds.
                dr.Cells[9].Value = !Convert.ToBoolean(dr.Cells[9].Value);
            }
            dgList.Refresh();
        }

        private void dgList_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl with the numeric keypad plus resizes every column that is not in Fill mode to
            // fit its cells.
            if (e.Control == true && e.KeyCode == Keys.Add)
            {
                foreach (DataGridViewColumn c in dgList.Columns)
                {
                    if (c.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
                        dgList.AutoResizeColumn(c.Index, DataGridViewAutoSizeColumnMode.AllCells);
                }
            }
        }
    
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Must be false before loading so FillDataset replaces the table and marks rows N.
            CompareMode = false;
            OpenNAVFile(sender, e);
            // A cancelled dialog or a file with no objects leaves the table as it was.
            BaseLoaded = dataTable1.Rows.Count > 0;
            tsslWarning.Visible = false;
            CommonFuncs.ClearLog();
        }

        private void btnCompare_Click(object sender, EventArgs e)
        {
            if (!BaseLoaded)
            {
                MessageBox.Show("You must load base version first.", "ObjecTEXT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Stays true after this load until Load runs again, so a second Compare keeps merging
            // into the same table.
            CompareMode = true;
            OpenNAVFile(sender, e);
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!BaseLoaded)
                return;
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the settings dialog modally. Frames that read Properties.Settings.Default pick
            // up changes on their next run.
            Options op = new Options();
            op.ShowDialog();
        }

        private void splitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Split(true) also clears the log and updates the warning label itself. These lines
            // set the label again from the same log.
            CommonFuncs.ClearLog();
            Split(true);
            tsslWarning.Visible = CommonFuncs.GetLog().Count > 0;
            tsslWarning.Text = CommonFuncs.GetLog().Count.ToString() + " errors";
            
        }

        private void dgList_MouseHover(object sender, EventArgs e)
        {
        }

        private void dgList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Mono enters a row that Delete has already taken out of the table; it has no values.
            if (dgList.Rows[e.RowIndex].DataBoundItem == null) return;
            // The merge marker shows only for rows present in both files, reading " = " for equal
            // text and " <> " otherwise. The path labels show whichever files the row came from.
            tstMerge.Visible = (dgList.Rows[e.RowIndex].Cells[14].Value.ToString() != "" & dgList.Rows[e.RowIndex].Cells[13].Value.ToString() != "");
            tstMerge.Text = dgList.Rows[e.RowIndex].Cells[12].Value.ToString() == "=" ? " = " : " <> ";

            tstVFile.Visible = dgList.Rows[e.RowIndex].Cells[14].Value.ToString() != "";
            tstVFile.Text = dgList.Rows[e.RowIndex].Cells[14].Value.ToString();
            tstOFile.Visible = dgList.Rows[e.RowIndex].Cells[13].Value.ToString() != "";
            tstOFile.Text = dgList.Rows[e.RowIndex].Cells[13].Value.ToString();
        }

        private void externalMergeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sends the selected objects to the merge tool configured in settings. It needs a
            // compare load, a selection and valid tool settings.
            if (!CompareMode)
                return;

            if (dgList.SelectedRows.Count == 0)
                return;

            if (!CommonFuncs.CheckMergeToolSettings())
                return;
            //if user wants all objects to be joint up and sent to external merge tool for comparison
            //we just collect that kind of data and make all work outside ObjecTEXT
            if (Properties.Settings.Default.JoinBeforeMerge)
            {
                List<string> oSource = new List<string>();
                List<string> vSource = new List<string>();

                // With JoinBeforeMerge set, all selected objects are concatenated into one base
                // text and one versioned text, each object followed by an empty line.
                foreach (DataGridViewRow dr in dgList.SelectedRows)
                {
                    // Rows in both files send Source to the base side and VSource to the versioned
                    // side. Rows from only one file send Source to that file's side.
                    if (dr.Cells[13].Value.ToString() != "" & dr.Cells[14].Value.ToString() != "")
                    {
                        oSource.AddRange((dr.Cells[10].Value as IList<string>).ToList<string>().ToArray());
                        oSource.Add("");
                        vSource.AddRange((dr.Cells[11].Value as IList<string>).ToList<string>().ToArray());
                        vSource.Add("");
                    }
                    else if (dr.Cells[14].Value.ToString() != "")
                    {
                        vSource.AddRange((dr.Cells[10].Value as IList<string>).ToList<string>().ToArray());
                        vSource.Add("");
                    }
                    else if (dr.Cells[13].Value.ToString() != "")
                    {
                        oSource.AddRange((dr.Cells[10].Value as IList<string>).ToList<string>().ToArray());
                        oSource.Add("");
                    }
                }

                // The tool runs only when both joined texts have content.
                if (oSource.Count > 0 & vSource.Count > 0)
                    CommonFuncs.RunMergeTool("join", oSource.ToArray(), vSource.ToArray());
            }
            else
            {
                foreach (DataGridViewRow dr in dgList.SelectedRows)
                {
                    // Sends each row separately; a row in one file only sends its text on that file's
                    // side and an empty file on the other.
                    CommonFuncs.RunMergeTool("dd " + dr.Cells[0].Value.ToString() + " " + dr.Cells[1].Value.ToString()
                        , (dr.Cells[13].Value.ToString() != "" ? dr.Cells[10].Value as IList<string> : new string[0]).ToList<string>().ToArray()
                        , (dr.Cells[14].Value.ToString() == "" ? new string[0] : dr.Cells[11].Value as IList<string> ?? dr.Cells[10].Value as IList<string>).ToList<string>().ToArray());
                }
            }
        }

        private void mnuShowColumns_Click(object sender, EventArgs e)
        {
            if (dgList.Columns.Count < 13)
                return;

            ((ToolStripMenuItem)sender).Checked = !((ToolStripMenuItem)sender).Checked;

            // Shows or hides the Base File and Versioned File columns. FillDataset hides them
            // again on every load, while this menu's check state stays as it was.
            dgList.Columns[13].Visible = ((ToolStripMenuItem)sender).Checked;
            dgList.Columns[14].Visible = ((ToolStripMenuItem)sender).Checked;
        }

        private void tsslWarning_DoubleClick(object sender, EventArgs e)
        {
            // Opens the CommonFuncs log in a small source window. Both Click and DoubleClick are
            // wired to this handler.
            SourceView V = new SourceView();
            V.Text = "Error Log";
            V.Width = 430;
            V.Height = 200;

            V.DisplaySource(CommonFuncs.GetLog(), true);
        }

        private void dgList_DragOver(object sender, DragEventArgs e)
        {
            // Bit 8 of KeyState is the Ctrl key. Holding it turns the drop into a Copy, which
            // dgList_DragDrop treats as a compare load.
            if ((e.KeyState & 8) == 8)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.Move;
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Re-reads the stored settings once the window first appears, replacing any values
            // held in memory.
            Properties.Settings.Default.Reload();
        }

    }
}
