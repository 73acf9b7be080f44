// Stand-in for the GMap.NET map library, which no registry here serves: the coordinate types and
// the spherical Mercator projection with 256-pixel tiles that src/ uses.
using System;

namespace GMap.NET
{
    public enum MouseWheelZoomType { MousePositionAndCenter }

    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; }
        public double Lng { get; }
    }

    public struct RectLatLng
    {
        public RectLatLng(PointLatLng topLeft, PointLatLng rightBottom)
        {
            LocationTopLeft = topLeft;
            LocationRightBottom = rightBottom;
        }

        /// <summary>The north-west corner.</summary>
        public PointLatLng LocationTopLeft { get; }
        /// <summary>The south-east corner.</summary>
        public PointLatLng LocationRightBottom { get; }
    }

    public struct GPoint
    {
        public GPoint(long x, long y)
        {
            X = x;
            Y = y;
        }

        public long X { get; }
        public long Y { get; }
    }

    public struct GSize
    {
        public GSize(long width, long height)
        {
            Width = width;
            Height = height;
        }

        public long Width { get; }
        public long Height { get; }
    }

    public class MercatorProjection
    {
        internal const int TileSize = 256;
        const double MaxLatitude = 85.05112878;

        /// <summary>
        /// The pixel of a point on the map of that zoom, which is 256 × 2^zoom pixels square. Latitude
        /// is clipped to ±85.05112878 and longitude to ±180, and the pixel stays inside the map.
        /// </summary>
        public GPoint FromLatLngToPixel(PointLatLng p, int zoom)
        {
            double SinLat = Math.Sin(Clip(p.Lat, -MaxLatitude, MaxLatitude) * Math.PI / 180);
            double X = (Clip(p.Lng, -180, 180) + 180) / 360;
            double Y = 0.5 - Math.Log((1 + SinLat) / (1 - SinLat)) / (4 * Math.PI);
            long MapSize = (long)TileSize << zoom;
            return new GPoint((long)Clip(X * MapSize + 0.5, 0, MapSize - 1), (long)Clip(Y * MapSize + 0.5, 0, MapSize - 1));
        }

        public PointLatLng FromPixelToLatLng(GPoint p, int zoom)
        {
            long MapSize = (long)TileSize << zoom;
            double X = Clip(p.X, 0, MapSize - 1) / MapSize - 0.5;
            double Y = 0.5 - Clip(p.Y, 0, MapSize - 1) / MapSize;
            return new PointLatLng(90 - 360 * Math.Atan(Math.Exp(-Y * 2 * Math.PI)) / Math.PI, 360 * X);
        }

        public GPoint FromPixelToTileXY(GPoint p)
        {
            return new GPoint(p.X / TileSize, p.Y / TileSize);
        }

        /// <summary>The highest tile index on each axis: 2^zoom − 1.</summary>
        public GSize GetTileMatrixMaxXY(int zoom)
        {
            long Max = (1L << zoom) - 1;
            return new GSize(Max, Max);
        }

        static double Clip(double n, double min, double max)
        {
            return Math.Min(Math.Max(n, min), max);
        }
    }
}
