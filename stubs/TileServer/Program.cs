// Stand-in for the online map tile server, which can't be reached from here: a small HTTP server on
// loopback at MAP_TILE_SERVER (default http://localhost:8765/). GET /{zoom}/{x}/{y}.png answers with
// a 256×256 PNG drawn from those numbers; any other path, or a tile outside 0 … 2^zoom − 1 (zoom up
// to 30), gets 404.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace TileServer
{
    public static class Program
    {
        public static void Main()
        {
            HttpListener Listener = new HttpListener();
            Listener.Prefixes.Add(Environment.GetEnvironmentVariable("MAP_TILE_SERVER") ?? "http://localhost:8765/");
            Listener.Start();
            while (true)
            {
                HttpListenerContext Context = Listener.GetContext();
                Match Tile = Regex.Match(Context.Request.Url.AbsolutePath, @"^/(\d{1,2})/(\d{1,10})/(\d{1,10})\.png$");
                int Zoom = Tile.Success ? int.Parse(Tile.Groups[1].Value) : 0;
                long X = Tile.Success ? long.Parse(Tile.Groups[2].Value) : 0;
                long Y = Tile.Success ? long.Parse(Tile.Groups[3].Value) : 0;
                if (!Tile.Success || Zoom > 30 || X >= 1L << Zoom || Y >= 1L << Zoom)
                {
                    Context.Response.StatusCode = 404;
                }
                else
                {
                    byte[] Png = DrawTile(Zoom, X, Y);
                    Context.Response.ContentType = "image/png";
                    Context.Response.OutputStream.Write(Png, 0, Png.Length);
                }
                Context.Response.Close();
            }
        }

        /// <summary>A colour from the numbers, a border, and the text "zoom/x/y".</summary>
        static byte[] DrawTile(int Zoom, long X, long Y)
        {
            using (Bitmap Tile = new Bitmap(256, 256))
            using (Graphics Canvas = Graphics.FromImage(Tile))
            using (MemoryStream Png = new MemoryStream())
            {
                Canvas.Clear(Color.FromArgb(128 + (int)(X * 53 % 128), 128 + (int)(Y * 91 % 128), 128 + Zoom * 37 % 128));
                Canvas.DrawRectangle(Pens.DimGray, 0, 0, 255, 255);
                Canvas.DrawString(Zoom + "/" + X + "/" + Y, SystemFonts.DefaultFont, Brushes.Black, 8, 8);
                Tile.Save(Png, ImageFormat.Png);
                return Png.ToArray();
            }
        }
    }
}
