// Stand-in for the GMap.NET map library, which no registry here serves: the map control. It paints
// the provider's tiles around Position at Zoom through GMaps.Instance, pans while DragButton is
// held, zooms with the wheel, and selects an area with ALT and the left button.
using System;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace GMap.NET.WindowsForms
{
    public delegate void SelectionChange(RectLatLng Selection, bool ZoomToFit);

    public enum HelperLineOptions { DontShowHelperLines }

    public enum ScaleModes { Integer }

    public class GMapControl : UserControl
    {
        #region Variables

        GMapProvider mapProvider;
        PointLatLng position;
        double zoom;
        RectLatLng? selectedArea;
        Point MouseDownAt;
        bool Selecting, Dragging, Dragged;

        #endregion

        public GMapControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public event SelectionChange OnSelectionChange;

        #region Settings

        // Kept only: the form sets them to their "off" values.
        public float Bearing { get; set; }
        public bool GrayScaleMode { get; set; }
        public HelperLineOptions HelperLineOption { get; set; }
        public int LevelsKeepInMemmory { get; set; }
        public bool MarkersEnabled { get; set; }
        public bool NegativeMode { get; set; }
        public bool PolygonsEnabled { get; set; }
        public int RetryLoadTile { get; set; }
        public bool RoutesEnabled { get; set; }
        public ScaleModes ScaleMode { get; set; }
        public bool ShowCenter { get; set; }
        public bool ShowTileGridLines { get; set; }

        public bool CanDragMap { get; set; } = true;
        public MouseButtons DragButton { get; set; } = MouseButtons.Left;
        public bool MouseWheelZoomEnabled { get; set; } = true;
        public MouseWheelZoomType MouseWheelZoomType { get; set; }
        public Color EmptyTileColor { get; set; } = Color.White;
        public Color SelectedAreaFillColor { get; set; } = Color.FromArgb(33, 65, 105, 225);
        public Pen SelectionPen { get; set; } = new Pen(Color.Blue, 2);
        public int MinZoom { get; set; } = 2;
        public int MaxZoom { get; set; } = 18;

        public GMaps Manager => GMaps.Instance;

        public string CacheLocation
        {
            get { return Manager.CacheLocation; }
            set { Manager.CacheLocation = value; }
        }

        public GMapProvider MapProvider
        {
            get { return mapProvider; }
            set { mapProvider = value; Invalidate(); }
        }

        public PointLatLng Position
        {
            get { return position; }
            set { position = value; Invalidate(); }
        }

        /// <summary>Kept between MinZoom and MaxZoom.</summary>
        public double Zoom
        {
            get { return zoom; }
            set { zoom = Math.Max(MinZoom, Math.Min(MaxZoom, value)); Invalidate(); }
        }

        /// <summary>The rectangle of the last selection, north-west to south-east.</summary>
        public RectLatLng SelectedArea
        {
            get { return selectedArea ?? new RectLatLng(); }
            set { selectedArea = value; Invalidate(); }
        }

        #endregion

        #region Coordinates

        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            GPoint Center = MapProvider.Projection.FromLatLngToPixel(Position, (int)Zoom);
            return MapProvider.Projection.FromPixelToLatLng(new GPoint(Center.X + x - Width / 2, Center.Y + y - Height / 2), (int)Zoom);
        }

        Point FromLatLngToLocal(PointLatLng point)
        {
            GPoint Center = MapProvider.Projection.FromLatLngToPixel(Position, (int)Zoom);
            GPoint Pixel = MapProvider.Projection.FromLatLngToPixel(point, (int)Zoom);
            return new Point((int)(Pixel.X - Center.X) + Width / 2, (int)(Pixel.Y - Center.Y) + Height / 2);
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(EmptyTileColor);
            // The designer sets Zoom before the form sets the provider.
            if (MapProvider != null)
            {
                const int TileSize = MercatorProjection.TileSize;
                int TileZoom = (int)Zoom;
                GPoint Center = MapProvider.Projection.FromLatLngToPixel(Position, TileZoom);
                long Left = Center.X - Width / 2;
                long Top = Center.Y - Height / 2;
                long MaxTile = MapProvider.Projection.GetTileMatrixMaxXY(TileZoom).Width;
                for (long X = Math.Max(0, Left / TileSize); X <= Math.Min(MaxTile, (Left + Width) / TileSize); X++)
                {
                    for (long Y = Math.Max(0, Top / TileSize); Y <= Math.Min(MaxTile, (Top + Height) / TileSize); Y++)
                    {
                        foreach (GMapProvider Overlay in MapProvider.Overlays)
                        {
                            Exception Error;
                            // Here each tile is fetched on the UI thread while painting, so a tile
                            // missing from the cache is downloaded before painting goes on;
                            // GMap.NET itself loads tiles on background threads and repaints as
                            // they arrive.
                            using (Image Tile = Manager.GetImageFrom(Overlay, new GPoint(X, Y), TileZoom, out Error))
                            {
                                if (Tile != null) e.Graphics.DrawImage(Tile, X * TileSize - Left, Y * TileSize - Top, TileSize, TileSize);
                            }
                        }
                    }
                }

                if (selectedArea != null)
                {
                    Point TopLeft = FromLatLngToLocal(SelectedArea.LocationTopLeft);
                    Point RightBottom = FromLatLngToLocal(SelectedArea.LocationRightBottom);
                    Rectangle Area = Rectangle.FromLTRB(TopLeft.X, TopLeft.Y, RightBottom.X, RightBottom.Y);
                    using (Brush Fill = new SolidBrush(SelectedAreaFillColor))
                    {
                        e.Graphics.FillRectangle(Fill, Area);
                    }
                    e.Graphics.DrawRectangle(SelectionPen, Area);
                }
            }
            base.OnPaint(e);
        }

        #endregion

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Focused, the map gets the key presses that the form uses to swap DragButton.
            Focus();
            MouseDownAt = e.Location;
            Dragged = false;
            Selecting = e.Button == MouseButtons.Left && (ModifierKeys & Keys.Alt) == Keys.Alt;
            Dragging = !Selecting && CanDragMap && e.Button == DragButton;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (Selecting)
            {
                PointLatLng From = FromLocalToLatLng(MouseDownAt.X, MouseDownAt.Y);
                PointLatLng To = FromLocalToLatLng(e.X, e.Y);
                SelectedArea = new RectLatLng(new PointLatLng(Math.Max(From.Lat, To.Lat), Math.Min(From.Lng, To.Lng)), new PointLatLng(Math.Min(From.Lat, To.Lat), Math.Max(From.Lng, To.Lng)));
            }
            else if (Dragging && e.Location != MouseDownAt)
            {
                Position = FromLocalToLatLng(Width / 2 - e.X + MouseDownAt.X, Height / 2 - e.Y + MouseDownAt.Y);
                MouseDownAt = e.Location;
                Dragged = true;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (Selecting)
            {
                OnSelectionChange?.Invoke(SelectedArea, false);
            }
            Selecting = false;
            Dragging = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // The end of a drag is not a click.
            if (!Dragged) base.OnMouseClick(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (MouseWheelZoomEnabled)
            {
                // MousePositionAndCenter: the point under the mouse becomes the centre.
                Position = FromLocalToLatLng(e.X, e.Y);
                Zoom += Math.Sign(e.Delta);
            }
            base.OnMouseWheel(e);
        }

        #endregion
    }
}
