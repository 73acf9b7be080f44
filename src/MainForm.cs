/*
 * Downloads map tiles for a rectangle chosen on the map, at each zoom level in a chosen range,
 * into the map's on-disk cache, then copies the cache database to a file the user picks.
 * DownloadButton_Click hands the selection to Start, which runs MapWorker_DoWork on a
 * BackgroundWorker; the worker first counts every tile in the range, then fetches them one by one
 * through CacheTiles. The worker and a 250 ms UI timer share the tile counters: the worker writes
 * them and the timer reads them to draw the progress bar, counts and time left. While a download
 * runs, the other tabs are disabled until the worker completes or the user cancels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using GMap.NET;
using GMap.NET.MapProviders;

using MetroFramework.Forms;

namespace VE_Map_Downloader
{
    public partial class MainForm : MetroForm
    {
        #region Variables

        /// <summary>
        /// Set by Start and used by the tile counting and download methods to turn coordinates into
        /// tile positions and to list overlays.
        /// </summary>
        GMapProvider MapProvider = null;
        /// <summary>
        /// The worker's copy of the selection, set in Start before the worker runs.
        /// </summary>
        RectLatLng MapArea;
        /// <summary>
        /// Stays null until the user draws a selection; DownloadButton_Click will not start a
        /// download while it is null.
        /// </summary>
        RectLatLng? SelectedArea = null;
        public readonly Queue<GPoint> CachedTiles = new Queue<GPoint>();

        BackgroundWorker MapWorker = new BackgroundWorker();
        Timer StatusUpdate = new System.Windows.Forms.Timer();
        /// <summary>
        /// Reset just before the download phase, so the time spent counting tiles is left out of
        /// the remaining-time estimate.
        /// </summary>
        DateTime DownloadStarted = DateTime.Now;
        /// <summary>
        /// TilesToDownload, TilesDownloaded and TilesFailed are written by the worker thread and by
        /// the buttons, and read by StatusUpdate_Tick to choose what the status labels show.
        /// </summary>
        Int64 TilesToDownload = 0;
        Int64 TilesDownloaded = 0;
        Int64 TilesFailed = 0;

        #endregion

        #region Form Events

        public MainForm()
        {
            InitializeComponent();

            // Setup Background Worker
            MapWorker.WorkerReportsProgress = true;
            MapWorker.WorkerSupportsCancellation = true;
            MapWorker.ProgressChanged += MapWorker_ProgressChanged;
            MapWorker.DoWork += MapWorker_DoWork;
            MapWorker.RunWorkerCompleted += MapWorker_RunWorkerCompleted;

            // Setup Update Timer
            StatusUpdate.Interval = 250;
            StatusUpdate.Tick += StatusUpdate_Tick;
            // The timer runs for the whole life of the form, so the labels follow the counters
            // whether or not a download is running.
            StatusUpdate.Enabled = true;

            // Setup GMAP
            GMaps.Instance.Mode = GMap.NET.AccessMode.ServerAndCache;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Setup Map
            Map.MapProvider = GoogleHybridMapProvider.Instance;
            // The trailing backslash matters: the worker and SaveMaps_Click append "TileDBv5..."
            // directly to this path.
            Map.CacheLocation = Environment.ExpandEnvironmentVariables(@"%AppData%\SYLAFEN Map Downloader\Maps\");
            Map.Manager.Mode = GMap.NET.AccessMode.ServerAndCache;
            Map.MarkersEnabled = false;
            Map.ShowCenter = false;
            Map.DragButton = MouseButtons.Left;
            Map.SelectionPen.Color = Color.FromArgb(192, 0, 174, 219);
            Map.SelectionPen.Width = 1;
            Map.SelectedAreaFillColor = Color.FromArgb(64, 0, 174, 219);
            Map.MapProvider.Copyright = "";
        }

        #endregion

        #region Threading

        /// <summary>
        /// Picks one of three displays from the counters. While TilesToDownload is above zero a
        /// download is in progress. When it is zero but TilesDownloaded is not, a finished download
        /// is shown as complete. When both are zero, the idle prompt is shown. Completion clears
        /// only TilesToDownload, and cancelling clears both, which is how each state is reached.
        /// </summary>
        private void StatusUpdate_Tick(object sender, EventArgs e)
        {
            if (TilesToDownload > 0)
            {
                // Scaled to Progress.Maximum, 10000, so the bar moves in hundredths of a percent.
                // For example, 250 of 1000 tiles gives 2500, shown as "25.00% Complete".
                double Percentage = (double)TilesDownloaded / TilesToDownload * Progress.Maximum;
                if (TilesDownloaded == 0)
                {
                    Progress.Value = 0;
                    StatusTileNumber.Text = "Downloading 0 of " + TilesToDownload.ToString("N0") + " Map Tiles.";
                    StatusTime.Text = "Calculating remaining time...";
                    StatusPercent.Text = "0% Complete";
                    Update();
                }
                else
                {
                    var ElapsedTime = DateTime.Now - DownloadStarted;
                    // Time per tile counts only successful tiles, and the remaining count leaves
                    // out failed ones. Example: 100 tiles done in 50 s gives 500 ms each; with
                    // 1000 in total and none failed, 900 × 500 ms = 450 s, shown as 0 hours 7
                    // minutes 30 seconds.
                    var MillisecondsPerTile = ElapsedTime.TotalMilliseconds / TilesDownloaded;
                    var RemainingTime = TimeSpan.FromMilliseconds(MillisecondsPerTile * (TilesToDownload - TilesDownloaded - TilesFailed));
                    Progress.Value = (int)Percentage;
                    StatusTileNumber.Text = "Downloading " + TilesDownloaded.ToString("N0") + " of " + TilesToDownload.ToString("N0") + " Map Tiles.";
                    StatusTime.Text = string.Format("(Approximately {0:D1} hours {1:D1} minutes {2:D1} seconds remaining)", (int)RemainingTime.TotalHours, RemainingTime.Minutes, RemainingTime.Seconds);
                    StatusPercent.Text = (Percentage / 100).ToString("N2") + "% Complete";
                    Update();
                }
            }
            else if (TilesDownloaded > 0)
            {
                Progress.Value = Progress.Maximum;
                StatusTileNumber.Text = "Download Complete";
                StatusTime.Text = "";
                StatusPercent.Text = "100% Complete";
            }
            else
            {
                Progress.Value = 0;
                StatusTileNumber.Text = "Click 'Download' to start.";
                StatusTime.Text = "";
                StatusPercent.Text = "";
                Update();
            }
        }


        private void MapWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The loop body always ends at the final break, so it runs at most once; a
            // cancellation already pending skips the whole job and returns the current count.
            while (!MapWorker.CancellationPending)
            {
                int MinZoom = SetupMinZoom.Value;
                int MaxZoom = SetupMaxZoom.Value;

                if (!CombineMaps.Checked)
                {
                    // Clear old maps
                    string CacheLocation = Map.CacheLocation;
                    // The cache location is cleared while its TileDBv5 folder is deleted and
                    // restored afterwards. Any delete error, such as a missing folder, is ignored,
                    // so the download goes on with whatever cache remains.
                    Map.CacheLocation = null;
                    try
                    {
                        Directory.Delete(CacheLocation + "TileDBv5", true);
                    }
                    catch (Exception) { }
                    Map.CacheLocation = CacheLocation;
                }

                // Count Tiles
                TilesToDownload = 0;
                TilesDownloaded = 0;
                // All zoom levels are counted before any download starts, so the total is fixed
                // before progress is shown; until then the status shows 0 of the tiles counted so
                // far, not the last download's count. GetAreaTileCount adds to TilesToDownload
                // itself, and its return value is not used here.
                bool Cancelled = false;
                for (int ZoomLevel = MinZoom; ZoomLevel <= MaxZoom; ZoomLevel++)
                {
                    GetAreaTileCount(MapArea, ZoomLevel, 0);
                    if (MapWorker.CancellationPending)
                    {
                        Cancelled = true;
                        break;
                    }
                }

                if (!Cancelled)
                {
                    // Run Download
                    TilesFailed = 0;
                    DownloadStarted = DateTime.Now;
                    for (int ZoomLevel = MinZoom; ZoomLevel <= MaxZoom; ZoomLevel++)
                    {
                        DownloadArea(MapArea, ZoomLevel, 0);
                        if (MapWorker.CancellationPending)
                        {
                            break;
                        }
                    }
                }

                // A cancel during either phase zeroes both counters, so the tiles already added by
                // GetAreaTileCount are not shown as a total.
                if (MapWorker.CancellationPending)
                {
                    TilesToDownload = 0;
                    TilesDownloaded = 0;
                }
                break;
            }

            // The result is not read by MapWorker_RunWorkerCompleted.
            e.Result = TilesDownloaded;
        }

        /// <summary>
        /// Undoes the cache settings that Start changed for the download, unlocks the tabs and
        /// zeroes TilesToDownload. If any tile succeeded, the timer then shows the completed state.
        /// </summary>
        private void MapWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            GMaps.Instance.UseMemoryCache = true;
            GMaps.Instance.CacheOnIdleRead = true;
            GMaps.Instance.BoostCacheEngine = false;
            MapWorker.Dispose();
            DownloadButton.Text = "Download";
            Setup.Enabled = true;
            SelectArea.Enabled = true;
            Save.Enabled = true;
            TilesToDownload = 0;
        }

        private void MapWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Does nothing while the worker is busy. While a download runs it turns off the memory
        /// cache and idle cache reads and turns on the boost setting; completion turns them back.
        /// </summary>
        public void Start(RectLatLng area, GMapProvider provider)
        {
            if (!MapWorker.IsBusy)
            {
                StatusTileNumber.Text = "";
                StatusTime.Text = "";
                StatusPercent.Text = "";
                Progress.Value = 0;
                MapArea = area;
                MapProvider = provider;
                GMaps.Instance.UseMemoryCache = false;
                GMaps.Instance.CacheOnIdleRead = false;
                GMaps.Instance.BoostCacheEngine = true;
                MapWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Requests cancellation of the worker and of any tile caching in progress. The worker
        /// checks the flag once per tile, so it may still be running when this returns; zeroing the
        /// counters puts the timer back into its idle display at once.
        /// </summary>
        public void Stop()
        {
            if (MapWorker.IsBusy)
            {
                MapWorker.CancelAsync();
            }
            GMaps.Instance.CancelTileCaching();
            TilesToDownload = 0;
            TilesDownloaded = 0;
        }

        #endregion

        #region Tasks

        /// <summary>
        /// Returns true only when every overlay of the provider gave back an image for this tile.
        /// The first overlay that returns null makes it false, and the tile is then counted as
        /// failed. A provider with no overlays always returns true.
        /// </summary>
        bool CacheTiles(int ZoomLevel, GPoint Position)
        {
            GSize MaxOfTiles = MapProvider.Projection.GetTileMatrixMaxXY(ZoomLevel);
            foreach (var overlay in MapProvider.Overlays)
            {
                Exception e;
                if (overlay.InvertedAxisY)
                {
                    // Overlays with an inverted Y axis number rows from the other edge. The row
                    // becomes the matrix's maximum Y minus Y, so with a maximum of 3, row 1 is
                    // asked for as row 3 − 1 = 2.
                    if (Map.Manager.GetImageFrom(overlay, new GPoint(Position.X, MaxOfTiles.Height - Position.Y), ZoomLevel, out e) == null) return false;
                }
                else
                {
                    if (Map.Manager.GetImageFrom(overlay, Position, ZoomLevel, out e) == null) return false;
                }

                if (e != null)
                {
                    Console.WriteLine(e.Message);
                }
            }

            return true;
        }

        /// <summary>
        /// Converts both corners to pixels and then to tile positions, and counts the inclusive
        /// grid between them, widened by padding on every side. Example: corners (10,20) and
        /// (12,21) with padding 0 give 3 × 2 = 6 tiles. Each tile is also added straight to
        /// TilesToDownload. If cancellation is noticed, it returns 0 but leaves those increments in
        /// place.
        /// </summary>
        public long GetAreaTileCount(RectLatLng rect, int zoom, int padding)
        {
            long count = 0;

            GPoint p1 = MapProvider.Projection.FromPixelToTileXY(MapProvider.Projection.FromLatLngToPixel(rect.LocationTopLeft, zoom));
            GPoint p2 = MapProvider.Projection.FromPixelToTileXY(MapProvider.Projection.FromLatLngToPixel(rect.LocationRightBottom, zoom));
            for (long x = p1.X - padding; x <= (p2.X + padding); x++)
            {
                for (long y = p1.Y - padding; y <= (p2.Y + padding); y++)
                {
                    count++;
                    TilesToDownload++;

                    if (MapWorker.CancellationPending) return 0;
                }
            }

            return count;
        }

        /// <summary>
        /// Walks the same tile grid as GetAreaTileCount, so the totals match the count phase. Each
        /// tile adds to the shared counters as it finishes. On cancellation it returns (0, 0),
        /// although the shared counters keep what was already added.
        /// </summary>
        public Tuple<long, long> DownloadArea(RectLatLng rect, int zoom, int padding)
        {
            long countOk = 0;
            long countFailed = 0;

            GPoint p1 = MapProvider.Projection.FromPixelToTileXY(MapProvider.Projection.FromLatLngToPixel(rect.LocationTopLeft, zoom));
            GPoint p2 = MapProvider.Projection.FromPixelToTileXY(MapProvider.Projection.FromLatLngToPixel(rect.LocationRightBottom, zoom));
            for (long x = p1.X - padding; x <= (p2.X + padding); x++)
            {
                for (long y = p1.Y - padding; y <= (p2.Y + padding); y++)
                {
                    GPoint p = new GPoint(x, y);

                    if (CacheTiles(zoom, p))
                    {
                        countOk++;
                        TilesDownloaded++;
                    }
                    else
                    {
                        countFailed++;
                        TilesFailed++;
                    }

                    if (MapWorker.CancellationPending) return Tuple.Create<long, long>(0, 0);
                }
            }

            return Tuple.Create<long, long>(countOk, countFailed);
        }

        #endregion

        #region Setup Tab

        /// <summary>
        /// Keeps minimum ≤ maximum by pulling the other bar along. Example: moving the minimum to
        /// 12 while the maximum is 10 sets the maximum to 12. UpdateMaxZoom does the same in the
        /// other direction.
        /// </summary>
        private void UpdateMinZoom()
        {
            SetupMinZoomLabel.Text = "Minimum Zoom Level (" + SetupMinZoom.Value + ")";
            if (SetupMinZoom.Value > SetupMaxZoom.Value) SetupMaxZoom.Value = SetupMinZoom.Value;
        }
        private void UpdateMaxZoom()
        {
            SetupMaxZoomLabel.Text = "Maximum Zoom Level (" + SetupMaxZoom.Value + ")";
            if (SetupMaxZoom.Value < SetupMinZoom.Value) SetupMinZoom.Value = SetupMaxZoom.Value;
        }

        /// <summary>
        /// Both Scroll and ValueChanged update the label; setting the same text twice has no
        /// further effect.
        /// </summary>
        private void SetupMinZoom_Scroll(object sender, ScrollEventArgs e)
        {
            UpdateMinZoom();
        }

        private void SetupMinZoom_ValueChanged(object sender, EventArgs e)
        {
            UpdateMinZoom();
        }

        private void SetupMaxZoom_Scroll(object sender, ScrollEventArgs e)
        {
            UpdateMaxZoom();
        }

        private void SetupMaxZoom_ValueChanged(object sender, EventArgs e)
        {
            UpdateMaxZoom();
        }

        #endregion

        #region Map Selection Page

        private void TabPages_Selected(object sender, TabControlEventArgs e)
        {
            if (TabPages.SelectedIndex == 1)
            {
            }
        }

        /// <summary>
        /// Copies the control's own selected area rather than the Selection argument.
        /// </summary>
        private void Map_OnSelectionChange(RectLatLng Selection, bool ZoomToFit)
        {
            SelectedArea = Map.SelectedArea;
        }

        #endregion

        #region Download Tab

        /// <summary>
        /// The button text stands for the state: "Download" means idle, any other text means a
        /// download is running.
        /// </summary>
        private void DownloadButton_Click(object sender, EventArgs e)
        {
            if (DownloadButton.Text == "Download")
            {
                // Without a selected area, or while a cancelled download is still finishing, the
                // click does nothing and the button text stays "Download".
                if (SelectedArea != null && !MapWorker.IsBusy)
                {
                    Start((RectLatLng)SelectedArea, Map.MapProvider);
                    DownloadButton.Text = "Cancel Download";
                    Setup.Enabled = false;
                    SelectArea.Enabled = false;
                    Save.Enabled = false;
                }
            }
            else
            {
                // The tabs are unlocked at once, even though the worker may still be finishing.
                // Until it ends, a new click does not start a download because of the IsBusy check
                // above.
                Stop();
                DownloadButton.Text = "Download";
                Setup.Enabled = true;
                SelectArea.Enabled = true;
                Save.Enabled = true;
                TilesDownloaded = 0;
            }
        }


        #endregion

        #region Map Controls

        /// <summary>
        /// While any key is held, dragging the map moves to the right mouse button, leaving the
        /// left button free to draw a selection. KeyUp gives dragging back to the left button.
        /// </summary>
        private void Map_KeyDown(object sender, KeyEventArgs e)
        {
            Map.DragButton = MouseButtons.Right;
        }

        private void Map_KeyUp(object sender, KeyEventArgs e)
        {
            Map.DragButton = MouseButtons.Left;
        }

        private void Map_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                // A right click zooms out one level. A right click made while a key is held still
                // zooms out.
                Map.Zoom -= 1;
            }
        }

        private void Map_DoubleClick(object sender, EventArgs e)
        {
            // Centres the map on the point under the cursor, then zooms in one level there.
            Map.Position = Map.FromLocalToLatLng(Map.PointToClient(Cursor.Position).X, Map.PointToClient(Cursor.Position).Y);
            Map.Zoom += 1;
        }

        private void CenterMouseOverControl(Control TargetControl)
        {
            // The middle of the control in its parent's client coordinates, which PointToScreen
            // turns into the screen position the cursor needs.
            var point = new System.Drawing.Point((TargetControl.Left + TargetControl.Right) / 2, (TargetControl.Top + TargetControl.Bottom) / 2);
            Cursor.Position = TargetControl.Parent.PointToScreen(point);
        }
        #endregion

        #region Map Info

        private void MapHelp_Click(object sender, EventArgs e)
        {
            MapHelp.Visible = false;
        }

        #endregion

        #region Save Tab
        private void Save_Click(object sender, EventArgs e)
        {

        }

        private void SaveMaps_Click(object sender, EventArgs e)
        {
            // The dialog's result is ignored; only an empty FileName, as after cancelling, skips
            // the save.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "MapData|*.gmdb";
            dlg.Title = "Save Maps File";
            dlg.ShowDialog();
            if (dlg.FileName != "")
            {
                try
                {
                    string CachePath = Map.CacheLocation;
                    // Both database files sit under TileDBv5\en inside the cache folder. Data.gmdb
                    // is the one the rename step moves into place.
                    string DataPath = Map.CacheLocation + "TileDBv5\\en\\Data.gmdb";
                    string MapsPath = Map.CacheLocation + "TileDBv5\\en\\Map.gmdb";

                    // The cache location is cleared while Data.gmdb is renamed over any existing
                    // Map.gmdb, then restored even when the rename fails. The copy is made from
                    // Map.gmdb.
                    Map.CacheLocation = null;
                    try
                    {
                        if (File.Exists(MapsPath))
                        {
                            File.Delete(MapsPath);
                        }
                        File.Move(DataPath, MapsPath);
                    }
                    finally
                    {
                        Map.CacheLocation = CachePath;
                    }

                    // An existing target file is deleted before copying. Any exception in this
                    // block is shown in the save status.
                    if (File.Exists(dlg.FileName))
                    {
                        File.Delete(dlg.FileName);
                    }
                    CustomFileCopier Copier = new CustomFileCopier(MapsPath, dlg.FileName);
                    Copier.OnProgressChanged += Copier_OnProgressChanged;
                    Copier.OnComplete += Copier_OnComplete;
                    Copier.Copy();
                }
                catch (Exception Error)
                {
                    SaveProgress.Value = 0;
                    SaveStatusPercent.Text = "Save Failed: " + Error.Message;
                }
            }
        }

        void Copier_OnComplete()
        {
            // Fills the bar whatever the last progress value was, since that value was truncated.
            SaveProgress.Value = SaveProgress.Maximum;
            SaveStatusPercent.Text = "Save Complete";
        }

        /// <summary>
        /// Cancel is never set here, so the copy always runs to the end.
        /// </summary>
        void Copier_OnProgressChanged(double Percentage, ref bool Cancel)
        {
            // Percentage is truncated to a whole number. Copier_OnComplete fills the bar at the
            // end.
            SaveProgress.Value = (int)Percentage;
            SaveStatusPercent.Text = ((int)Percentage).ToString() + "% Complete";
        }

        #endregion
    }
}
