using System;
using System.IO;

namespace VE_Map_Downloader
{
    public delegate void ProgressChangeDelegate(double Percentage, ref bool Cancel);
    public delegate void CompleteDelegate();

    /// <summary>
    /// Copies a file in chunks, reporting the percentage done after each one.
    /// </summary>
    public class CustomFileCopier
    {
        #region Variables

        string SourceFilePath;
        string DestFilePath;

        public event ProgressChangeDelegate OnProgressChanged;
        public event CompleteDelegate OnComplete;

        #endregion

        public CustomFileCopier(string Source, string Dest)
        {
            SourceFilePath = Source;
            DestFilePath = Dest;
        }

        /// <summary>
        /// Stops when a handler of OnProgressChanged sets Cancel; OnComplete is raised only when
        /// the whole file is copied.
        /// </summary>
        public void Copy()
        {
            byte[] Buffer = new byte[1024 * 1024];
            bool Cancel = false;
            using (FileStream Source = new FileStream(SourceFilePath, FileMode.Open, FileAccess.Read))
            using (FileStream Dest = new FileStream(DestFilePath, FileMode.Create, FileAccess.Write))
            {
                int BytesRead;
                while ((BytesRead = Source.Read(Buffer, 0, Buffer.Length)) > 0)
                {
                    Dest.Write(Buffer, 0, BytesRead);
                    OnProgressChanged?.Invoke(Source.Position * 100.0 / Source.Length, ref Cancel);
                    if (Cancel) return;
                }
            }
            OnComplete?.Invoke();
        }
    }
}
