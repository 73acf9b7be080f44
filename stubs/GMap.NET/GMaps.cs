// Stand-in for the GMap.NET map library, which no registry here serves: the tile manager and its
// cache. The cache is one file, <CacheLocation>TileDBv5/en/Data.gmdb, of records (zoom, x, y,
// length, PNG bytes), appended as tiles arrive. It is used from the download's worker thread and
// the map's painting on the UI thread, so every access holds CacheLock.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using GMap.NET.MapProviders;

namespace GMap.NET
{
    public enum AccessMode { ServerAndCache }

    public class GMaps
    {
        public static readonly GMaps Instance = new GMaps();

        readonly object CacheLock = new object();
        // Offset of each cached tile's length field, by "zoom/x/y".
        readonly Dictionary<string, long> TileOffsets = new Dictionary<string, long>();
        FileStream Cache;
        string cacheLocation;

        public AccessMode Mode { get; set; }
        public bool UseMemoryCache { get; set; }
        public bool CacheOnIdleRead { get; set; }
        public bool BoostCacheEngine { get; set; }

        /// <summary>
        /// The cache folder. Setting it closes the open cache file, so that it can be moved or
        /// deleted while the value is null, and opens the one at the new folder.
        /// </summary>
        internal string CacheLocation
        {
            get { return cacheLocation; }
            set
            {
                lock (CacheLock)
                {
                    Cache?.Dispose();
                    Cache = null;
                    TileOffsets.Clear();
                    cacheLocation = value;
                    if (value == null) return;

                    string Folder = value + "TileDBv5" + Path.DirectorySeparatorChar + "en";
                    Directory.CreateDirectory(Folder);
                    Cache = new FileStream(Folder + Path.DirectorySeparatorChar + "Data.gmdb", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
                    BinaryReader Reader = new BinaryReader(Cache);
                    while (Cache.Position < Cache.Length)
                    {
                        string Key = Reader.ReadInt32() + "/" + Reader.ReadInt64() + "/" + Reader.ReadInt64();
                        TileOffsets[Key] = Cache.Position;
                        Cache.Position += Reader.ReadInt32();
                    }
                }
            }
        }

        /// <summary>
        /// Every tile is written to the cache as soon as it arrives, so there is nothing to cancel.
        /// </summary>
        public void CancelTileCaching()
        {
        }

        /// <summary>
        /// The tile from the cache when it is there; else downloaded, written to the cache and
        /// returned. When it can't be had, null, with the reason in result.
        /// </summary>
        public Image GetImageFrom(GMapProvider provider, GPoint pos, int zoom, out Exception result)
        {
            result = null;
            string Key = zoom + "/" + pos.X + "/" + pos.Y;
            try
            {
                byte[] Data = null;
                long Offset;
                lock (CacheLock)
                {
                    if (Cache != null && TileOffsets.TryGetValue(Key, out Offset))
                    {
                        Cache.Position = Offset;
                        BinaryReader Reader = new BinaryReader(Cache);
                        Data = Reader.ReadBytes(Reader.ReadInt32());
                    }
                }
                if (Data != null) return Image.FromStream(new MemoryStream(Data));

                Data = provider.GetTileImage(pos, zoom);
                Image Tile = Image.FromStream(new MemoryStream(Data));
                lock (CacheLock)
                {
                    if (Cache != null)
                    {
                        Cache.Position = Cache.Length;
                        BinaryWriter Writer = new BinaryWriter(Cache);
                        Writer.Write(zoom);
                        Writer.Write(pos.X);
                        Writer.Write(pos.Y);
                        TileOffsets[Key] = Cache.Position;
                        Writer.Write(Data.Length);
                        Writer.Write(Data);
                        Writer.Flush();
                    }
                }
                return Tile;
            }
            catch (Exception e)
            {
                result = e;
                return null;
            }
        }
    }
}
