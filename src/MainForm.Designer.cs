using MetroFramework.Forms;
using System;
using System.Drawing;

namespace VE_Map_Downloader
{
    partial class MainForm : MetroForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.TabPages = new MetroFramework.Controls.MetroTabControl();
            this.Setup = new System.Windows.Forms.TabPage();
            this.SetupLayout = new System.Windows.Forms.TableLayoutPanel();
            this.SetupMaxZoom = new MetroFramework.Controls.MetroTrackBar();
            this.SetupMaxZoomLabel = new MetroFramework.Controls.MetroLabel();
            this.SetupMinZoomLabel = new MetroFramework.Controls.MetroLabel();
            this.SetupMinZoom = new MetroFramework.Controls.MetroTrackBar();
            this.CombineMaps = new MetroFramework.Controls.MetroCheckBox();
            this.SelectArea = new System.Windows.Forms.TabPage();
            this.MapHelp = new MetroFramework.Controls.MetroLabel();
            this.Map = new GMap.NET.WindowsForms.GMapControl();
            this.Download = new System.Windows.Forms.TabPage();
            this.DownloadLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.AbortButtonLayout = new System.Windows.Forms.TableLayoutPanel();
            this.DownloadButton = new MetroFramework.Controls.MetroButton();
            this.StatusPercent = new MetroFramework.Controls.MetroLabel();
            this.StatusTime = new MetroFramework.Controls.MetroLabel();
            this.StatusTileNumber = new MetroFramework.Controls.MetroLabel();
            this.ProgressLayout = new System.Windows.Forms.TableLayoutPanel();
            this.Progress = new MetroFramework.Controls.MetroProgressBar();
            this.Save = new MetroFramework.Controls.MetroTabPage();
            this.SaveLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SaveStatusPercent = new MetroFramework.Controls.MetroLabel();
            this.SaveProgressLayout = new System.Windows.Forms.TableLayoutPanel();
            this.SaveProgress = new MetroFramework.Controls.MetroProgressBar();
            this.SaveButtonLayout = new System.Windows.Forms.TableLayoutPanel();
            this.SaveMaps = new MetroFramework.Controls.MetroButton();
            this.SaveSpacer = new MetroFramework.Controls.MetroLabel();
            this.SaveHelp = new MetroFramework.Controls.MetroLabel();
            this.TabPages.SuspendLayout();
            this.Setup.SuspendLayout();
            this.SetupLayout.SuspendLayout();
            this.SelectArea.SuspendLayout();
            this.Download.SuspendLayout();
            this.DownloadLayoutPanel.SuspendLayout();
            this.AbortButtonLayout.SuspendLayout();
            this.ProgressLayout.SuspendLayout();
            this.Save.SuspendLayout();
            this.SaveLayoutPanel.SuspendLayout();
            this.SaveProgressLayout.SuspendLayout();
            this.SaveButtonLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabPages
            // 
            this.TabPages.Controls.Add(this.Setup);
            this.TabPages.Controls.Add(this.SelectArea);
            this.TabPages.Controls.Add(this.Download);
            this.TabPages.Controls.Add(this.Save);
            this.TabPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabPages.FontSize = MetroFramework.MetroTabControlSize.Tall;
            this.TabPages.Location = new System.Drawing.Point(3, 60);
            this.TabPages.Name = "TabPages";
            this.TabPages.SelectedIndex = 0;
            this.TabPages.Size = new System.Drawing.Size(711, 398);
            this.TabPages.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.TabPages.TabIndex = 0;
            this.TabPages.UseSelectable = true;
            this.TabPages.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabPages_Selected);
            // 
            // Setup
            // 
            this.Setup.BackColor = System.Drawing.Color.Transparent;
            this.Setup.Controls.Add(this.SetupLayout);
            this.Setup.Location = new System.Drawing.Point(4, 44);
            this.Setup.Name = "Setup";
            this.Setup.Size = new System.Drawing.Size(703, 350);
            this.Setup.TabIndex = 0;
            this.Setup.Text = "1. Setup   ";
            // 
            // SetupLayout
            // 
            this.SetupLayout.ColumnCount = 2;
            this.SetupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.SetupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.SetupLayout.Controls.Add(this.SetupMaxZoom, 1, 1);
            this.SetupLayout.Controls.Add(this.SetupMaxZoomLabel, 0, 1);
            this.SetupLayout.Controls.Add(this.SetupMinZoomLabel, 0, 0);
            this.SetupLayout.Controls.Add(this.SetupMinZoom, 1, 0);
            this.SetupLayout.Controls.Add(this.CombineMaps, 0, 2);
            this.SetupLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupLayout.Location = new System.Drawing.Point(0, 0);
            this.SetupLayout.Name = "SetupLayout";
            this.SetupLayout.RowCount = 5;
            this.SetupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.SetupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.SetupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.SetupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.SetupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.SetupLayout.Size = new System.Drawing.Size(703, 350);
            this.SetupLayout.TabIndex = 2;
            // 
            // SetupMaxZoom
            // 
            this.SetupMaxZoom.BackColor = System.Drawing.Color.Transparent;
            this.SetupMaxZoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupMaxZoom.Location = new System.Drawing.Point(354, 73);
            this.SetupMaxZoom.Maximum = 18;
            this.SetupMaxZoom.Minimum = 1;
            this.SetupMaxZoom.Name = "SetupMaxZoom";
            this.SetupMaxZoom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.SetupMaxZoom.Size = new System.Drawing.Size(346, 64);
            this.SetupMaxZoom.TabIndex = 5;
            this.SetupMaxZoom.Text = "MaxZoom";
            this.SetupMaxZoom.Value = 18;
            this.SetupMaxZoom.ValueChanged += new System.EventHandler(this.SetupMaxZoom_ValueChanged);
            this.SetupMaxZoom.Scroll += new System.Windows.Forms.ScrollEventHandler(this.SetupMaxZoom_Scroll);
            // 
            // SetupMaxZoomLabel
            // 
            this.SetupMaxZoomLabel.AutoSize = true;
            this.SetupMaxZoomLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupMaxZoomLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.SetupMaxZoomLabel.Location = new System.Drawing.Point(3, 70);
            this.SetupMaxZoomLabel.Name = "SetupMaxZoomLabel";
            this.SetupMaxZoomLabel.Size = new System.Drawing.Size(345, 70);
            this.SetupMaxZoomLabel.TabIndex = 3;
            this.SetupMaxZoomLabel.Text = "Maximum Zoom Level (18)";
            this.SetupMaxZoomLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SetupMinZoomLabel
            // 
            this.SetupMinZoomLabel.AutoSize = true;
            this.SetupMinZoomLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupMinZoomLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.SetupMinZoomLabel.Location = new System.Drawing.Point(3, 0);
            this.SetupMinZoomLabel.Name = "SetupMinZoomLabel";
            this.SetupMinZoomLabel.Size = new System.Drawing.Size(345, 70);
            this.SetupMinZoomLabel.TabIndex = 2;
            this.SetupMinZoomLabel.Text = "Minimum Zoom Level (1)";
            this.SetupMinZoomLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SetupMinZoom
            // 
            this.SetupMinZoom.BackColor = System.Drawing.Color.Transparent;
            this.SetupMinZoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupMinZoom.Location = new System.Drawing.Point(354, 3);
            this.SetupMinZoom.Maximum = 18;
            this.SetupMinZoom.Minimum = 1;
            this.SetupMinZoom.Name = "SetupMinZoom";
            this.SetupMinZoom.Size = new System.Drawing.Size(346, 64);
            this.SetupMinZoom.TabIndex = 4;
            this.SetupMinZoom.Text = "MinZoom";
            this.SetupMinZoom.Value = 1;
            this.SetupMinZoom.ValueChanged += new System.EventHandler(this.SetupMinZoom_ValueChanged);
            this.SetupMinZoom.Scroll += new System.Windows.Forms.ScrollEventHandler(this.SetupMinZoom_Scroll);
            // 
            // CombineMaps
            // 
            this.CombineMaps.AutoSize = true;
            this.CombineMaps.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SetupLayout.SetColumnSpan(this.CombineMaps, 2);
            this.CombineMaps.Cursor = System.Windows.Forms.Cursors.Default;
            this.CombineMaps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CombineMaps.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.CombineMaps.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.CombineMaps.Location = new System.Drawing.Point(3, 143);
            this.CombineMaps.Name = "CombineMaps";
            this.CombineMaps.Size = new System.Drawing.Size(697, 64);
            this.CombineMaps.TabIndex = 6;
            this.CombineMaps.Text = "Combine Maps (Combines new data with existing cache)";
            this.CombineMaps.UseSelectable = true;
            // 
            // SelectArea
            // 
            this.SelectArea.BackColor = System.Drawing.Color.Transparent;
            this.SelectArea.Controls.Add(this.MapHelp);
            this.SelectArea.Controls.Add(this.Map);
            this.SelectArea.Location = new System.Drawing.Point(4, 44);
            this.SelectArea.Name = "SelectArea";
            this.SelectArea.Size = new System.Drawing.Size(703, 350);
            this.SelectArea.TabIndex = 1;
            this.SelectArea.Text = "2. Select Area   ";
            // 
            // MapHelp
            // 
            this.MapHelp.AutoSize = true;
            this.MapHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MapHelp.Location = new System.Drawing.Point(0, 0);
            this.MapHelp.Margin = new System.Windows.Forms.Padding(0);
            this.MapHelp.Name = "MapHelp";
            this.MapHelp.Size = new System.Drawing.Size(427, 19);
            this.MapHelp.TabIndex = 3;
            this.MapHelp.Text = "Press and hold the \'ALT\' key to select an area of the map. (Click to hide)";
            this.MapHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MapHelp.UseCustomBackColor = true;
            this.MapHelp.Click += new System.EventHandler(this.MapHelp_Click);
            // 
            // Map
            // 
            this.Map.Bearing = 0F;
            this.Map.CanDragMap = true;
            this.Map.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Map.EmptyTileColor = System.Drawing.Color.White;
            this.Map.GrayScaleMode = false;
            this.Map.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShowHelperLines;
            this.Map.LevelsKeepInMemmory = 5;
            this.Map.Location = new System.Drawing.Point(0, 0);
            this.Map.MarkersEnabled = false;
            this.Map.MaxZoom = 18;
            this.Map.MinZoom = 2;
            this.Map.MouseWheelZoomEnabled = true;
            this.Map.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
            this.Map.Name = "Map";
            this.Map.NegativeMode = false;
            this.Map.PolygonsEnabled = true;
            this.Map.RetryLoadTile = 0;
            this.Map.RoutesEnabled = true;
            this.Map.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
            this.Map.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
            this.Map.ShowTileGridLines = false;
            this.Map.Size = new System.Drawing.Size(703, 350);
            this.Map.TabIndex = 2;
            this.Map.Zoom = 2D;
            this.Map.OnSelectionChange += new GMap.NET.WindowsForms.SelectionChange(this.Map_OnSelectionChange);
            this.Map.DoubleClick += new System.EventHandler(this.Map_DoubleClick);
            this.Map.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Map_KeyDown);
            this.Map.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Map_KeyUp);
            this.Map.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Map_MouseClick);
            // 
            // Download
            // 
            this.Download.BackColor = System.Drawing.Color.Transparent;
            this.Download.Controls.Add(this.DownloadLayoutPanel);
            this.Download.Location = new System.Drawing.Point(4, 44);
            this.Download.Name = "Download";
            this.Download.Padding = new System.Windows.Forms.Padding(3);
            this.Download.Size = new System.Drawing.Size(703, 350);
            this.Download.TabIndex = 2;
            this.Download.Text = "3. Download   ";
            // 
            // DownloadLayoutPanel
            // 
            this.DownloadLayoutPanel.ColumnCount = 1;
            this.DownloadLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.DownloadLayoutPanel.Controls.Add(this.AbortButtonLayout, 0, 4);
            this.DownloadLayoutPanel.Controls.Add(this.StatusPercent, 0, 2);
            this.DownloadLayoutPanel.Controls.Add(this.StatusTime, 0, 1);
            this.DownloadLayoutPanel.Controls.Add(this.StatusTileNumber, 0, 0);
            this.DownloadLayoutPanel.Controls.Add(this.ProgressLayout, 0, 3);
            this.DownloadLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DownloadLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.DownloadLayoutPanel.Name = "DownloadLayoutPanel";
            this.DownloadLayoutPanel.RowCount = 5;
            this.DownloadLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.DownloadLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.DownloadLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.DownloadLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.DownloadLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.DownloadLayoutPanel.Size = new System.Drawing.Size(697, 344);
            this.DownloadLayoutPanel.TabIndex = 3;
            // 
            // AbortButtonLayout
            // 
            this.AbortButtonLayout.ColumnCount = 1;
            this.AbortButtonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.AbortButtonLayout.Controls.Add(this.DownloadButton, 0, 1);
            this.AbortButtonLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AbortButtonLayout.Location = new System.Drawing.Point(3, 275);
            this.AbortButtonLayout.Name = "AbortButtonLayout";
            this.AbortButtonLayout.RowCount = 3;
            this.AbortButtonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.AbortButtonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.AbortButtonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.AbortButtonLayout.Size = new System.Drawing.Size(691, 66);
            this.AbortButtonLayout.TabIndex = 8;
            // 
            // DownloadButton
            // 
            this.DownloadButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DownloadButton.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.DownloadButton.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.DownloadButton.Location = new System.Drawing.Point(3, 16);
            this.DownloadButton.Name = "DownloadButton";
            this.DownloadButton.Size = new System.Drawing.Size(685, 34);
            this.DownloadButton.TabIndex = 0;
            this.DownloadButton.Text = "Download";
            this.DownloadButton.UseSelectable = true;
            this.DownloadButton.Click += new System.EventHandler(this.DownloadButton_Click);
            // 
            // StatusPercent
            // 
            this.StatusPercent.AutoSize = true;
            this.StatusPercent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatusPercent.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.StatusPercent.Location = new System.Drawing.Point(3, 136);
            this.StatusPercent.Name = "StatusPercent";
            this.StatusPercent.Size = new System.Drawing.Size(691, 68);
            this.StatusPercent.TabIndex = 4;
            this.StatusPercent.Text = "12% Complete";
            this.StatusPercent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // StatusTime
            // 
            this.StatusTime.AutoSize = true;
            this.StatusTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatusTime.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.StatusTime.Location = new System.Drawing.Point(3, 68);
            this.StatusTime.Name = "StatusTime";
            this.StatusTime.Size = new System.Drawing.Size(691, 68);
            this.StatusTime.TabIndex = 3;
            this.StatusTime.Text = "(Approximately 22 hours 14 minutes remaining)";
            this.StatusTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // StatusTileNumber
            // 
            this.StatusTileNumber.AutoSize = true;
            this.StatusTileNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatusTileNumber.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.StatusTileNumber.Location = new System.Drawing.Point(3, 0);
            this.StatusTileNumber.Name = "StatusTileNumber";
            this.StatusTileNumber.Size = new System.Drawing.Size(691, 68);
            this.StatusTileNumber.TabIndex = 2;
            this.StatusTileNumber.Text = "Downloading 1 of 252383 Map Tiles";
            this.StatusTileNumber.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // ProgressLayout
            // 
            this.ProgressLayout.ColumnCount = 1;
            this.ProgressLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ProgressLayout.Controls.Add(this.Progress, 0, 1);
            this.ProgressLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProgressLayout.Location = new System.Drawing.Point(3, 207);
            this.ProgressLayout.Name = "ProgressLayout";
            this.ProgressLayout.RowCount = 3;
            this.ProgressLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ProgressLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.ProgressLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ProgressLayout.Size = new System.Drawing.Size(691, 62);
            this.ProgressLayout.TabIndex = 7;
            // 
            // Progress
            // 
            this.Progress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Progress.Location = new System.Drawing.Point(3, 14);
            this.Progress.Maximum = 10000;
            this.Progress.Name = "Progress";
            this.Progress.Size = new System.Drawing.Size(685, 34);
            this.Progress.TabIndex = 7;
            // 
            // Save
            // 
            this.Save.Controls.Add(this.SaveLayoutPanel);
            this.Save.HorizontalScrollbarBarColor = true;
            this.Save.HorizontalScrollbarHighlightOnWheel = false;
            this.Save.HorizontalScrollbarSize = 10;
            this.Save.Location = new System.Drawing.Point(4, 44);
            this.Save.Name = "Save";
            this.Save.Padding = new System.Windows.Forms.Padding(3);
            this.Save.Size = new System.Drawing.Size(703, 350);
            this.Save.TabIndex = 3;
            this.Save.Text = "4. Save   ";
            this.Save.VerticalScrollbarBarColor = true;
            this.Save.VerticalScrollbarHighlightOnWheel = false;
            this.Save.VerticalScrollbarSize = 10;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // SaveLayoutPanel
            // 
            this.SaveLayoutPanel.BackColor = System.Drawing.Color.White;
            this.SaveLayoutPanel.ColumnCount = 1;
            this.SaveLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SaveLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.SaveLayoutPanel.Controls.Add(this.SaveStatusPercent, 0, 2);
            this.SaveLayoutPanel.Controls.Add(this.SaveProgressLayout, 0, 3);
            this.SaveLayoutPanel.Controls.Add(this.SaveButtonLayout, 0, 4);
            this.SaveLayoutPanel.Controls.Add(this.SaveSpacer, 0, 1);
            this.SaveLayoutPanel.Controls.Add(this.SaveHelp, 0, 0);
            this.SaveLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SaveLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.SaveLayoutPanel.Name = "SaveLayoutPanel";
            this.SaveLayoutPanel.RowCount = 5;
            this.SaveLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.SaveLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.SaveLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.SaveLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.SaveLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.SaveLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.SaveLayoutPanel.Size = new System.Drawing.Size(697, 344);
            this.SaveLayoutPanel.TabIndex = 3;
            // 
            // SaveStatusPercent
            // 
            this.SaveStatusPercent.AutoSize = true;
            this.SaveStatusPercent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SaveStatusPercent.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.SaveStatusPercent.Location = new System.Drawing.Point(3, 136);
            this.SaveStatusPercent.Name = "SaveStatusPercent";
            this.SaveStatusPercent.Size = new System.Drawing.Size(691, 68);
            this.SaveStatusPercent.TabIndex = 11;
            this.SaveStatusPercent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // SaveProgressLayout
            // 
            this.SaveProgressLayout.ColumnCount = 1;
            this.SaveProgressLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SaveProgressLayout.Controls.Add(this.SaveProgress, 0, 1);
            this.SaveProgressLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SaveProgressLayout.Location = new System.Drawing.Point(3, 207);
            this.SaveProgressLayout.Name = "SaveProgressLayout";
            this.SaveProgressLayout.RowCount = 3;
            this.SaveProgressLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.SaveProgressLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.SaveProgressLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.SaveProgressLayout.Size = new System.Drawing.Size(691, 62);
            this.SaveProgressLayout.TabIndex = 10;
            // 
            // SaveProgress
            // 
            this.SaveProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SaveProgress.Location = new System.Drawing.Point(3, 14);
            this.SaveProgress.Name = "SaveProgress";
            this.SaveProgress.Size = new System.Drawing.Size(685, 34);
            this.SaveProgress.TabIndex = 7;
            // 
            // SaveButtonLayout
            // 
            this.SaveButtonLayout.BackColor = System.Drawing.Color.White;
            this.SaveButtonLayout.ColumnCount = 1;
            this.SaveButtonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SaveButtonLayout.Controls.Add(this.SaveMaps, 0, 1);
            this.SaveButtonLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SaveButtonLayout.Location = new System.Drawing.Point(3, 275);
            this.SaveButtonLayout.Name = "SaveButtonLayout";
            this.SaveButtonLayout.RowCount = 3;
            this.SaveButtonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.SaveButtonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.SaveButtonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.SaveButtonLayout.Size = new System.Drawing.Size(691, 66);
            this.SaveButtonLayout.TabIndex = 9;
            // 
            // SaveMaps
            // 
            this.SaveMaps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SaveMaps.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.SaveMaps.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.SaveMaps.Location = new System.Drawing.Point(3, 16);
            this.SaveMaps.Name = "SaveMaps";
            this.SaveMaps.Size = new System.Drawing.Size(685, 34);
            this.SaveMaps.TabIndex = 0;
            this.SaveMaps.Text = "Save Maps";
            this.SaveMaps.UseSelectable = true;
            this.SaveMaps.Click += new System.EventHandler(this.SaveMaps_Click);
            // 
            // SaveSpacer
            // 
            this.SaveSpacer.AutoSize = true;
            this.SaveSpacer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SaveSpacer.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.SaveSpacer.Location = new System.Drawing.Point(3, 68);
            this.SaveSpacer.Name = "SaveSpacer";
            this.SaveSpacer.Size = new System.Drawing.Size(691, 68);
            this.SaveSpacer.TabIndex = 3;
            this.SaveSpacer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SaveHelp
            // 
            this.SaveHelp.AutoSize = true;
            this.SaveHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SaveHelp.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.SaveHelp.Location = new System.Drawing.Point(3, 0);
            this.SaveHelp.Name = "SaveHelp";
            this.SaveHelp.Size = new System.Drawing.Size(691, 68);
            this.SaveHelp.TabIndex = 2;
            this.SaveHelp.Text = "Click \'Save Maps\' to select a file path.";
            this.SaveHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 461);
            this.Controls.Add(this.TabPages);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(3, 60, 3, 3);
            this.Text = "SYLAFEN Map Downloader";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.TabPages.ResumeLayout(false);
            this.Setup.ResumeLayout(false);
            this.SetupLayout.ResumeLayout(false);
            this.SetupLayout.PerformLayout();
            this.SelectArea.ResumeLayout(false);
            this.SelectArea.PerformLayout();
            this.Download.ResumeLayout(false);
            this.DownloadLayoutPanel.ResumeLayout(false);
            this.DownloadLayoutPanel.PerformLayout();
            this.AbortButtonLayout.ResumeLayout(false);
            this.ProgressLayout.ResumeLayout(false);
            this.Save.ResumeLayout(false);
            this.SaveLayoutPanel.ResumeLayout(false);
            this.SaveLayoutPanel.PerformLayout();
            this.SaveProgressLayout.ResumeLayout(false);
            this.SaveButtonLayout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroTabControl TabPages;
        private System.Windows.Forms.TabPage SelectArea;
        private System.Windows.Forms.TabPage Setup;
        private System.Windows.Forms.TabPage Download;
        private System.Windows.Forms.TableLayoutPanel SetupLayout;
        private MetroFramework.Controls.MetroLabel StatusTileNumber;
        private MetroFramework.Controls.MetroLabel SetupMaxZoomLabel;
        private MetroFramework.Controls.MetroLabel SetupMinZoomLabel;
        private GMap.NET.WindowsForms.GMapControl Map;
        private MetroFramework.Controls.MetroTrackBar SetupMaxZoom;
        private MetroFramework.Controls.MetroTrackBar SetupMinZoom;
        private MetroFramework.Controls.MetroTabPage Save;
        private MetroFramework.Controls.MetroLabel StatusTime;
        private MetroFramework.Controls.MetroLabel StatusPercent;
        private MetroFramework.Controls.MetroCheckBox CombineMaps;
        private MetroFramework.Controls.MetroLabel MapHelp;
        private System.Windows.Forms.TableLayoutPanel SaveLayoutPanel;
        private MetroFramework.Controls.MetroLabel SaveSpacer;
        private MetroFramework.Controls.MetroLabel SaveHelp;
        private System.Windows.Forms.TableLayoutPanel SaveButtonLayout;
        private MetroFramework.Controls.MetroButton SaveMaps;
        private System.Windows.Forms.TableLayoutPanel DownloadLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel AbortButtonLayout;
        private MetroFramework.Controls.MetroButton DownloadButton;
        private System.Windows.Forms.TableLayoutPanel ProgressLayout;
        private MetroFramework.Controls.MetroProgressBar Progress;
        private System.Windows.Forms.TableLayoutPanel SaveProgressLayout;
        private MetroFramework.Controls.MetroProgressBar SaveProgress;
        private MetroFramework.Controls.MetroLabel SaveStatusPercent;
    }
}
