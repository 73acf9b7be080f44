// Stand-in for the GMap.NET map library, which no registry here serves: the map provider, which
// fetches a tile with an HTTP GET of <server>{zoom}/{x}/{y}.png. <server> is the environment
// variable MAP_TILE_SERVER, default http://localhost:8765/ (the tile server stand-in, stubs/TileServer).
using System;
using System.Net;

namespace GMap.NET.MapProviders
{
    public abstract class GMapProvider
    {
        public MercatorProjection Projection { get; } = new MercatorProjection();
        public GMapProvider[] Overlays { get; protected set; }
        public bool InvertedAxisY { get; protected set; }
        public string Copyright { get; set; }

        internal byte[] GetTileImage(GPoint pos, int zoom)
        {
            string Server = Environment.GetEnvironmentVariable("MAP_TILE_SERVER") ?? "http://localhost:8765/";
            using (WebClient Client = new WebClient())
            {
                return Client.DownloadData(Server + zoom + "/" + pos.X + "/" + pos.Y + ".png");
            }
        }
    }

    public class GoogleHybridMapProvider : GMapProvider
    {
        public static readonly GoogleHybridMapProvider Instance = new GoogleHybridMapProvider();

        GoogleHybridMapProvider()
        {
            Overlays = new GMapProvider[] { this };
        }
    }
}
