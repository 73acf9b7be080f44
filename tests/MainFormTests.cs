using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VE_Map_Downloader.Tests
{
    /// <summary>
    /// Each test opens MainForm as Program does, with AppData in a new folder and the tile server
    /// stand-in on a free loopback port. They run under Xvfb; xdotool moves the mouse and presses keys.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        #region Variables

        /// <summary>
        /// Initialised once, before any test uses it, by starting the server on a free port.
        /// </summary>
        static readonly string TileServerUrl = StartTileServer();
        // Nothing listens there, so every tile fails.
        const string FailingServerUrl = "http://localhost:1/";
        // One tile at zoom 1 (tile 0,0) and two at zoom 2 (tiles 0,1 and 1,1).
        static readonly RectLatLng NorthAmerica = new RectLatLng(new PointLatLng(60, -130), new PointLatLng(20, -60));

        readonly MainForm Form;
        /// <summary>
        /// Where the tests expect the map's cache file Data.gmdb and the Map.gmdb a save leaves; it
        /// follows from the AppData folder set in the constructor.
        /// </summary>
        readonly string CacheFolder;

        #endregion

        public MainFormTests()
        {
            // Reset for every test, because some tests switch it to FailingServerUrl and the
            // variable outlives the test.
            Environment.SetEnvironmentVariable("MAP_TILE_SERVER", TileServerUrl);
            // A new random folder per test, so each form opens its own cache instead of the tiles
            // an earlier test left behind.
            string AppData = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Environment.SetEnvironmentVariable("AppData", AppData);
            CacheFolder = Path.Combine(AppData, "SYLAFEN Map Downloader", "Maps", "TileDBv5", "en");
            // As under Application.Run, the worker reports back on this thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form = new MainForm();
            // Show, not Application.Run, hands control straight back to the test, which pumps the
            // form's messages itself in Pump.
            Form.Show();
        }

        public void Dispose()
        {
            // A test that fails during a download leaves no worker running into the next one.
            Form.Stop();
            Form.Dispose();
        }

        #region Workflow

        [Fact]
        public void Start_ShowsTitleIconAndFourTabs()
        {
            Assert.Equal("SYLAFEN Map Downloader", Form.Text);
            Assert.NotNull(Form.Icon);
            Assert.Equal(new[] { "1. Setup", "2. Select Area", "3. Download", "4. Save" }, Get<TabControl>("TabPages").TabPages.Cast<TabPage>().Select(Page => Page.Text.Trim()));
        }

        [Fact]
        public void Setup_ZoomBarsKeepMinimumAtMostMaximum()
        {
            TrackBar MinZoom = Get<TrackBar>("SetupMinZoom");
            TrackBar MaxZoom = Get<TrackBar>("SetupMaxZoom");
            // Lowering Max below Min drags Min down, so 7 and then 5 leave both at 5; raising Min
            // above Max pushes Max up, so 9 leaves both at 9.
            MinZoom.Value = 7;
            MaxZoom.Value = 5;
            Assert.Equal(5, MinZoom.Value);
            MinZoom.Value = 9;
            Assert.Equal(9, MaxZoom.Value);
            Assert.Equal("Minimum Zoom Level (9)", Get<Label>("SetupMinZoomLabel").Text);
            Assert.Equal("Maximum Zoom Level (9)", Get<Label>("SetupMaxZoomLabel").Text);
        }

        [Fact]
        public void BrowseMap_ShowsTilesZoomsAndPans()
        {
            GMapControl Map = ShowMap();
            Point Center = Map.PointToScreen(new Point(Map.Width / 2, Map.Height / 2));
            // Read before zooming: this point is where the double click lands, so it must become
            // the new centre.
            PointLatLng Target = Map.FromLocalToLatLng(Map.Width / 2 + 100, Map.Height / 2);
            Xdotool("mousemove " + (Center.X + 100) + " " + Center.Y + " click --repeat 2 --delay 100 1");
            Assert.Equal(3, Map.Zoom);
            Assert.Equal(Target, Map.Position);

            // The right click brings the zoom back to 2, and with the map focused by that click,
            // holding Shift swaps DragButton to Right.
            Xdotool("click 3 keydown shift");
            Assert.Equal(2, Map.Zoom);
            Assert.Equal(MouseButtons.Right, Map.DragButton);
            // Dragging 100 pixels right moves the centre west, so its longitude falls below
            // Target's; the zoom staying at 2 shows that releasing the drag was not taken as a
            // click, and releasing Shift gives Left back.
            Xdotool("mousedown 3 mousemove " + (Center.X + 200) + " " + Center.Y + " mouseup 3 keyup shift");
            Assert.Equal(MouseButtons.Left, Map.DragButton);
            Assert.True(Map.Position.Lng < Target.Lng);
            Assert.Equal(2, Map.Zoom);

            // The tiles painted came from the tile server into the cache.
            Environment.SetEnvironmentVariable("MAP_TILE_SERVER", FailingServerUrl);
            // Zoom 2's map is 1024 pixels square, and tile 1,1 covers pixels 256 to 511 on each
            // axis, beside the centre (512,512) that the view stays near.
            Assert.NotNull(GetCachedTile(2, 1, 1));
        }

        [Fact]
        public void SelectArea_AltDragIsTheAreaThatDownloadUses()
        {
            GMapControl Map = ShowMap();
            Point Center = Map.PointToScreen(new Point(Map.Width / 2, Map.Height / 2));
            // Holding Alt through the left drag makes it a selection, 60 pixels right of and 40
            // below the centre.
            Xdotool("mousemove " + Center.X + " " + Center.Y + " keydown alt mousedown 1 mousemove " + (Center.X + 60) + " " + (Center.Y + 40) + " mouseup 1 keyup alt");
            RectLatLng Selected = Map.SelectedArea;
            // Whatever the direction of the drag, the corners come out ordered north-west, then
            // south-east.
            Assert.True(Selected.LocationTopLeft.Lat > Selected.LocationRightBottom.Lat);
            Assert.True(Selected.LocationTopLeft.Lng < Selected.LocationRightBottom.Lng);
            // The selection did not pan the map; Position is still 0,0.
            Assert.Equal(new PointLatLng(), Map.Position);

            Assert.Equal("Download Complete", Download(1, 2));
            // The download ran on exactly the dragged rectangle.
            Assert.Equal(Selected, Get<RectLatLng>("MapArea"));
        }

        [Fact]
        public void Download_FetchesEveryTileOfEveryZoomIntoTheCache()
        {
            Set("SelectedArea", NorthAmerica);
            Assert.Equal("Download Complete", Download(1, 2));
            Assert.Equal(3, Get<long>("TilesDownloaded"));

            Environment.SetEnvironmentVariable("MAP_TILE_SERVER", FailingServerUrl);
            Assert.NotNull(GetCachedTile(1, 0, 0));
            Assert.NotNull(GetCachedTile(2, 0, 1));
            Assert.NotNull(GetCachedTile(2, 1, 1));

            // While the next download counts its tiles, none of this one's count as downloaded.
            Get<TrackBar>("SetupMaxZoom").Value = 18;
            ClickDownload();
            WaitFor(() => Get<Label>("StatusTileNumber").Text.StartsWith("Downloading"));
            Assert.StartsWith("Downloading 0 of", Get<Label>("StatusTileNumber").Text);
            // The second click cancels, and the worker must end before Dispose runs.
            ClickDownload();
            WaitForWorker();
        }

        [Fact]
        public void Cancel_StopsTheDownloadAndEnablesTheTabs()
        {
            Set("SelectedArea", NorthAmerica);
            Get<TrackBar>("SetupMaxZoom").Value = 12;
            ClickDownload();
            // Waiting for the first tile makes the cancel land mid-download; zooms 1 to 12 hold
            // far more tiles than that.
            WaitFor(() => Get<long>("TilesDownloaded") > 0);
            Assert.Equal("Cancel Download", Get<Button>("DownloadButton").Text);
            Assert.False(Get<TabPage>("Setup").Enabled);

            ClickDownload();
            Assert.Equal("Click 'Download' to start.", WaitForWorker());
            Assert.Equal("Download", Get<Button>("DownloadButton").Text);
            Assert.True(Get<TabPage>("Setup").Enabled && Get<TabPage>("SelectArea").Enabled && Get<TabPage>("Save").Enabled);
        }

        [Fact]
        public void SaveMaps_CopiesTheCacheToTheChosenFile()
        {
            // Fetching a tile first puts at least one record in Data.gmdb, so a saved copy can't
            // be empty.
            Assert.NotNull(GetCachedTile(1, 0, 0));
            string MapsPath = Path.Combine(CacheFolder, "Map.gmdb");
            string Saved = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gmdb");
            Get<TabControl>("TabPages").SelectedIndex = 3;

            // Escape cancels the dialog, and nothing is written, not even Map.gmdb.
            SaveMaps("key Escape");
            Assert.False(File.Exists(MapsPath));

            SaveMaps("type " + Saved + "; xdotool key Return");
            Assert.NotEmpty(File.ReadAllBytes(Saved));
            Assert.Equal(File.ReadAllBytes(MapsPath), File.ReadAllBytes(Saved));
            Assert.Equal(100, Get<ProgressBar>("SaveProgress").Value);
            Assert.Equal("Save Complete", Get<Label>("SaveStatusPercent").Text);

            // Without the cache file the save fails and says so, and the map keeps its cache.
            File.Delete(Path.Combine(CacheFolder, "Data.gmdb"));
            Saved = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gmdb");
            SaveMaps("type " + Saved + "; xdotool key Return");
            Assert.False(File.Exists(Saved));
            // With Data.gmdb gone the copy fails, leaves no file at the chosen path, and the map
            // still has a cache folder afterwards.
            Assert.StartsWith("Save Failed: ", Get<Label>("SaveStatusPercent").Text);
            Assert.NotNull(Get<GMapControl>("Map").CacheLocation);
        }

        #endregion

        #region Details

        [Fact]
        public void GetAreaTileCount_IncludesCornerTilesAndPadding()
        {
            // The comment's example: corner tiles (10,20) and (12,21) give 3 × 2 tiles.
            MercatorProjection Projection = GoogleHybridMapProvider.Instance.Projection;
            Set("MapProvider", GoogleHybridMapProvider.Instance);
            // Corners at tile centres, 128 pixels into each tile, stay inside tiles (10,20) and
            // (12,21) after the round trip through latitude and longitude, where a corner on a
            // tile edge could round into the neighbouring tile.
            RectLatLng Area = new RectLatLng(Projection.FromPixelToLatLng(new GPoint(10 * 256 + 128, 20 * 256 + 128), 5), Projection.FromPixelToLatLng(new GPoint(12 * 256 + 128, 21 * 256 + 128), 5));
            Assert.Equal(6, Form.GetAreaTileCount(Area, 5, 0));
            // Padding 1 adds a tile on every side: 3 + 2 = 5 columns by 2 + 2 = 4 rows.
            Assert.Equal(5 * 4, Form.GetAreaTileCount(Area, 5, 1));
        }

        [Fact]
        public void DownloadButton_WithNoAreaDoesNothing()
        {
            // No area has been selected, so the click neither starts the worker nor disables the
            // tabs.
            ClickDownload();
            Assert.Equal("Download", Get<Button>("DownloadButton").Text);
            Assert.False(Get<BackgroundWorker>("MapWorker").IsBusy);
            Assert.True(Get<TabPage>("Setup").Enabled);
        }

        [Fact]
        public void CombineMaps_KeepsTheCacheAndAFailingServerCountsTilesFailed()
        {
            Set("SelectedArea", NorthAmerica);
            Download(1, 2);
            Environment.SetEnvironmentVariable("MAP_TILE_SERVER", FailingServerUrl);

            Get<CheckBox>("CombineMaps").Checked = true;
            // With CombineMaps checked, the first download's cache is kept, so all 3 tiles are
            // found there and none fail.
            Assert.Equal("Download Complete", Download(1, 2));
            Assert.Equal(3, Get<long>("TilesDownloaded"));
            Assert.Equal(0, Get<long>("TilesFailed"));

            Get<CheckBox>("CombineMaps").Checked = false;
            // Unchecked, the tiles cached earlier are not used: all 3 go to the failing server and
            // fail, and the status returns to the starting prompt.
            Assert.Equal("Click 'Download' to start.", Download(1, 2));
            Assert.Equal(0, Get<long>("TilesDownloaded"));
            Assert.Equal(3, Get<long>("TilesFailed"));
        }

        [Fact]
        public void CustomFileCopier_StopsWhenAHandlerSetsCancel()
        {
            string Source = Path.GetTempFileName();
            string Dest = Path.GetTempFileName();
            File.WriteAllBytes(Source, new byte[3 * 1024 * 1024]);
            bool Completed = false;
            CustomFileCopier Copier = new CustomFileCopier(Source, Dest);
            // Cancelling on the first progress report stops after one 1 MiB chunk of the 3 MiB
            // source, so OnComplete is never raised.
            Copier.OnProgressChanged += (double Percentage, ref bool Cancel) => Cancel = true;
            Copier.OnComplete += () => Completed = true;
            Copier.Copy();
            Assert.False(Completed);
            Assert.InRange(new FileInfo(Dest).Length, 1, 3 * 1024 * 1024 - 1);
        }

        #endregion

        #region Helpers

        static string StartTileServer()
        {
            // Port 0 lets the system pick a free loopback port, which is released again so the
            // tile server can listen on it.
            TcpListener FreePort = new TcpListener(IPAddress.Loopback, 0);
            FreePort.Start();
            string Url = "http://localhost:" + ((IPEndPoint)FreePort.LocalEndpoint).Port + "/";
            FreePort.Stop();
            // Set before the thread starts, because TileServer.Program.Main reads MAP_TILE_SERVER
            // for its prefix.
            Environment.SetEnvironmentVariable("MAP_TILE_SERVER", Url);
            new Thread(TileServer.Program.Main) { IsBackground = true }.Start();
            // Polls tile 0/0/0, which exists at zoom 0, until the server answers instead of
            // refusing the connection.
            WaitFor(() =>
            {
                try { return new WebClient().DownloadData(Url + "0/0/0.png").Length > 0; }
                catch (WebException) { return false; }
            });
            return Url;
        }

        T Get<T>(string Name)
        {
            // GetField gives null for a name MainForm lacks, so a renamed field fails here with a
            // NullReferenceException, and a wrong T fails with an InvalidCastException.
            return (T)typeof(MainForm).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        void Set(string Name, object Value)
        {
            typeof(MainForm).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, Value);
        }

        static Image GetCachedTile(int Zoom, long X, long Y)
        {
            Exception Error;
            // Uses the same GMaps.Instance cache as the map; with a working server a cache miss is
            // downloaded and cached, which is why tests switch to FailingServerUrl before treating
            // a result as proof.
            return GMaps.Instance.GetImageFrom(GoogleHybridMapProvider.Instance, new GPoint(X, Y), Zoom, out Error);
        }

        GMapControl ShowMap()
        {
            Get<TabControl>("TabPages").SelectedIndex = 1;
            // The pause lets the tab page lay out before the help label's screen position is read;
            // the click then hides the label that covers the map.
            Pump(300);
            Label MapHelp = Get<Label>("MapHelp");
            Point Help = MapHelp.PointToScreen(new Point(5, 5));
            Xdotool("mousemove " + Help.X + " " + Help.Y + " click 1");
            Assert.False(MapHelp.Visible);
            return Get<GMapControl>("Map");
        }

        void ClickDownload()
        {
            // PerformClick only clicks a button that can be selected, so the button's tab page is
            // shown first.
            Get<TabControl>("TabPages").SelectedIndex = 2;
            Get<Button>("DownloadButton").PerformClick();
        }

        /// <summary>Clicks Download with those zoom levels and waits until it ends.</summary>
        string Download(int MinZoom, int MaxZoom)
        {
            Get<TrackBar>("SetupMaxZoom").Value = MaxZoom;
            Get<TrackBar>("SetupMinZoom").Value = MinZoom;
            ClickDownload();
            return WaitForWorker();
        }

        /// <summary>
        /// Clicks Save Maps and answers its dialog with those xdotool commands. Finding and focusing
        /// the dialog can fail while Mono creates or maps its windows, so that is tried again.
        /// </summary>
        void SaveMaps(string Commands)
        {
            // Started before the click because the dialog blocks PerformClick until this shell has
            // answered it.
            Process Dialog = Process.Start(new ProcessStartInfo("sh", "-c \"until Window=$(xdotool search --sync --onlyvisible --limit 1 --name 'Save Maps File') && xdotool windowfocus --sync $Window; do sleep 0.2; done; xdotool " + Commands + "\"") { UseShellExecute = false });
            Get<Button>("SaveMaps").PerformClick();
            Dialog.WaitForExit();
        }

        /// <summary>The status once the worker has ended and the status timer has ticked.</summary>
        string WaitForWorker()
        {
            WaitFor(() => !Get<BackgroundWorker>("MapWorker").IsBusy);
            Pump(600);
            return Get<Label>("StatusTileNumber").Text;
        }

        /// <summary>Runs xdotool with those commands, and waits while the form handles them.</summary>
        static void Xdotool(string Commands)
        {
            Process Xdotool = Process.Start(new ProcessStartInfo("sh", "-c \"xdotool " + Commands + "\"") { UseShellExecute = false });
            // Polling while pumping, instead of WaitForExit, lets the form handle the input while
            // xdotool is still sending it; Pump(300) then handles whatever follows.
            WaitFor(() => Xdotool.HasExited);
            Pump(300);
        }

        static void WaitFor(Func<bool> Done)
        {
            DateTime Until = DateTime.Now.AddSeconds(60);
            while (!Done())
            {
                // A condition that is not met within 60 seconds fails the test with "Timed out".
                Assert.True(DateTime.Now < Until, "Timed out");
                Pump(20);
            }
        }

        static void Pump(int Milliseconds)
        {
            DateTime Until = DateTime.Now.AddMilliseconds(Milliseconds);
            while (DateTime.Now < Until)
            {
                // DoEvents runs the queued messages, including the worker's progress and
                // completion calls posted to the WindowsFormsSynchronizationContext that the
                // constructor installs.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        #endregion
    }
}
