/*
 * Drives a motion device's G-code system from a single form: it opens the axes and a GM system
 * handle on load, lets the user edit a program in a Scintilla editor, saves it, and loads the
 * saved file into the controller as a job. Buttons then send execute, pause or resume, stop and
 * single-line commands. A caller-driven TimerProcess reads every axis to refresh the watch grid
 * and extend the plotted path, then reads the GM state and current row to move the editor caret.
 * GmsHandle is the shared link: GMCSystemOpen sets it, every Gm call uses it, and GMCSystemClose
 * writes the ini settings and zeroes it. The display axes and tracking mode come from the ini at
 * load or from the options dialog, and both the path and CreateImage use them. Typed terminal
 * commands go to the controller, and their errors are printed through GMC_SUCCESS.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Advantech.Motion;
using Advantech.MotionComponent;
using System.IO;
using System.Collections;
using System.Globalization;
using System.Threading;
using ScintillaNET;

using System.Text;
namespace LorveNex
{
    public partial class FrmGMSystem : System.Windows.Forms.Form
    {
        /// <summary>
        /// Disposes the designer container first, which owns the two image lists and both context
        /// menus built with it in InitializeComponent, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Container handed to the ImageList and ContextMenuStrip constructors, so these components
        /// are released together when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Ten button icons keyed by file name, loaded from the form resources in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ImageList ImageList;
        private System.Windows.Forms.ContextMenuStrip EditMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        /// <summary>
        /// Context menu of the terminal box, holding copy, select-all and clear items in that
        /// order.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip TerminalMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem ClearToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ClearToolStripMenuItem;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnPathCurve;
        private System.Windows.Forms.Button btnClear;
        /// <summary>
        /// Graph window. It stays null until btnPathCurve is first clicked; TimerProcess,
        /// CreateImage and ClearImage check for null before touching it.
        /// </summary>
        private PathGraph m_PathGraphFrm;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.GroupBox gbPosition;
        /// <summary>
        /// Grid of twelve status rows by one label column plus one column per axis, laid out in
        /// InitializeForm and filled cell by cell through RefreshWatchGridView.
        /// </summary>
        private CustomDataGridView WatchGridView;
        private System.Windows.Forms.GroupBox gbEditText;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Read-only log. Coloured messages are made by setting SelectionColor before AppendText
        /// and setting it back to black afterwards, so later text is not tinted.
        /// </summary>
        private System.Windows.Forms.RichTextBox TerminalTextBox;
        /// <summary>
        /// Command line of the terminal. Its item list also serves as the command history, with the
        /// newest entry first and repeats kept.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxCommand;
        /// <summary>
        /// Shows the one-based running row, or 0 when there is none, written at the end of each
        /// TimerProcess pass that gets past the four status queries.
        /// </summary>
        private System.Windows.Forms.TextBox tbCurrentRow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOption;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.ToolStripMenuItem EditMenu_FindTool;
        private System.Windows.Forms.ToolStripMenuItem EditMenu_LineNumbering;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        /// <summary>
        /// LED images picked by index: 0 for off, 1 for on, and 2 for a limit or alarm input that
        /// is not enabled.
        /// </summary>
        private System.Windows.Forms.ImageList imageLEDList;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGMSystem));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.TerminalMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.EditMenu_FindTool = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenu_LineNumbering = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnPathCurve = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.gbPosition = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbCurrentRow = new System.Windows.Forms.TextBox();
            this.tbGMSState = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gbEditText = new System.Windows.Forms.GroupBox();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnEditHelp = new System.Windows.Forms.Button();
            this.GcodeEditorScintilla = new ScintillaNET.Scintilla();
            this.btnSingleLine = new System.Windows.Forms.Button();
            this.btnOption = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnTerminalHelp = new System.Windows.Forms.Button();
            this.comboBoxCommand = new System.Windows.Forms.ComboBox();
            this.TerminalTextBox = new System.Windows.Forms.RichTextBox();
            this.imageLEDList = new System.Windows.Forms.ImageList(this.components);
            this.btn_Ppoint = new System.Windows.Forms.Button();
            this.WatchGridView = new CustomDataGridView();
            this.Position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TerminalMenuStrip.SuspendLayout();
            this.EditMenuStrip.SuspendLayout();
            this.gbPosition.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbEditText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GcodeEditorScintilla)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WatchGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // ImageList
            // 
            this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList.Images.SetKeyName(0, "New.ico");
            this.ImageList.Images.SetKeyName(1, "Open.ico");
            this.ImageList.Images.SetKeyName(2, "Save .ico");
            this.ImageList.Images.SetKeyName(3, "Download.ico");
            this.ImageList.Images.SetKeyName(4, "Execute.ico");
            this.ImageList.Images.SetKeyName(5, "Connect.ico");
            this.ImageList.Images.SetKeyName(6, "Connectd.ico");
            this.ImageList.Images.SetKeyName(7, "SaveD.ico");
            this.ImageList.Images.SetKeyName(8, "downloadd.ico");
            this.ImageList.Images.SetKeyName(9, "ExecuteD.ico");
            // 
            // TerminalMenuStrip
            // 
            this.TerminalMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem2,
            this.ClearToolStripMenuItem1,
            this.ClearToolStripMenuItem});
            this.TerminalMenuStrip.Name = "TerminalMenuStrip";
            this.TerminalMenuStrip.ShowImageMargin = false;
            resources.ApplyResources(this.TerminalMenuStrip, "TerminalMenuStrip");
            // 
            // copyToolStripMenuItem2
            // 
            this.copyToolStripMenuItem2.Name = "copyToolStripMenuItem2";
            resources.ApplyResources(this.copyToolStripMenuItem2, "copyToolStripMenuItem2");
            this.copyToolStripMenuItem2.Click += new System.EventHandler(this.copyToolStripMenuItem2_Click);
            // 
            // ClearToolStripMenuItem1
            // 
            this.ClearToolStripMenuItem1.Name = "ClearToolStripMenuItem1";
            resources.ApplyResources(this.ClearToolStripMenuItem1, "ClearToolStripMenuItem1");
            this.ClearToolStripMenuItem1.Click += new System.EventHandler(this.clearToolStripMenuItem1_Click);
            // 
            // ClearToolStripMenuItem
            // 
            this.ClearToolStripMenuItem.Name = "ClearToolStripMenuItem";
            resources.ApplyResources(this.ClearToolStripMenuItem, "ClearToolStripMenuItem");
            this.ClearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // EditMenuStrip
            // 
            this.EditMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator2,
            this.cutToolStripMenuItem1,
            this.copyToolStripMenuItem1,
            this.pasteToolStripMenuItem1,
            this.toolStripSeparator5,
            this.selectAllToolStripMenuItem,
            this.toolStripSeparator7,
            this.EditMenu_FindTool,
            this.EditMenu_LineNumbering});
            this.EditMenuStrip.Name = "EditMenuStrip";
            this.EditMenuStrip.ShowImageMargin = false;
            resources.ApplyResources(this.EditMenuStrip, "EditMenuStrip");
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            resources.ApplyResources(this.redoToolStripMenuItem, "redoToolStripMenuItem");
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // cutToolStripMenuItem1
            // 
            this.cutToolStripMenuItem1.Name = "cutToolStripMenuItem1";
            resources.ApplyResources(this.cutToolStripMenuItem1, "cutToolStripMenuItem1");
            this.cutToolStripMenuItem1.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            resources.ApplyResources(this.copyToolStripMenuItem1, "copyToolStripMenuItem1");
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem1
            // 
            this.pasteToolStripMenuItem1.Name = "pasteToolStripMenuItem1";
            resources.ApplyResources(this.pasteToolStripMenuItem1, "pasteToolStripMenuItem1");
            this.pasteToolStripMenuItem1.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // EditMenu_FindTool
            // 
            this.EditMenu_FindTool.Name = "EditMenu_FindTool";
            resources.ApplyResources(this.EditMenu_FindTool, "EditMenu_FindTool");
            this.EditMenu_FindTool.Click += new System.EventHandler(this.EditMenu_FindTool_Click);
            // 
            // EditMenu_LineNumbering
            // 
            this.EditMenu_LineNumbering.Name = "EditMenu_LineNumbering";
            resources.ApplyResources(this.EditMenu_LineNumbering, "EditMenu_LineNumbering");
            this.EditMenu_LineNumbering.Click += new System.EventHandler(this.EditMenu_LineNumbering_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDownload
            // 
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnExecute
            // 
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.Name = "btnStop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnPathCurve
            // 
            resources.ApplyResources(this.btnPathCurve, "btnPathCurve");
            this.btnPathCurve.Name = "btnPathCurve";
            this.btnPathCurve.UseVisualStyleBackColor = true;
            this.btnPathCurve.Click += new System.EventHandler(this.btnPathCurve_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // gbPosition
            // 
            this.gbPosition.Controls.Add(this.WatchGridView);
            this.gbPosition.Controls.Add(this.panel1);
            resources.ApplyResources(this.gbPosition, "gbPosition");
            this.gbPosition.Name = "gbPosition";
            this.gbPosition.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tbCurrentRow);
            this.panel1.Controls.Add(this.tbGMSState);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Name = "panel1";
            // 
            // tbCurrentRow
            // 
            resources.ApplyResources(this.tbCurrentRow, "tbCurrentRow");
            this.tbCurrentRow.Name = "tbCurrentRow";
            this.tbCurrentRow.ReadOnly = true;
            // 
            // tbGMSState
            // 
            resources.ApplyResources(this.tbGMSState, "tbGMSState");
            this.tbGMSState.Name = "tbGMSState";
            this.tbGMSState.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // gbEditText
            // 
            this.gbEditText.Controls.Add(this.btnPause);
            this.gbEditText.Controls.Add(this.btnEditHelp);
            this.gbEditText.Controls.Add(this.GcodeEditorScintilla);
            this.gbEditText.Controls.Add(this.btnSingleLine);
            this.gbEditText.Controls.Add(this.btnNew);
            this.gbEditText.Controls.Add(this.btnOpen);
            this.gbEditText.Controls.Add(this.btnOption);
            this.gbEditText.Controls.Add(this.btnSave);
            this.gbEditText.Controls.Add(this.btnClear);
            this.gbEditText.Controls.Add(this.btnDownload);
            this.gbEditText.Controls.Add(this.btnExecute);
            this.gbEditText.Controls.Add(this.btnStop);
            this.gbEditText.Controls.Add(this.btnPathCurve);
            this.gbEditText.Controls.Add(this.btnUpload);
            resources.ApplyResources(this.gbEditText, "gbEditText");
            this.gbEditText.MinimumSize = new System.Drawing.Size(20, 20);
            this.gbEditText.Name = "gbEditText";
            this.gbEditText.TabStop = false;
            // 
            // btnPause
            // 
            resources.ApplyResources(this.btnPause, "btnPause");
            this.btnPause.Name = "btnPause";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnEditHelp
            // 
            resources.ApplyResources(this.btnEditHelp, "btnEditHelp");
            this.btnEditHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnEditHelp.Name = "btnEditHelp";
            this.btnEditHelp.UseVisualStyleBackColor = false;
            this.btnEditHelp.Click += new System.EventHandler(this.btnEditHelp_Click);
            // 
            // GcodeEditorScintilla
            // 
            resources.ApplyResources(this.GcodeEditorScintilla, "GcodeEditorScintilla");
            // 
            // 
            // 
            this.GcodeEditorScintilla.Margins.Margin1.AutoToggleMarkerNumber = 0;
            this.GcodeEditorScintilla.Margins.Margin1.IsClickable = true;
            this.GcodeEditorScintilla.Name = "GcodeEditorScintilla";
            // 
            // 
            // 
            this.GcodeEditorScintilla.Styles.BraceBad.Size = 9F;
            // 
            // 
            // 
            this.GcodeEditorScintilla.Styles.BraceLight.Size = 9F;
            // 
            // 
            // 
            this.GcodeEditorScintilla.Styles.ControlChar.Size = 9F;
            // 
            // 
            // 
            this.GcodeEditorScintilla.Styles.Default.BackColor = System.Drawing.SystemColors.Window;
            this.GcodeEditorScintilla.Styles.Default.Size = 9F;
            // 
            // 
            // 
            this.GcodeEditorScintilla.Styles.IndentGuide.Size = 9F;
            // 
            // 
            // 
            this.GcodeEditorScintilla.Styles.LastPredefined.Size = 9F;
            // 
            // 
            // 
            this.GcodeEditorScintilla.Styles.LineNumber.Size = 9F;
            // 
            // 
            // 
            this.GcodeEditorScintilla.Styles.Max.Size = 9F;
            this.GcodeEditorScintilla.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GcodeEditorScintilla_KeyPress);
            this.GcodeEditorScintilla.MarginClick += new System.EventHandler<ScintillaNET.MarginClickEventArgs>(this.GcodeEditorScintilla_MarginClick);
            this.GcodeEditorScintilla.StyleNeeded += new System.EventHandler<ScintillaNET.StyleNeededEventArgs>(this.GcodeEditorScintilla_StyleNeeded);
            this.GcodeEditorScintilla.ModifiedChanged += new System.EventHandler(this.GcodeEditorScintilla_ModifiedChanged);
            this.GcodeEditorScintilla.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GcodeEditorScintilla_KeyUp);
            this.GcodeEditorScintilla.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GcodeEditorScintilla_KeyDown);
            // 
            // btnSingleLine
            // 
            resources.ApplyResources(this.btnSingleLine, "btnSingleLine");
            this.btnSingleLine.Name = "btnSingleLine";
            this.btnSingleLine.UseVisualStyleBackColor = true;
            this.btnSingleLine.Click += new System.EventHandler(this.btnSingleLine_Click);
            // 
            // btnOption
            // 
            resources.ApplyResources(this.btnOption, "btnOption");
            this.btnOption.Name = "btnOption";
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnUpload
            // 
            resources.ApplyResources(this.btnUpload, "btnUpload");
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnTerminalHelp);
            this.groupBox1.Controls.Add(this.comboBoxCommand);
            this.groupBox1.Controls.Add(this.TerminalTextBox);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnTerminalHelp
            // 
            resources.ApplyResources(this.btnTerminalHelp, "btnTerminalHelp");
            this.btnTerminalHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTerminalHelp.Name = "btnTerminalHelp";
            this.btnTerminalHelp.UseVisualStyleBackColor = false;
            this.btnTerminalHelp.Click += new System.EventHandler(this.btnTerminalHelp_Click);
            // 
            // comboBoxCommand
            // 
            resources.ApplyResources(this.comboBoxCommand, "comboBoxCommand");
            this.comboBoxCommand.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxCommand.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxCommand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.comboBoxCommand.FormattingEnabled = true;
            this.comboBoxCommand.Name = "comboBoxCommand";
            this.comboBoxCommand.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.comboBoxCommand_PreviewKeyDown);
            // 
            // TerminalTextBox
            // 
            this.TerminalTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.TerminalTextBox.ContextMenuStrip = this.TerminalMenuStrip;
            resources.ApplyResources(this.TerminalTextBox, "TerminalTextBox");
            this.TerminalTextBox.Name = "TerminalTextBox";
            this.TerminalTextBox.ReadOnly = true;
            this.TerminalTextBox.Enter += new System.EventHandler(this.TerminalTextBox_Enter);
            this.TerminalTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TerminalTextBox_KeyPress);
            // 
            // imageLEDList
            // 
            this.imageLEDList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageLEDList.ImageStream")));
            this.imageLEDList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageLEDList.Images.SetKeyName(0, "Led_Off.bmp");
            this.imageLEDList.Images.SetKeyName(1, "Led_On.bmp");
            this.imageLEDList.Images.SetKeyName(2, "Led_no.bmp");
            // 
            // btn_Ppoint
            // 
            resources.ApplyResources(this.btn_Ppoint, "btn_Ppoint");
            this.btn_Ppoint.Name = "btn_Ppoint";
            this.btn_Ppoint.UseVisualStyleBackColor = true;
            this.btn_Ppoint.Click += new System.EventHandler(this.btn_Ppoint_Click);
            // 
            // WatchGridView
            // 
            this.WatchGridView.AllowUserToAddRows = false;
            this.WatchGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.WatchGridView, "WatchGridView");
            this.WatchGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.WatchGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.WatchGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.WatchGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Position});
            this.WatchGridView.EnableHeadersVisualStyles = false;
            this.WatchGridView.Name = "WatchGridView";
            this.WatchGridView.ReadOnly = true;
            this.WatchGridView.RowHeadersVisible = false;
            this.WatchGridView.RowTemplate.Height = 23;
            // 
            // Position
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Position.DefaultCellStyle = dataGridViewCellStyle1;
            this.Position.FillWeight = 50F;
            resources.ApplyResources(this.Position, "Position");
            this.Position.Name = "Position";
            this.Position.ReadOnly = true;
            this.Position.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FrmGMSystem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbEditText);
            this.Controls.Add(this.gbPosition);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_Ppoint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmGMSystem";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmGMSystem_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGMSystem_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGMSystem_KeyDown);
            this.TerminalMenuStrip.ResumeLayout(false);
            this.EditMenuStrip.ResumeLayout(false);
            this.gbPosition.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbEditText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GcodeEditorScintilla)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WatchGridView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Win32 SendMessage import. WM_SETREDRAW below is the message that turns a window's
        /// drawing off or back on.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
        private const int WM_SETREDRAW = 0x000B;

        #region Property And Member Variable

        /// <summary>
        /// Values reported by mAcm_GmGetState and mirrored in uGmSystemState.
        /// </summary>
        private const uint MTS_Stopping = 0;
        private const uint MTS_UnReady = 1;
        private const uint MTS_Ready = 2;
        private const uint MTS_Executing = 3;
        private const uint MTS_SinglePause = 4;
        private const uint MTS_Pause = 5;
        /// <summary>
        /// In this state TimerProcess moves the caret only for a row above 0, unlike Executing and
        /// Pause.
        /// </summary>
        private const uint MTS_Error = 6;

        /// <summary>
        /// Returned when the buffer given to mAcm_GmUploadJob is too small for the job.
        /// </summary>
        private const uint ERR_BUFFER_SIZE_LOW = 0x81000204;

        /// <summary>
        /// Device the GM system opens on. When it is null, GMCSystemOpen returns false and
        /// download, execute and the watch grid start disabled.
        /// </summary>
        public MotionDevice CmyDeviceObject;
        /// <summary>
        /// Either passed in by the five-argument constructor or built and opened in GMCSystemOpen.
        /// Every loop indexes it from 0 to uDeviceAxisCount - 1, so it must be at least that long.
        /// </summary>
        public Axis[] CmyAxis;
        /// <summary>
        /// Static, so a constructor call on any instance changes the count that every instance
        /// loops over. It is copied to GCodeGlobalVar.uAxisCount on load.
        /// </summary>
        public static uint uDeviceAxisCount = 0;
        /// <summary>
        /// Terminal prompt, built on load from the device type followed by "(M", the board ID and
        /// ")"; e.g. board ID 2 gives a suffix of "(M2)".
        /// </summary>
        public string m_DeviceName = "null";
        /// <summary>
        /// Handle from mAcm_GmOpen. IntPtr.Zero means no GM system is open, and GMCSystemClose acts
        /// only when the handle is non-zero.
        /// </summary>
        private IntPtr GmsHandle = IntPtr.Zero;
        private ScintillaNET.FindReplace findReplaceDialog;
        private bool DeviceConnected = false;
        /// <summary>
        /// Result of the open on load. It decides whether the ini is read and whether download,
        /// execute and the watch grid start enabled.
        /// </summary>
        private bool bGMSystemOpen = false;

        /// <summary>
        /// Last state read by TimerProcess, one of the MTS_ values. btnPause_Click and
        /// btnOption_Click decide from it, so it is only as fresh as the last pass.
        /// </summary>
        public uint uGmSystemState = 0;
        /// <summary>
        /// These three lists are cleared whenever a DXF file is opened.
        /// </summary>
        public ArrayList LineList = new ArrayList();
        public ArrayList ArcList = new ArrayList();
        public ArrayList LocusList = new ArrayList();
        /// <summary>
        /// Path the editor saves to and that the job is loaded from. Null means unnamed, which
        /// makes btnSave_Click ask for a name through a dialog.
        /// </summary>
        private string GcodeFileName = null;
        /// <summary>
        /// Result of the last job load in btnDownload_Click. LoadDXF declares a local variable of
        /// the same name, which hides this field inside it.
        /// </summary>
        private uint ErrorCode = 0;

        /// <summary>
        /// AbscissaAxis and OrdinateAxis are the axis indexes plotted as X and Y. PositionTracking
        /// is 0 for command positions and any other value for feedback. The defaults are 0, 1 and 0
        /// unless the ini or the options dialog supplies others.
        /// </summary>
        private int AbscissaAxis = 0;
        private int OrdinateAxis = 1;
        private int PositionTracking = 0;
        /// <summary>
        /// Last plotted point. TimerProcess adds a new point only when the tracked position differs
        /// from this pair.
        /// </summary>
        private double curXPosi = 0;
        private double curYPosi = 0;
        /// <summary>
        /// Zero-based editor row last pointed at during a run, or -1 when none.
        /// </summary>
        private int CurrentRow = -1;
        /// <summary>
        /// Static, so every instance of this form shares it. CapText reads it.
        /// </summary>
        private static List<Point> converseList = new List<Point>();
        private uint ActualRowOffset = 0;
        /// <summary>
        /// Plotted path points. The graph window gets this same list object in btnPathCurve_Click,
        /// so points added here show up there.
        /// </summary>
        private GmcPathList GMPath = new GmcPathList();
        /// <summary>
        /// Device number from the five-argument constructor, otherwise 0. Written in hex, it names
        /// the ini file; e.g. 0x1A2B gives GCode1A2B.ini.
        /// </summary>
        private uint GCodeDeviceNum = 0;

        /// <summary>
        /// Static language code. en-GB, zh-CN and zh-TW select the first three grid labels and the
        /// pause button text; any other value leaves them unset.
        /// </summary>
        public static String Lan = "en-GB";
        /// <summary>
        /// When true, the next Executing, Pause or Error pass moves the caret even if the row has
        /// not changed, and then clears the flag.
        /// </summary>
        public bool GCodeTabSelected = true;
        /// <summary>
        /// Flipped by Ctrl+L in the editor and read by TimerProcess while executing.
        /// </summary>
        private bool EnableHighLight = true;
        private bool Close_DXF = false;

        /// <summary>
        /// One dialog kept for the whole life of the form, so its start number and increment
        /// persist between renumberings and also seed new programs and Enter-key numbering.
        /// </summary>
        private LineNumbering lineNumberingDialog = new LineNumbering();
        public AutoLineNumbering autoLine = new AutoLineNumbering(1, 1);
        public double leftx;
        public double lefty;
        public double leftz;

        public double rightx;
        public double righty;
        public double rightz;

        /// <summary>
        /// True after a pause is sent from this form. Sending RE, or a successful XQ, clears it.
        /// </summary>
        public bool isPauseOrResume = false;
        /// <summary>
        /// Applied as the editor zoom in SetScintillaToCurrentOptions, where 0 is the normal size.
        /// </summary>
        private int _zoomLevel = 0;
        /// <summary>
        /// Created in GMCSystemOpen with the axis count. CreateImage writes the display axes'
        /// positions into its CurrentLocation, so it must exist before any open, upload, download
        /// or option change calls CreateImage.
        /// </summary>
        private GmcSystem gmcSystem;
        /// <summary>
        /// Both help windows are created on their first click and reused afterwards.
        /// </summary>
        private System.Windows.Forms.Form panelGCodeEditHint;
        private System.Windows.Forms.Form panelGMSystemCmdHelp;
        #endregion

        /// <summary>
        /// Leaves CmyDeviceObject null, so on load the GM system is not opened and download and
        /// execute start disabled.
        /// </summary>
        public FrmGMSystem()
        {
            InitializeComponent();
            // User painting with double buffering makes the form draw off-screen before showing,
            // which limits flicker while the timer refreshes controls.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Takes the device only. The axis count is whatever the static uDeviceAxisCount already
        /// holds.
        /// </summary>
        public FrmGMSystem(MotionDevice mdDeviceObject)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            CmyDeviceObject = mdDeviceObject;
        }

        /// <summary>
        /// Device and axis count. CmyAxis stays null, so GMCSystemOpen builds and opens the axes
        /// itself.
        /// </summary>
        public FrmGMSystem(MotionDevice mdDeviceObject, uint uAxisCount)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            CmyDeviceObject = mdDeviceObject;
            uDeviceAxisCount = uAxisCount;
        }

        /// <summary>
        /// The only constructor that takes a device number and an axis array. Because the array is
        /// set, GMCSystemOpen skips building and opening axes.
        /// </summary>
        public FrmGMSystem(uint DeviceNum, MotionDevice mdDeviceObject, uint uAxisCount, Axis[] AxisArray, String strLan)
        {
            // This is set before InitializeComponent, so anything built there already sees this
            // form's axis count.
            GCodeGlobalVar.uAxisCount = uAxisCount;
            InitializeComponent();
            GCodeDeviceNum = DeviceNum;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            CmyDeviceObject = mdDeviceObject;
            uDeviceAxisCount = uAxisCount;
            CmyAxis = AxisArray;
            Lan = strLan;

            // Only device numbers whose top byte is 46 or 174 enable btn_Ppoint; e.g. 0x2E001000
            // >> 24 gives 0x2E, which is 46.
            if ((((DeviceNum >> 24) & 0xff) == 46) || (((DeviceNum >> 24) & 0xff) == 174))
            {
                btn_Ppoint.Enabled = true;
            }
            else
            {
                btn_Ppoint.Enabled = false;
            }
        }

        /// <summary>
        /// Device, axis count and language. The axes are built in GMCSystemOpen, and the device
        /// number stays 0, so the ini name uses 0.
        /// </summary>
        public FrmGMSystem(MotionDevice mdDeviceObject, uint uAxisCount, String strLan)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            CmyDeviceObject = mdDeviceObject;
            uDeviceAxisCount = uAxisCount;
            Lan = strLan;
        }

        /// <summary>
        /// The GM open runs before InitializeForm because InitializeForm reads the starting
        /// positions only when bGMSystemOpen is true.
        /// </summary>
        private void FrmGMSystem_Load(object sender, System.EventArgs e)
        {
            if (CmyDeviceObject != null)
                m_DeviceName = CmyDeviceObject.DeviceType + "(M" + CmyDeviceObject.BoardID + ")";
            // Copies the count to the global value, which is also what btn_Ppoint_Click hands to
            // FormPpoint.
            GCodeGlobalVar.uAxisCount = uDeviceAxisCount;

            // The ini is read only after the GM system opened, and before InitializeForm, which
            // takes the display axes and tracking mode from it.
            bGMSystemOpen = GMCSystemOpen();
            if (bGMSystemOpen == true)
            {
                LoadIniFile();
            }

            InitializeForm();

            // The UI culture is switched last, so it does not change controls already built.
            if (Lan == "zh-CN")
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            }
        }

        /// <summary>
        /// Resets the editor and terminal, builds the watch grid and reads every axis once. CmyAxis
        /// must hold uDeviceAxisCount axes, because the final loop runs even when the GM system did
        /// not open.
        /// </summary>
        private void InitializeForm()
        {
            Int32 itemp = 0;
            uint uCount = 0;
            Int32 axis = 0;
            double tmpFCmdPositon = 0;
            double tmpfActualPosition = 0;
            ushort tmpAxisState = 0;
            uint tmpuAxisMotionIO = 0;

            //Myself var Initial
            GcodeFileName = null;
            // The editor starts empty and locked. Opening or creating a program, or TimerProcess
            // entering Ready, unlocks it.
            GcodeEditorScintilla.Text = "";
            GcodeEditorScintilla.Enabled = false;

            // Margins, zoom and encoding are applied before any text is loaded into the editor.
            SetScintillaToCurrentOptions();
            this.Text = "Advantech Gcode Utility";
            TerminalTextBox.Clear();
            // Drops the command history along with the terminal text.
            comboBoxCommand.Items.Clear();

            // LoadOperateForm is true only after ReadFromIniFile succeeded. It then supplies the
            // display axes, the tracking mode and each axis's PPU, and PPU must have an entry for
            // every axis.
            if (GCodeGlobalVar.LoadOperateForm)
            {
                AbscissaAxis = GCodeGlobalVar.GCodeInFo.Form_Option_Param.OperateAxisID_X;
                OrdinateAxis = GCodeGlobalVar.GCodeInFo.Form_Option_Param.OperateAxisID_Y;
                PositionTracking = GCodeGlobalVar.GCodeInFo.Form_Option_Param.OperateCommOrFeedBack;
                for (int i = 0; i < uDeviceAxisCount; i++)
                    CmyAxis[i].PPU = GCodeGlobalVar.GCodeInFo.Form_Option_Param.PPU[i];
            }
            else
            {
                AbscissaAxis = 0;
                OrdinateAxis = 1;
                PositionTracking = 0;
            }
            // Only the ordinate is clamped. On a one-axis device it becomes 0, the same axis as
            // the default abscissa.
            if (OrdinateAxis >= uDeviceAxisCount)
                OrdinateAxis = (Int32)uDeviceAxisCount - 1;
            curXPosi = curYPosi = 0;
            CurrentRow = -1;


            //------------------------------------------------------------------------------     Initial Watch View
            uCount = uDeviceAxisCount;
            // The grid width is the label column plus 50 px per axis plus 3, capped at the group
            // box width minus 2; e.g. a 100 px label column and 4 axes give 303 px.
            Int32 WatchGridViewWidth = WatchGridView.Columns[0].Width;
            for (axis = 0; axis < uCount; axis++)
            {
                // Axis columns start at index 1. Column 0 is the frozen label column.
                WatchGridView.Columns.Add("Axis" + System.Convert.ToString(axis), String.Format("{0:d}", axis) + "-Axis");
                WatchGridView.Columns[axis + 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                WatchGridView.Columns[axis + 1].Width = 50;
                WatchGridView.Columns[axis + 1].DefaultCellStyle.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                WatchGridViewWidth += WatchGridView.Columns[axis + 1].Width;
            }
            WatchGridViewWidth += 3;
            if (WatchGridViewWidth > gbPosition.Width - 2) WatchGridViewWidth = gbPosition.Width - 2;
            WatchGridView.Width = WatchGridViewWidth;
            // The label column takes the header colour and stays frozen while the axis columns
            // scroll horizontally.
            WatchGridView.Columns[0].DefaultCellStyle.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
            WatchGridView.Columns[0].Frozen = true;
            Int32 WatchGridViewHeight = WatchGridView.ColumnHeadersHeight;
            // Rows are added in a fixed order, 0 to 11, and RefreshWatchGridView addresses them by
            // number. The grid height is the header plus every row added.
            WatchGridView.Rows.Add();  // 0:OuterCommand
            WatchGridView.ReadOnly = true;
            WatchGridViewHeight += WatchGridView.Rows[0].Height;
            // Only rows 0 to 2 have labels per language. A language other than these three leaves
            // their label cells empty, while rows 3 to 11 always use fixed labels.
            if (Lan == "en-GB")
            {
                WatchGridView.Rows[0].Cells[0].Value = "Command";
            }
            else if (Lan == "zh-CN")
            {
                WatchGridView.Rows[0].Cells[0].Value = "命令";
            }
            else if (Lan == "zh-TW")
            {
                WatchGridView.Rows[0].Cells[0].Value = "命令";
            }

            WatchGridView.Rows.Add();  // 1:ActualPosition
            WatchGridViewHeight += WatchGridView.Rows[1].Height;
            if (Lan == "en-GB")
            {
                WatchGridView.Rows[1].Cells[0].Value = "Feedback";
            }
            else if (Lan == "zh-CN")
            {
                WatchGridView.Rows[1].Cells[0].Value = "反馈";
            }
            else if (Lan == "zh-TW")
            {
                WatchGridView.Rows[1].Cells[0].Value = "回饋";
            }

            WatchGridView.Rows.Add();  // 2:Status
            WatchGridView.ReadOnly = true;
            WatchGridViewHeight += WatchGridView.Rows[2].Height;
            if (Lan == "en-GB")
            {
                WatchGridView.Rows[2].Cells[0].Value = "Status";
            }
            else if (Lan == "zh-CN")
            {
                WatchGridView.Rows[2].Cells[0].Value = "状态";
            }
            else if (Lan == "zh-TW")
            {
                WatchGridView.Rows[2].Cells[0].Value = "狀態";
            }

            WatchGridView.Rows.Add();  // 3;ServOn
            WatchGridView.ReadOnly = true;
            WatchGridViewHeight += WatchGridView.Rows[3].Height;
            WatchGridView.Rows[3].Cells[0].Value = "ServON";

            WatchGridView.Rows.Add();  // 4:HomeSW
            WatchGridView.ReadOnly = true;
            WatchGridViewHeight += WatchGridView.Rows[4].Height;
            WatchGridView.Rows[4].Cells[0].Value = "ORG";
            // 5:HELmtPel
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;
            WatchGridViewHeight += WatchGridView.Rows[5].Height;
            WatchGridView.Rows[5].Cells[0].Value = "+LMT";
            // 6:HELmtMel
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;
            WatchGridViewHeight += WatchGridView.Rows[6].Height;
            WatchGridView.Rows[6].Cells[0].Value = "-LMT";
            // 7:SWLELmtPel
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;
            WatchGridViewHeight += WatchGridView.Rows[7].Height;
            WatchGridView.Rows[7].Cells[0].Value = "+SLMT";
            // 8:SWLELmtMel
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;
            WatchGridViewHeight += WatchGridView.Rows[8].Height;
            WatchGridView.Rows[8].Cells[0].Value = "-SLMT";
            // 9:Alarm
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;
            WatchGridViewHeight += WatchGridView.Rows[9].Height;
            WatchGridView.Rows[9].Cells[0].Value = "Alm";
            // 10:EZ
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;
            WatchGridViewHeight += WatchGridView.Rows[10].Height;
            WatchGridView.Rows[10].Cells[0].Value = "EZ";
            // 11:EMG
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;
            WatchGridViewHeight += WatchGridView.Rows[11].Height;
            WatchGridView.Rows[11].Cells[0].Value = "EMG";
            // Sized to fit all twelve rows exactly, so the grid shows no vertical scroll for them.
            WatchGridView.Height = WatchGridViewHeight;
            //------------------------------------------------------------------------------     Initial Watch View


            //GcodeEditForm Initial
            if (bGMSystemOpen == true)
            {
                btnDownload.Enabled = true;
                btnExecute.Enabled = true;
                WatchGridView.Enabled = true;

                if (PositionTracking == 0)
                {
                    CmyAxis[AbscissaAxis].GetCmdPosition(ref curXPosi);
                    CmyAxis[OrdinateAxis].GetCmdPosition(ref curYPosi);
                }
                else
                {
                    CmyAxis[AbscissaAxis].GetActualPosition(ref curXPosi);
                    CmyAxis[OrdinateAxis].GetActualPosition(ref curYPosi);
                }

                // Seeds the path with the position the axes stand at.
                GMPath.AddBlackPoint((float)curXPosi, (float)curYPosi);
            }
            else
            {
                btnDownload.Enabled = false;
                btnExecute.Enabled = false;
                WatchGridView.Enabled = false;
            }

            // Empties GMPath, including any point added just above, and clears the graph window if
            // one exists. The first TimerProcess pass whose position differs from curXPosi and
            // curYPosi adds the next point.
            ClearImage();
            // Hands gbPosition to DragControl.MoveControl; nothing here refers to the returned
            // object again.
            DragControl.MoveControl myMove = new DragControl.MoveControl(gbPosition);
            //WatchGridView
            for (itemp = 0; itemp < uDeviceAxisCount; itemp++)
            {
                CmyAxis[itemp].GetCmdPosition(ref tmpFCmdPositon);
                CmyAxis[itemp].GetActualPosition(ref tmpfActualPosition);
                CmyAxis[itemp].GetState(ref tmpAxisState);
                CmyAxis[itemp].GetMotionIO(ref tmpuAxisMotionIO);
                RefreshWatchGridView(itemp, tmpFCmdPositon, tmpfActualPosition, tmpAxisState, tmpuAxisMotionIO);
            }
            tbCurrentRow.TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>
        /// Writes one axis column: rows 0 and 1 get the positions, row 2 a state text, and rows 3
        /// to 11 LED images chosen from the motion I/O bits and the axis's enable settings.
        /// </summary>
        private void RefreshWatchGridView(int uAxisIndex, double dfCmdPosition, double dfActualPosition, ushort sAxisState, uint uAxisMotionIO)
        {
            // Row indexes 0 to 11 and column uAxisIndex + 1 must match the layout built in
            // InitializeForm, where column 0 holds the row labels.
            WatchGridView.SetCellValue(0, uAxisIndex + 1, dfCmdPosition.GetHashCode(),
                                       dfCmdPosition, ITEMDATATYPE.NUMBER);
            WatchGridView.SetCellValue(1, uAxisIndex + 1, dfActualPosition.GetHashCode(),
                                       dfActualPosition, ITEMDATATYPE.NUMBER);

            // A state outside these ten cases writes nothing, so row 2 keeps its previous text.
            switch ((Advantech.Motion.AxisState)sAxisState)
            {
                case Advantech.Motion.AxisState.STA_AX_CONTI_MOT:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "Continuous Driving".GetHashCode(),
                                               "Continuous Driving", ITEMDATATYPE.TEXT);
                    break;
                case Advantech.Motion.AxisState.STA_AX_DISABLE:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "Disable".GetHashCode(),
                                               "Disable", ITEMDATATYPE.TEXT);
                    break;
                case Advantech.Motion.AxisState.STA_AX_ERROR_STOP:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "Error Stop".GetHashCode(),
                                               "Error Stop", ITEMDATATYPE.TEXT);
                    break;
                case Advantech.Motion.AxisState.STA_AX_HOMING:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "Homing".GetHashCode(),
                                               "Homing", ITEMDATATYPE.TEXT);
                    break;
                case Advantech.Motion.AxisState.STA_AX_PTP_MOT:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "PTP Driving".GetHashCode(),
                                               "PTP Driving", ITEMDATATYPE.TEXT);
                    break;
                case Advantech.Motion.AxisState.STA_AX_READY:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "Ready".GetHashCode(),
                                               "Ready", ITEMDATATYPE.TEXT);
                    break;
                case Advantech.Motion.AxisState.STA_AX_STOPPING:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "Stopping".GetHashCode(),
                                               "Stopping", ITEMDATATYPE.TEXT);
                    break;
                case Advantech.Motion.AxisState.STA_AX_SYNC_MOT:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "Synchronous Driving".GetHashCode(),
                                               "Synchronous Driving", ITEMDATATYPE.TEXT);
                    break;
                case Advantech.Motion.AxisState.STA_AX_EXT_JOG:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "JOG mode motion".GetHashCode(),
                                               "JOG mode motion", ITEMDATATYPE.TEXT);
                    break;
                case Advantech.Motion.AxisState.STA_AX_EXT_MPG:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "MPG mode motion".GetHashCode(),
                                               "MPG mode motion", ITEMDATATYPE.TEXT);
                    break;
            }

            // The cast keeps the bit pattern, so Bits[n] is bit n of the motion I/O word. The bits
            // read below are 1 Alm, 2 +LMT, 3 -LMT, 4 ORG, 6 EMG, 9 EZ, 14 ServON, 16 +SLMT and 17
            // -SLMT; e.g. 0x4010 sets bits 4 and 14, lighting ORG and ServON.
            BitArray Bits = new BitArray(new Int32[] { (Int32)uAxisMotionIO });
            // Servo ON
            if (Bits[14])
            {
                WatchGridView.SetCellValue(3, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE);
            }
            else
            {
                WatchGridView.SetCellValue(3, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE);
            }
            // Indicate the Home Switch Status
            if (Bits[4])
            {
                WatchGridView.SetCellValue(4, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE);
            }
            else
            {
                WatchGridView.SetCellValue(4, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE);
            }
            // Indicate the PEL Switch Status
            if (CmyAxis[uAxisIndex].PelEnable == HLmtEnable.HLMT_EN)
            {
                WatchGridView.Rows[5].Cells[uAxisIndex + 1].Style.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                if (Bits[2])
                {
                    WatchGridView.Rows[5].Cells[uAxisIndex + 1].Value = "ON";
                    WatchGridView.SetCellValue(5, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE);
                }
                else
                {
                    WatchGridView.SetCellValue(5, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE);
                }
            }
            // Indicate the MEL Switch Status
            if (CmyAxis[uAxisIndex].MelEnable == HLmtEnable.HLMT_EN)
            {
                WatchGridView.Rows[6].Cells[uAxisIndex + 1].Style.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                if (Bits[3])
                {
                    WatchGridView.SetCellValue(6, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE);
                }
                else
                {
                    WatchGridView.SetCellValue(6, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE);
                }
            }
            // Indicate the SWPEL Switch Status
            if (CmyAxis[uAxisIndex].SwPelEnable != SwLmtEnable.SLMT_EN)
            {
                WatchGridView.Rows[7].Cells[uAxisIndex + 1].Style.BackColor = Color.LightGray;
                WatchGridView.SetCellValue(7, uAxisIndex + 1, 2, imageLEDList.Images[2], ITEMDATATYPE.IMAGE);
            }
            else
            {
                if (Bits[16])
                {
                    WatchGridView.Rows[7].Cells[uAxisIndex + 1].Style.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                    WatchGridView.SetCellValue(7, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE);
                }
                else
                {
                    WatchGridView.Rows[7].Cells[uAxisIndex + 1].Style.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                    WatchGridView.SetCellValue(7, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE);
                }
            }
            // Indicate the SWMEL Switch Status
            if (CmyAxis[uAxisIndex].SwMelEnable != SwLmtEnable.SLMT_EN)
            {
                WatchGridView.Rows[8].Cells[uAxisIndex + 1].Style.BackColor = Color.LightGray;
                WatchGridView.SetCellValue(8, uAxisIndex + 1, 2, imageLEDList.Images[2], ITEMDATATYPE.IMAGE);
            }
            else
            {
                if (Bits[17])
                {
                    WatchGridView.Rows[8].Cells[uAxisIndex + 1].Style.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                    WatchGridView.SetCellValue(8, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE);
                }
                else
                {
                    WatchGridView.Rows[8].Cells[uAxisIndex + 1].Style.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                    WatchGridView.SetCellValue(8, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE);
                }
            }
            // Indicate the ALARM Switch Status
            if (CmyAxis[uAxisIndex].AlarmEnable != Advantech.Motion.AlarmEnable.ALM_EN)
            {
                WatchGridView.Rows[9].Cells[uAxisIndex + 1].Style.BackColor = Color.LightGray;
                WatchGridView.SetCellValue(9, uAxisIndex + 1, 2, imageLEDList.Images[2], ITEMDATATYPE.IMAGE);
            }
            else
            {
                if (Bits[1])
                {
                    WatchGridView.Rows[9].Cells[uAxisIndex + 1].Style.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                    WatchGridView.SetCellValue(9, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE);
                }
                else
                {
                    WatchGridView.Rows[9].Cells[uAxisIndex + 1].Style.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                    WatchGridView.SetCellValue(9, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE);
                }
            }
            // Indicate EZ
            if (Bits[9])
            {
                WatchGridView.SetCellValue(10, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE);
            }
            else
            {
                WatchGridView.SetCellValue(10, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE);
            }
            // Indicate the EMG Switch Status
            if (Bits[6])
            {
                WatchGridView.SetCellValue(11, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE);
            }
            else
            {
                WatchGridView.SetCellValue(11, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE);
            }
        }

        /// <summary>
        /// Returns true only when the device exists, each axis it had to open opened, and
        /// mAcm_GmOpen gave a handle. Each failure except a null device prints a message to the
        /// terminal.
        /// </summary>
        private bool GMCSystemOpen()
        {
            // Any earlier handle is closed first, and closing also writes its settings to the ini
            // file.
            GMCSystemClose();
            if (CmyDeviceObject == null) return false;

            // Axes are built and opened here only when no array was passed in. The first axis that
            // fails to open aborts the whole open.
            if (CmyAxis == null)
            {
                CmyAxis = new Axis[uDeviceAxisCount];
                for (int axis = 0; axis < uDeviceAxisCount; axis++)
                {
                    CmyAxis[axis] = new Axis();
                    CmyAxis[axis].MotionDevice = CmyDeviceObject;
                    // Physical IDs follow the array order, so axis i gets ID i.
                    CmyAxis[axis].PhyID = (AxID)axis;

                }

                foreach (Axis axis in CmyAxis)
                {
                    if (axis.Open() != (uint)Advantech.Motion.ErrorCode.SUCCESS)
                    {
                        TerminalTextBox.SelectionColor = Color.Red;
                        TerminalTextBox.AppendText("Axis can't be initialed");
                        TerminalTextBox.SelectionColor = Color.Black;
                        GMCSystemClose();
                        return false;
                    }
                }

            }

            // Created before the GM open, so it exists even when that open fails.
            gmcSystem = new GmcSystem(uDeviceAxisCount);

            // Every later Gm call goes through GmsHandle. On failure, GMCSystemClose leaves the
            // handle zero.
            if (!GMC_SUCCESS(Motion.mAcm_GmOpen(CmyDeviceObject.Handle, ref GmsHandle)))
            {
                TerminalTextBox.SelectionColor = Color.Red;
                TerminalTextBox.AppendText("GMcode can't be initialed.\n");
                TerminalTextBox.SelectionColor = Color.Black;
                GMCSystemClose();
                return false;
            }
            TerminalTextBox.SelectionColor = Color.Blue;
            TerminalTextBox.AppendText("Open device success.\n");
            TerminalTextBox.SelectionColor = Color.Black;
            return true;
        }

        /// <summary>
        /// Does nothing when no handle is open.
        /// </summary>
        private void GMCSystemClose()
        {
            if (GmsHandle != IntPtr.Zero)
            {
                // Settings go to GCode<device number in hex>.ini beside the executable; e.g.
                // device 0x1A2B writes GCode1A2B.ini. Nothing is written when no handle was open.
                // LoadOperateForm is cleared, so a later InitializeForm falls back to axes 0 and 1
                // until the ini is read again.
                GCodeGlobalVar.LoadOperateForm = false;
                String filestr = Application.StartupPath + "\\GCode" + string.Format("{0:X}", GCodeDeviceNum) + ".ini";
                GCodeGlobalVar.GCodeInFo.WriteToIniFile(filestr, uDeviceAxisCount);

                // A close error is printed by GMC_SUCCESS but does not stop the handle being
                // zeroed, so a later open starts fresh.
                GMC_SUCCESS(Motion.mAcm_GmClose(GmsHandle));
                GmsHandle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Returns true only for SUCCESS. Any other code is printed in red with its hex value and
        /// name, and the caller decides whether to go on.
        /// </summary>
        private bool GMC_SUCCESS(uint ret)
        {
            if (ret == (uint)Advantech.Motion.ErrorCode.SUCCESS)
                return true;

            this.TerminalTextBox.SelectionColor = Color.Red;
            // Convert.ToString with base 16 gives lowercase digits with no leading zeros. The enum
            // cast prints the code's name, or its decimal number when the value has no name.
            this.TerminalTextBox.AppendText("Error Code[0x" + Convert.ToString(ret, 16) + "]:" + (Advantech.Motion.ErrorCode)ret + ".\n");
            this.TerminalTextBox.SelectionColor = Color.Black;
            TerminalTextBox.ScrollToCaret();
            return false;
        }

        /// <summary>
        /// Runs one refresh pass. It updates the watch grid, extends the path, then polls the GM
        /// state and moves the editor caret to the running row.
        /// </summary>
        public void TimerProcess(System.Windows.Forms.StatusBar GlobelStatusBar)
        {
            //GCodeForm TimerProcess 
            Int32 axis = 0;
            double dfCmdPosition = 0;
            double dfActualPosition = 0;
            double dfAbscissaAxisPosi = 0;
            double dfOrdinateAxisPosi = 0;
            ushort sAxisState = 0;
            uint uAxisMotionIO = 0;
            uint GmsRow = 0;
            uint errCode = 0;
            uint tmpRow = 0;
            uint unState = 0;
            uint pattern = 0;
            uint param = 0;
            //WatchGridView
            for (axis = 0; axis < uDeviceAxisCount; axis++)
            {
                CmyAxis[axis].GetCmdPosition(ref dfCmdPosition);
                CmyAxis[axis].GetActualPosition(ref dfActualPosition);
                CmyAxis[axis].GetState(ref sAxisState);
                CmyAxis[axis].GetMotionIO(ref uAxisMotionIO);
                RefreshWatchGridView(axis, dfCmdPosition, dfActualPosition, sAxisState, uAxisMotionIO);
                // Because of the "else if", when the abscissa and ordinate are the same axis only
                // the abscissa value is filled and the ordinate stays 0.
                if (axis == AbscissaAxis)
                {
                    if (PositionTracking == 0)
                        dfAbscissaAxisPosi = dfCmdPosition;
                    else
                        dfAbscissaAxisPosi = dfActualPosition;
                }
                else if (axis == OrdinateAxis)
                {
                    if (PositionTracking == 0)
                        dfOrdinateAxisPosi = dfCmdPosition;
                    else
                        dfOrdinateAxisPosi = dfActualPosition;
                }
            }
            // Forces an immediate repaint of the grid instead of waiting for a later paint
            // message.
            WatchGridView.Refresh();

            // Draw Path curve
            if (curXPosi != dfAbscissaAxisPosi || curYPosi != dfOrdinateAxisPosi)
            {
                GMPath.AddBlackPoint((float)dfAbscissaAxisPosi, (float)dfOrdinateAxisPosi);
                curXPosi = (float)dfAbscissaAxisPosi;
                curYPosi = (float)dfOrdinateAxisPosi;
                if (m_PathGraphFrm != null)
                {
                    m_PathGraphFrm.DrawImage();
                }
            }

            // GMCS State Display
            GmsRow = 0;
            errCode = 0;
            tmpRow = 0;
            unState = 0;
            pattern = 0;
            param = 0;
            // Each of the four status queries ends this tick on failure, leaving the state box and
            // row display unchanged. GMC_SUCCESS has already printed the error, so a lasting
            // failure prints on every tick.
            if (!GMC_SUCCESS(Motion.mAcm_GmGetPattern(this.GmsHandle, 3, ref pattern, ref param)))
            {
                return;
            }

            if (!GMC_SUCCESS(Motion.mAcm_GmGetError(this.GmsHandle, ref errCode, ref tmpRow)))
            {
                return;
            }
            if (!GMC_SUCCESS(Motion.mAcm_GmGetCurrentRow(this.GmsHandle, ref GmsRow)))
            {
                return;
            }
            // GmsRow is unsigned. Cast to int, any value from 0x80000000 up turns negative
            // (0xFFFFFFFF becomes -1) and ends this tick before the state is read.
            if ((int)GmsRow < 0) return;
            if (!GMC_SUCCESS(Motion.mAcm_GmGetState(this.GmsHandle, ref unState)))
            {
                return;
            }
            // A non-zero controller error is printed each pass it is reported, and the state is
            // still read and shown.
            if (errCode != 0)
            {
                this.TerminalTextBox.SelectionColor = Color.Red;
                // Rows from the controller are zero-based and the editor numbers lines from 1,
                // hence GmsRow + 1.
                this.TerminalTextBox.AppendText((GmsRow + 1) + ": Error Code[0x" + Convert.ToString(errCode, 16) + "]:" + (Advantech.Motion.ErrorCode)errCode + ".\n");
                this.TerminalTextBox.SelectionColor = Color.Black;
                TerminalTextBox.ScrollToCaret();
            }

            // Stored before the switch, so the pause and option buttons see the state even when no
            // case matches it.
            uGmSystemState = unState;

            switch (unState)
            {
                // Stopping and UnReady clear CurrentRow, so the next Executing pass moves the
                // caret even if the row number has not changed.
                case MTS_Stopping:
                    if (GlobelStatusBar != null) GlobelStatusBar.Text = "Stopping...";
                    tbGMSState.Text = "Stopping...";
                    CurrentRow = -1;
                    break;

                case MTS_UnReady:
                    if (GlobelStatusBar != null) GlobelStatusBar.Text = "UnReady...";
                    tbGMSState.Text = "UnReady...";
                    CurrentRow = -1;
                    break;

                case MTS_Ready:
                    // The textbox text doubles as the previous state, so this block runs once per
                    // entry into Ready. Changing the "Ready" string here needs the comparison
                    // changed too.
                    if (tbGMSState.Text != "Ready")
                    {
                        if (GlobelStatusBar != null) GlobelStatusBar.Text = "Ready";
                        tbGMSState.Text = "Ready";

                        // Back in Ready, the editor is unlocked and the line highlight used during
                        // execution is dropped.
                        GcodeEditorScintilla.Caret.HighlightCurrentLine = false;
                        GcodeEditorScintilla.Enabled = true;
                        GcodeEditorScintilla.Caret.Style = ScintillaNET.CaretStyle.Line;
                        CurrentRow = -1;

                    }
                    break;

                case MTS_Executing:
                    if (GlobelStatusBar != null) GlobelStatusBar.Text = "Executing...";
                    tbGMSState.Text = "Executing...";
                    // CurrentRow is int and GmsRow is uint, so both compare as long and -1 never
                    // equals a row. The caret moves on a row change, after a reset to -1, or once
                    // after GCodeTabSelected is set, which is then cleared.
                    if ((CurrentRow != GmsRow) || (CurrentRow == -1) || (GCodeTabSelected))
                    {
                        // A row at or past the editor's line count still updates CurrentRow, but
                        // leaves the caret where it is.
                        if (GmsRow >= 0 && GmsRow < GcodeEditorScintilla.Lines.Count)
                        {
                            // Ctrl+L in the editor flips EnableHighLight. When it is off, the
                            // caret still follows the row, but no line is highlighted and focus is
                            // not taken.
                            if (EnableHighLight)
                            {
                                // The selection colour is set to yellow before the caret line
                                // moves.
                                GcodeEditorScintilla.Selection.BackColor = System.Drawing.Color.Yellow;

                                GcodeEditorScintilla.Focus();
                                GcodeEditorScintilla.Caret.LineNumber = Convert.ToInt32(GmsRow);
                                // 使当前语句显示
                                GcodeEditorScintilla.Caret.HighlightCurrentLine = true;

                            }
                            else
                            {
                                GcodeEditorScintilla.Caret.LineNumber = Convert.ToInt32(GmsRow);
                                GcodeEditorScintilla.Caret.HighlightCurrentLine = false;
                            }
                        }
                        CurrentRow = (int)GmsRow;
                        GCodeTabSelected = false;
                    }
                    break;

                // Pause always focuses the editor and highlights the row, whatever EnableHighLight
                // holds.
                case MTS_Pause:
                    if (GlobelStatusBar != null) GlobelStatusBar.Text = "Pause";
                    tbGMSState.Text = "Pause";
                    if ((CurrentRow != GmsRow) || (CurrentRow == -1) || (GCodeTabSelected))
                    {
                        if (GmsRow >= 0 && GmsRow < GcodeEditorScintilla.Lines.Count)
                        {
                            GcodeEditorScintilla.Focus();
                            GcodeEditorScintilla.Caret.LineNumber = Convert.ToInt32(GmsRow);
                            // 使当前语句显示
                            GcodeEditorScintilla.Caret.HighlightCurrentLine = true;

                        }
                        CurrentRow = (int)GmsRow;
                        GCodeTabSelected = false;
                    }
                    break;

                // This case checks GmsRow > 0, so an error on the first row updates CurrentRow but
                // leaves the caret in place.
                case MTS_Error:
                    if (GlobelStatusBar != null) GlobelStatusBar.Text = "Error";
                    tbGMSState.Text = "Error";
                    if ((CurrentRow != GmsRow) || (CurrentRow == -1) || (GCodeTabSelected))
                    {
                        if (GmsRow > 0 && GmsRow < GcodeEditorScintilla.Lines.Count)
                        {
                            GcodeEditorScintilla.Focus();
                            GcodeEditorScintilla.Caret.LineNumber = Convert.ToInt32(GmsRow);
                            // 使当前语句显示
                            GcodeEditorScintilla.Caret.HighlightCurrentLine = true;

                        }
                        CurrentRow = (int)GmsRow;
                        GCodeTabSelected = false;
                    }
                    break;
            }

            // -1 means there is no current row and shows as 0. Otherwise the zero-based row is
            // shown from 1, e.g. row 4 shows 5.
            if (CurrentRow == -1)
                tbCurrentRow.Text = Convert.ToString(0);
            else
                tbCurrentRow.Text = Convert.ToString(CurrentRow + 1);

        }

        /// <summary>
        /// Returns true only for code points U+4E00 to U+9FFF; an empty string gives false.
        /// ConvertToUtf32 throws for an index out of range or a lone surrogate.
        /// </summary>
        protected bool IsChineseLetter(String input, int index)
        {
            int unicode = 0;

            int LetterA = System.Convert.ToInt32("4e00", 16);
            int LetterZ = System.Convert.ToInt32("9fff", 16);

            // A null input does not equal "" and reaches ConvertToUtf32, which throws
            // ArgumentNullException.
            if (input != "")
            {
                unicode = char.ConvertToUtf32(input, index);
                {
                    if (unicode >= LetterA && unicode <= LetterZ)
                        return true;
                    else
                        return false;

                }
            }
            else
                return false;

        }


        #region Draw and Log
        /// <summary>
        /// Clears the plotted path and stores the tracked position of both display axes in
        /// gmcSystem.CurrentLocation. PositionTracking 0 uses command positions; any other value
        /// uses feedback.
        /// </summary>
        private void CreateImage()
        {
            // The path is emptied first. The new start point goes into gmcSystem.CurrentLocation,
            // not into GMPath, which TimerProcess refills as the axes move.
            GMPath.Clear();
            double dfAbscissaAxisPosi = 0;
            double dfOrdinateAxisPosi = 0;
            if (PositionTracking == 0)
            {
                CmyAxis[AbscissaAxis].GetCmdPosition(ref dfAbscissaAxisPosi);
                CmyAxis[OrdinateAxis].GetCmdPosition(ref dfOrdinateAxisPosi);
            }
            else
            {
                CmyAxis[AbscissaAxis].GetActualPosition(ref dfAbscissaAxisPosi);
                CmyAxis[OrdinateAxis].GetActualPosition(ref dfOrdinateAxisPosi);
            }
            // Only the two display axes are written; other entries of CurrentLocation keep their
            // earlier values.
            gmcSystem.CurrentLocation[AbscissaAxis] = dfAbscissaAxisPosi;
            gmcSystem.CurrentLocation[OrdinateAxis] = dfOrdinateAxisPosi;

            if (m_PathGraphFrm != null)
            {
                // This overload hands the path list to the graph, unlike the parameterless
                // DrawImage that TimerProcess calls.
                m_PathGraphFrm.DrawImage(GMPath);
            }
        }

        /// <summary>
        /// Also clears the graph window when one exists.
        /// </summary>
        private void ClearImage()
        {
            if (GMPath != null) GMPath.Clear();
            if (m_PathGraphFrm != null)
                m_PathGraphFrm.ClearImage();
        }

        #endregion "Draw and Log"

        #region TerminalMenuStrip
        private void copyToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            TerminalTextBox.Copy();
        }

        /// <summary>
        /// Selects the whole terminal text; it does not clear it.
        /// </summary>
        private void clearToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            TerminalTextBox.SelectAll();
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the log text but keeps the command history, unlike the CLR command.
            TerminalTextBox.Clear();
        }
        #endregion

        #region EditMenuStrip
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GcodeEditorScintilla.UndoRedo.Undo();
        }

        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GcodeEditorScintilla.UndoRedo.Redo();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GcodeEditorScintilla.Selection.SelectAll();
        }

        /// <summary>
        /// The chosen file becomes the current name, so later saves and downloads use it without
        /// asking again.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog lvar_SavefileDialog = new SaveFileDialog())
            {
                lvar_SavefileDialog.Filter = "CNC files (*.ncd;*.nc)|*.ncd;*.nc";
                if (lvar_SavefileDialog.ShowDialog() == DialogResult.OK)
                {
                    GcodeFileName = lvar_SavefileDialog.FileName;
                    Save(GcodeFileName);
                    this.Text = "Advantech Gcode Utility " + GcodeFileName.ToString();
                }
            }
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GcodeEditorScintilla.Clipboard.Cut();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GcodeEditorScintilla.Clipboard.Copy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GcodeEditorScintilla.Clipboard.Paste();
        }
        #endregion

        #region EditMenuForm
        private void EditMenu_FindTool_Click(object sender, EventArgs e)
        {
            // Opens the editor's built-in find dialog.
            GcodeEditorScintilla.FindReplace.ShowFind();
        }
        #endregion

        /// <summary>
        /// Closing the form writes the ini file and releases the GM handle through GMCSystemClose.
        /// </summary>
        private void FrmGMSystem_FormClosing(object sender, FormClosingEventArgs e)
        {
            GMCSystemClose();
        }

        private void comboBoxCommand_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // 13 is the Enter key. Any other key passes through to the combo box untouched.
            if (e.KeyValue != 13) return;

            String GmsCommand = null;
            // The command is sent upper-cased, while the echo and the history keep the text as
            // typed. The newest entry goes first in the history, and repeats are kept.
            GmsCommand = comboBoxCommand.Text.ToUpper();
            if (GmsCommand.Length == 0) return;
            TerminalTextBox.AppendText(m_DeviceName + ">" + comboBoxCommand.Text + "\n");
            comboBoxCommand.Items.Insert(0, comboBoxCommand.Text);
            comboBoxCommand.Text = "";

            // HELP and CLR are handled here and never reach the controller; every other non-empty
            // line is sent as typed, upper-cased.
            if (GmsCommand.CompareTo("HELP") == 0)
            {
                // The help text comes from the project resources and is appended as a block.
                TerminalTextBox.AppendText(LorveNex.Properties.Resources.strGMSCmdHelpContent);
                TerminalTextBox.AppendText("\n");
            }
            else if (GmsCommand.CompareTo("CLR") == 0)
            {
                TerminalTextBox.Clear();
                comboBoxCommand.Items.Clear();
                // comboBoxCommand.Text is already empty here, so only the prompt is echoed. The
                // return skips ScrollToCaret.
                TerminalTextBox.AppendText(m_DeviceName + ">" + comboBoxCommand.Text + "\n");
                return;
            }
            else
            {
                // GMC_SUCCESS has already printed the error, so nothing more is shown.
                if (!GMC_SUCCESS(Motion.mAcm_GmCommand(GmsHandle, GmsCommand)))
                    return;
            }
            // Reached after HELP or a command the controller accepted.
            TerminalTextBox.ScrollToCaret();
        }

        /// <summary>
        /// If the text after the first two characters of a match is an integer found as X in
        /// converseList, the match becomes those two characters plus that point's Y; e.g. with (5,
        /// 12) listed, "N05" becomes "N12". The first matching point wins and an unlisted number
        /// returns the match unchanged. A non-numeric tail throws.
        /// </summary>
        private static string CapText(System.Text.RegularExpressions.Match m)
        {
            string x = m.ToString();
            try
            {
                // Substring(2) throws for a match shorter than two characters, and Convert.ToInt32
                // throws FormatException for non-digits or OverflowException past the int range.
                int a = Convert.ToInt32(x.Substring(2));
                foreach (System.Drawing.Point p in converseList)
                {
                    if (p.X == a)
                    {
                        string s = x.Substring(0, 2);
                        return s + p.Y;
                    }
                }
            }
            catch (Exception)
            {
                // The catch rethrows the exception unchanged, so it reaches whoever runs the regex
                // replacement.
                throw;
            }
            return x;
        }

        private void LoadDXF(String FilePath)
        {
            String Row;
            // The length passed in uLen must match the builder's capacity, since the converter
            // fills that buffer.
            StringBuilder vertex = new StringBuilder("", 2559744);
            uint ErrorCode = 0;
            uint uLen = 0;
            double Division = 1.0f;

            uLen = 2559744;
            // The converter gets the file path, a divisor of 1.0 and the builder, and returns a
            // library error code.
            ErrorCode = Motion.mAcm_GmDxfToGCodeText(FilePath, Division, vertex, ref uLen);
            if (ErrorCode != (uint)Advantech.Motion.ErrorCode.SUCCESS)
            {
                // On failure the editor keeps the empty text set by btnOpen_Click.
                MessageBox.Show("Load DXF failed with ErrorCode:" + ErrorCode, "Test DXF");
                return;
            }
            // The converted text sits between this fixed preamble and a closing M30, replacing
            // whatever the editor held.
            Row = "HF 1200\n";
            Row += "LF 120\n";
            Row += "F 600\n";
            Row += "AC 180000\n";
            Row += "DC 180000\n";
            Row += "G0 X0 Y0\n";
            Row += "G90\n";
            Row += "G62\n";
            GcodeEditorScintilla.Text = "";
            GcodeEditorScintilla.AppendText(Row);
            GcodeEditorScintilla.AppendText(vertex.ToString());
            Row = "M30";
            // No newline follows M30, so it ends the last line of the text.
            GcodeEditorScintilla.AppendText(Row);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog lvar_OpenfileDialog = new OpenFileDialog())
            {
                try
                {
                    lvar_OpenfileDialog.Filter = "CNC files(*.ncd;*.nc)|*.ncd;*.nc|dxf files(*.dxf)|*.dxf";
                    // Cancelling the dialog also shows this failure message.
                    bool bResult = (lvar_OpenfileDialog.ShowDialog() == DialogResult.OK);
                    if (bResult == false)
                    {
                        MessageBox.Show("Open File:" + lvar_OpenfileDialog.FileName + " failed.", "Advantech Common Motion Utility");
                        return;
                    }
                    GcodeEditorScintilla.Text = "";

                    String sFilePath = lvar_OpenfileDialog.FileName;
                    // ToUpper makes .dxf and .DXF both match; every other extension is read as
                    // plain text, whatever the filter allowed.
                    if (Path.GetExtension(sFilePath).ToUpper() == ".DXF")
                    {
                        LineList.Clear();
                        ArcList.Clear();
                        LocusList.Clear();
                        LoadDXF(sFilePath);
                        // The file name is dropped so the next save asks for a new .ncd name
                        // rather than writing over the .dxf.
                        Close_DXF = true;
                        GcodeFileName = null;
                    }
                    else
                    {
                        // Encoding.Default here matches the editor encoding set in
                        // SetScintillaToCurrentOptions, whose bytes Save writes. Change these
                        // together.
                        string text = File.ReadAllText(sFilePath, System.Text.Encoding.Default);
                        GcodeEditorScintilla.Text = text;
                        // The undo history starts at the loaded text, so undo cannot blank the
                        // file, and the document counts as unmodified.
                        GcodeEditorScintilla.UndoRedo.EmptyUndoBuffer();
                        GcodeEditorScintilla.Modified = false;
                        GcodeFileName = sFilePath;
                    }
                    // The editor is unlocked for both kinds of file, and the path restarts from
                    // the current position of the display axes.
                    GcodeEditorScintilla.Enabled = true;
                    CreateImage();
                }
                finally
                {
                    if (lvar_OpenfileDialog != null)
                        lvar_OpenfileDialog.Dispose();
                }
            }
            // Reached only after the dialog returned OK, since a cancel returns earlier.
            btnSave.Enabled = true;
            btnDownload.Enabled = true;
        }

        private void SetScintillaToCurrentOptions()
        {
            try
            {
                // The horizontal scroll width is the control width less both margins and 10 px. An
                // exception stops the remaining settings without notice.
                GcodeEditorScintilla.Margins.Margin0.Width = LINE_NUMBERS_MARGIN_WIDTH;
                GcodeEditorScintilla.Margins.Margin1.Width = MARKER_MARGIN_WIDTH;
                GcodeEditorScintilla.Whitespace.Mode = ScintillaNET.WhitespaceMode.Invisible;
                GcodeEditorScintilla.LineWrapping.Mode = ScintillaNET.LineWrappingMode.None;
                GcodeEditorScintilla.EndOfLine.IsVisible = false;
                GcodeEditorScintilla.Zoom = _zoomLevel;
                GcodeEditorScintilla.Encoding = System.Text.Encoding.Default;

                //コンソールの横幅をセット
                GcodeEditorScintilla.Scrolling.HorizontalWidth = GcodeEditorScintilla.Width -
                    LINE_NUMBERS_MARGIN_WIDTH - MARKER_MARGIN_WIDTH - 10;
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Creates or truncates the file, writes it, then clears the Modified flag. Exceptions from
        /// File.Create or the write propagate to the caller, and the method returns true whenever
        /// it returns at all.
        /// </summary>
        public bool Save(string filePath)
        {
            using (FileStream fs = File.Create(filePath))
            {
                using (BinaryWriter writer = new BinaryWriter(fs, System.Text.Encoding.Default))
                {
                    // Writes every byte of RawText except the last one. The bytes go out raw, so
                    // the BinaryWriter encoding plays no part and the file keeps the editor's byte
                    // encoding.
                    writer.Write(GcodeEditorScintilla.RawText, 0, GcodeEditorScintilla.RawText.Length - 1);
                }
            }
            GcodeEditorScintilla.Modified = false;
            return true;
        }

        /// <summary>
        /// A named program is saved at once. An unnamed one asks through the dialog with .ncd as
        /// the default extension, and a cancel saves nothing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (GcodeFileName == null)
            {
                using (SaveFileDialog lvar_SavefileDialog = new SaveFileDialog())
                {
                    lvar_SavefileDialog.Filter = "CNC files (*.ncd;*.nc)|*.ncd;*.nc";
                    lvar_SavefileDialog.AddExtension = true;
                    lvar_SavefileDialog.DefaultExt = "ncd";
                    if (lvar_SavefileDialog.ShowDialog() == DialogResult.OK)
                    {
                        GcodeFileName = lvar_SavefileDialog.FileName;
                    }
                }
            }
            if (GcodeFileName != null)
            {
                Save(GcodeFileName);
                // The window title shows the saved path.
                this.Text = "Advantech Gcode Utility " + GcodeFileName.ToString();
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            Int32 tmpint = -1;
            uint tmprow = 0;

            // The job is loaded from the saved file, so the editor is saved first. If the save
            // dialog is cancelled for an unnamed program, the download fails here.
            btnSave_Click(sender, e);

            if (GcodeFileName == null)
            {
                TerminalTextBox.SelectionColor = Color.Red;
                TerminalTextBox.AppendText("Download failed.\n");
                TerminalTextBox.SelectionColor = Color.Black;
                TerminalTextBox.ScrollToCaret();
                return;
            }
            // The row is seeded with -1, which the cast turns into 0xFFFFFFFF. If the loader
            // leaves it unchanged, the error is printed without a line number; otherwise it is
            // printed with the row the loader reported.
            tmprow = (uint)tmpint;
            ErrorCode = Advantech.Motion.Motion.mAcm_GmLoadJob(GmsHandle, GcodeFileName, ref tmprow);
            tmpint = (Int32)tmprow;
            if (ErrorCode != (uint)Advantech.Motion.ErrorCode.SUCCESS)
            {
                if (tmpint != -1)
                {
                    TerminalTextBox.SelectionColor = Color.Blue;
                    // For a load error, the detail line is printed in blue and the following
                    // failure line in red.
                    TerminalTextBox.AppendText("Line " + Convert.ToString(tmpint) + ": Error Code[0x" + Convert.ToString(ErrorCode, 16) + "]:" + (Advantech.Motion.ErrorCode)ErrorCode + ".\n");
                }
                else
                {
                    TerminalTextBox.SelectionColor = Color.Blue;
                    TerminalTextBox.AppendText("Error Code[0x" + Convert.ToString(ErrorCode, 16) + "]:" + (Advantech.Motion.ErrorCode)ErrorCode + ".\n");
                }
                TerminalTextBox.SelectionColor = Color.Red;
                TerminalTextBox.AppendText("Download failed.\n");
                TerminalTextBox.SelectionColor = Color.Black;
                TerminalTextBox.ScrollToCaret();
                return;
            }
            TerminalTextBox.AppendText("Download succeeded.\n");
            TerminalTextBox.ScrollToCaret();
            // Execute is enabled again only after a successful download.
            btnExecute.Enabled = true;
            // A failed load returns before this point, leaving btnExecute and the path as they
            // were.
            CreateImage();
        }

        /// <summary>
        /// XQ is sent whatever the last state was. If the controller refuses, GMC_SUCCESS prints
        /// the code and the pause label stays unchanged.
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // The pause button text is reset only if the run was paused from this form.
            if (GMC_SUCCESS(Motion.mAcm_GmCommand(GmsHandle, "XQ")))
            {
                if (isPauseOrResume == true)
                {
                    if (Lan == "en-GB")
                    {
                        btnPause.Text = "Pause";
                    }
                    else if (Lan == "zh-CN")
                    {
                        btnPause.Text = "暂停";
                    }
                    else if (Lan == "zh-TW")
                    {
                        btnPause.Text = "暫停";
                    }
                    isPauseOrResume = false;
                }
            }
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            // uGmSystemState is the value from the last TimerProcess pass. In any state other than
            // executing, this button sends RE and shows the pause label.
            if (uGmSystemState == MTS_Executing)
            {
                // The flag and label change whether or not PS is accepted; only the printed error
                // shows a refusal.
                GMC_SUCCESS(Motion.mAcm_GmCommand(GmsHandle, "PS"));
                isPauseOrResume = true;

                if (Lan == "en-GB")
                {
                    btnPause.Text = "Resume";
                }
                else if (Lan == "zh-CN")
                {
                    btnPause.Text = "恢复";
                }
                else if (Lan == "zh-TW")
                {
                    btnPause.Text = "恢復";
                }
            }
            else
            {
                GMC_SUCCESS(Motion.mAcm_GmCommand(GmsHandle, "RE"));
                isPauseOrResume = false;

                if (Lan == "en-GB")
                {
                    btnPause.Text = "Pause";
                }
                else if (Lan == "zh-CN")
                {
                    btnPause.Text = "暂停";
                }
                else if (Lan == "zh-TW")
                {
                    btnPause.Text = "暫停";
                }
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // ST is sent at once. The state box and caret show the result on the next TimerProcess
            // pass.
            GMC_SUCCESS(Motion.mAcm_GmCommand(GmsHandle, "ST"));
        }

        private void btnPathCurve_Click(object sender, EventArgs e)
        {
            // The graph window is created once and afterwards only shown or hidden. It draws from
            // the same GMPath list this form fills.
            if (m_PathGraphFrm == null)
            {
                // Receives GMPath itself, so later points show in the graph without copying.
                m_PathGraphFrm = new PathGraph(GMPath);
                m_PathGraphFrm.Show(this);
                m_PathGraphFrm.BringToFront();
            }
            else
            {
                if (m_PathGraphFrm.Visible == true)
                {
                    m_PathGraphFrm.Visible = false;
                }
                else
                {
                    m_PathGraphFrm.Visible = true;
                    m_PathGraphFrm.BringToFront();
                }
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            GcodeFileName = null;
            // A new program starts with the first line number, so Enter-key numbering has a number
            // to continue from.
            GcodeEditorScintilla.Text = "N" + lineNumberingDialog.startNumber.ToString() + " ";
            GcodeEditorScintilla.Enabled = true;
            this.Text = "Advantech Gcode Utility";
            btnSave.Enabled = true;
            btnDownload.Enabled = true;
            // Clears the path only; gmcSystem.CurrentLocation keeps its last value until
            // CreateImage runs.
            ClearImage();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Dropping the file name makes the next save ask for one.
            GcodeFileName = null;
            // The editor is emptied but stays unlocked, and the plotted path is left as it was.
            GcodeEditorScintilla.Text = "";
        }

        /// <summary>
        /// Prints a code the caller already holds, in the same form as GMC_SUCCESS. SUCCESS prints
        /// nothing.
        /// </summary>
        private void ShowError(uint errCode)
        {
            if (errCode != (uint)Advantech.Motion.ErrorCode.SUCCESS)
            {
                TerminalTextBox.SelectionColor = Color.Red;
                TerminalTextBox.AppendText("Error Code[0x" + Convert.ToString(errCode, 16) + "]:" + (Advantech.Motion.ErrorCode)errCode + ".\n");
                TerminalTextBox.SelectionColor = Color.Black;
                TerminalTextBox.ScrollToCaret();
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            uint uSize = 0;
            uint errcode = 0;
            // Calclate the file size.
            StringBuilder vertex = new StringBuilder();
            // This first call, made with an empty builder, only asks for the job size.
            // ERR_BUFFER_SIZE_LOW leaves the needed length in uSize, and any other error ends the
            // upload here.
            errcode = Motion.mAcm_GmUploadJob(GmsHandle, vertex, ref uSize);

            if (errcode != (uint)Advantech.Motion.ErrorCode.SUCCESS)
            {
                if (errcode == ERR_BUFFER_SIZE_LOW)
                {
                    // Capacity is one character beyond uSize, e.g. a 500-character job gets 501.
                    // The second call below runs whether or not the first one succeeded.
                    vertex.Capacity = (Int32)uSize + 1;
                    vertex.EnsureCapacity(vertex.Capacity);
                }
                else
                {
                    ShowError(errcode);
                    return;
                }

            }

            // uSize is passed in again as the buffer size. On success, the builder holds the job
            // text.
            if (!GMC_SUCCESS(Motion.mAcm_GmUploadJob(GmsHandle, vertex, ref uSize)))
            {
                return;
            }

            // Replaces the editor text while GcodeFileName stays unchanged, so the next save
            // writes the uploaded job to the file last named.
            GcodeEditorScintilla.Text = vertex.ToString();
            TerminalTextBox.AppendText("Upload succeeded.\n");
            TerminalTextBox.ScrollToCaret();
            CreateImage();
        }

        private void btnOption_Click(object sender, EventArgs e)
        {
            OptionsDialog frmOptionsDialog;
            DialogResult dlgResult;

            if (uGmSystemState != MTS_Ready)
            {
                MessageBox.Show("Can not change the display axis when the system is not ready;", "Advantech Common Motion Utility");
                return;
            }

            // The dialog opens with the current axes and tracking mode already selected.
            frmOptionsDialog = new OptionsDialog(CmyAxis, AbscissaAxis, OrdinateAxis, PositionTracking);
            // Centres the dialog on this form; e.g. a 1000×800 form at (0,0) and a 400×300 dialog
            // give (300, 250).
            frmOptionsDialog.Location = new System.Drawing.Point(this.Location.X + this.Size.Width / 2
                        - frmOptionsDialog.Size.Width / 2, this.Location.Y + this.Size.Height / 2 - frmOptionsDialog.Size.Height / 2);
            dlgResult = frmOptionsDialog.ShowDialog();
            if (dlgResult == DialogResult.OK)
            {
                AbscissaAxis = frmOptionsDialog.AbscissaAxis;
                OrdinateAxis = frmOptionsDialog.OrdinateAxis;
                PositionTracking = frmOptionsDialog.PositionTracking;
                // The path restarts from the newly chosen axes' positions.
                CreateImage();
            }
        }

        private void TerminalTextBox_Enter(object sender, EventArgs e)
        {
        }

        private void TerminalTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void btnEditHelp_Click(object sender, EventArgs e)
        {
            Point pStart = new Point();

            // Created once. While the panel is visible, another click does nothing.
            if (panelGCodeEditHint == null)
            {
                panelGCodeEditHint = new GCodeEditHelpPanel();
            }

            if (panelGCodeEditHint != null && panelGCodeEditHint.Visible == false)
            {
                Point pEnd = new Point(Cursor.Position.X, Cursor.Position.Y);
                // The panel opens beside the cursor and grows in 19 integer steps of a twentieth,
                // e.g. 205 px grows 10, 20, … 194 px, then it is set to its exact size. Each Sleep
                // blocks the UI thread.
                pEnd.X += btnEditHelp.Width - 5;
                pEnd.Y -= 5;
                panelGCodeEditHint.Location = pEnd;
                panelGCodeEditHint.BringToFront();

                pStart.X = panelGCodeEditHint.Width;
                pStart.Y = panelGCodeEditHint.Height;
                panelGCodeEditHint.Width = 0;
                panelGCodeEditHint.Height = 0;
                panelGCodeEditHint.Visible = true;
                for (int i = 1; i < 20; i++)
                {
                    panelGCodeEditHint.Width = i * (pStart.X) / 20;
                    panelGCodeEditHint.Height = i * (pStart.Y) / 20;
                    panelGCodeEditHint.Refresh();
                    System.Threading.Thread.Sleep(2);
                }
                panelGCodeEditHint.Width = pStart.X;
                panelGCodeEditHint.Height = pStart.Y;
            }
        }

        private void btnTerminalHelp_Click(object sender, EventArgs e)
        {
            Point pStart = new Point();

            if (panelGMSystemCmdHelp == null)
            {
                // Created once, like the edit help panel.
                panelGMSystemCmdHelp = new GMSystemCmdHelpPanel();
            }

            if (panelGMSystemCmdHelp != null && panelGMSystemCmdHelp.Visible == false)
            {
                // Same opening as the edit help, but this panel opens above the cursor.
                Point pEnd = new Point(Cursor.Position.X, Cursor.Position.Y);
                pEnd.X += btnEditHelp.Width;
                pEnd.Y -= panelGMSystemCmdHelp.Height;
                panelGMSystemCmdHelp.Location = pEnd;
                panelGMSystemCmdHelp.BringToFront();
                pStart.X = panelGMSystemCmdHelp.Width;
                pStart.Y = panelGMSystemCmdHelp.Height;
                panelGMSystemCmdHelp.Width = 0;
                panelGMSystemCmdHelp.Height = 0;
                panelGMSystemCmdHelp.Visible = true;
                for (int i = 1; i < 20; i++)
                {
                    panelGMSystemCmdHelp.Width = i * (pStart.X) / 20;
                    panelGMSystemCmdHelp.Height = i * (pStart.Y) / 20;
                    System.Threading.Thread.Sleep(5);
                }
                panelGMSystemCmdHelp.Width = pStart.X;
                panelGMSystemCmdHelp.Height = pStart.Y;
            }

            if (panelGMSystemCmdHelp != null && panelGMSystemCmdHelp.Visible == false)
            {
                // Places the panel so its bottom-left corner sits at the help button's
                // bottom-right, using the button's position within this form.
                Point pEnd = new Point(btnTerminalHelp.Right + groupBox1.Location.X, btnTerminalHelp.Bottom + groupBox1.Location.Y - panelGMSystemCmdHelp.Height);
                panelGMSystemCmdHelp.Location = pEnd;
                panelGMSystemCmdHelp.BringToFront();

                pStart.X = panelGMSystemCmdHelp.Width;
                pStart.Y = panelGMSystemCmdHelp.Height;
                panelGMSystemCmdHelp.Width = 0;
                panelGMSystemCmdHelp.Refresh();
                panelGMSystemCmdHelp.Visible = true;
                panelGMSystemCmdHelp.Parent.Refresh();
                for (int i = 1; i < 20; i++)
                {
                    panelGMSystemCmdHelp.Width = i * (pStart.X) / 20;
                    panelGMSystemCmdHelp.Height = i * (pStart.Y) / 20;
                    panelGMSystemCmdHelp.Refresh();
                    System.Threading.Thread.Sleep(10);
                }
                panelGMSystemCmdHelp.Width = pStart.X;
                panelGMSystemCmdHelp.Height = pStart.Y;
                panelGMSystemCmdHelp.Refresh();
            }
        }

        private void btnSingleLine_Click(object sender, EventArgs e)
        {
            // SL is sent without a check of uGmSystemState; the controller decides whether it
            // applies.
            GMC_SUCCESS(Motion.mAcm_GmCommand(GmsHandle, "SL"));
        }

        private void FrmGMSystem_KeyDown(object sender, KeyEventArgs e)
        {
            Keys k = e.KeyData;
        }

        private void GcodeEditorScintilla_MarginClick(object sender, MarginClickEventArgs e)
        {
            var marginNumber = e.Margin;
            var lineClicked = e.Line;
        }

        private void GcodeEditorScintilla_StyleNeeded(object sender, StyleNeededEventArgs e)
        {
            // Styling of the requested range is done by GcodeLexer, which receives the editor
            // itself.
            GcodeLexer.StyleNeeded((Scintilla)sender, e.Range);
        }

        private void GcodeEditorScintilla_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void GcodeEditorScintilla_ModifiedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads GCode&lt;hex device number&gt;.ini beside the executable, the same file
        /// GMCSystemClose writes. A missing file leaves LoadOperateForm as it was, and any
        /// exception is shown in a message box instead of stopping the load.
        /// </summary>
        private void LoadIniFile()
        {
            try
            {
                string filestr = Application.StartupPath + "\\GCode" + string.Format("{0:X}", GCodeDeviceNum) + ".ini";
                if (File.Exists(filestr))
                    GCodeGlobalVar.LoadOperateForm = GCodeGlobalVar.GCodeInFo.ReadFromIniFile(filestr, uDeviceAxisCount);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Load IniFile Failed:" + ex.Message, "Advantech Common Motion Utility",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1);
            }
        }

        private void btn_Ppoint_Click(object sender, EventArgs e)
        {
            // Each click opens a new FormPpoint on the shared GM handle; the window is not kept by
            // this form.
            FormPpoint formPpoint = new FormPpoint(GmsHandle, GCodeGlobalVar.uAxisCount);
            formPpoint.Show();
        }

        private void GcodeEditorScintilla_KeyUp(object sender, KeyEventArgs e)
        {
            int startNumber = lineNumberingDialog.startNumber;
            int increment = 1;
            // After Enter the caret is already on the new line. The loop looks upward for the
            // nearest line starting with N and digits, and continues from it by one per line in
            // between.
            int lineCount = GcodeEditorScintilla.Caret.LineNumber;

            if (e.KeyCode == Keys.Return)
            {
                int tempNum = startNumber - increment;
                int i;
                System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex("^N[0-9]+");
                for (i = 1; i <= lineCount; i++)
                {
                    System.Text.RegularExpressions.Match m = re.Match(GcodeEditorScintilla.Lines[lineCount - i].Text.Trim());
                    if (m.Success == true)
                    {
                        // Convert.ToInt32 throws OverflowException for digits beyond the int
                        // range.
                        tempNum = Convert.ToInt32(m.ToString().Substring(1));
                        break;
                    }
                }
                tempNum += increment * i;
                string tempString = tempNum.ToString();
                tempString = "N" + tempString + " ";
                // The number and a space go in at the caret position.
                GcodeEditorScintilla.InsertText(tempString);
            }
        }

        /// <summary>
        /// Drops a leading N or n followed by digits when it stands alone before the first space;
        /// e.g. "n20  G01 X5" gives "G01 X5" and "N30" gives "". Any other line comes back trimmed.
        /// </summary>
        private string SimplifyLine(string lnText)
        {
            lnText = lnText.Trim();
            if (lnText == "") return "";
            int ind = lnText.IndexOf(" ");
            if (ind != -1)
            {
                // The first word counts as a line number only if it is wholly N or n followed by
                // at least one digit, so "N10A" stays.
                if (System.Text.RegularExpressions.Regex.IsMatch(lnText.Substring(0, ind), @"^(N|n)([0-9]{1,})$") == true)
                {
                    lnText = lnText.Substring(ind, lnText.Length - ind).Trim();
                }
            }
            else
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(lnText.Substring(0, lnText.Length), @"^(N|n)([0-9]{1,})$") == true)
                {
                    lnText = "";
                }
            }
            return lnText;
        }

        private void EditMenu_LineNumbering_Click(object sender, EventArgs e)
        {
            if (lineNumberingDialog.ShowDialog() == DialogResult.OK)
            {
                int startNumber = lineNumberingDialog.startNumber;
                int increment = lineNumberingDialog.increment;
                for (int i = 0; i < GcodeEditorScintilla.Lines.Count; i++)
                {
                    // Every line gets a number, blank ones too; e.g. start 10 and increment 5 give
                    // N10, N15, N20. Existing numbers are replaced, not kept.
                    int num = startNumber + i * increment;
                    // SimplifyLine strips any existing number first, so renumbering twice replaces
                    // the numbers instead of stacking them.
                    GcodeEditorScintilla.Lines[i].Text = "N" + num.ToString() + " " + SimplifyLine(GcodeEditorScintilla.Lines[i].Text);
                }
            }
        }

        private void GcodeEditorScintilla_KeyDown(object sender, KeyEventArgs e)
        {
            Keys k = e.KeyData;
            // Ctrl+L toggles the run-time line highlight used by TimerProcess; Ctrl+N opens
            // renumbering.
            if (k == (Keys.L | Keys.Control))
            {
                EnableHighLight = !EnableHighLight;
            }
            else if (k == (Keys.N | Keys.Control))
            {
                // Called with null sender and arguments, which that handler does not read.
                EditMenu_LineNumbering_Click(null, null);
            }
        }

        #region "General properties and variables"

        #region "General consts"
        /// <summary>
        /// Margin widths in pixels. Both are also subtracted from the editor width when the
        /// horizontal scroll width is set.
        /// </summary>
        private const int LINE_NUMBERS_MARGIN_WIDTH = 30;
        private const int MARKER_MARGIN_WIDTH = 16;
        #endregion "General consts"

        #endregion
        /// <summary>
        /// Start and step for automatic line numbering.
        /// </summary>
        public struct AutoLineNumbering
        {
            public uint uLineStartIndex;
            public uint uLineIncrease;

            /// <summary>
            /// Stores the start index and step exactly as given, with no range check.
            /// </summary>
            public AutoLineNumbering(uint startIndex, uint Increase)
            {
                uLineStartIndex = startIndex;
                uLineIncrease = Increase;
            }
        }
        private System.Windows.Forms.Button btnEditHelp;
        private System.Windows.Forms.Button btnTerminalHelp;
        private System.Windows.Forms.TextBox tbGMSState;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSingleLine;
        /// <summary>
        /// The G-code editor. It is locked until a program is opened or created, and GcodeLexer
        /// styles it through StyleNeeded.
        /// </summary>
        private ScintillaNET.Scintilla GcodeEditorScintilla;
        private System.Windows.Forms.Button btnPause;

        private System.Windows.Forms.DataGridViewTextBoxColumn Position;

        private System.Windows.Forms.Button btn_Ppoint;

    }
}
