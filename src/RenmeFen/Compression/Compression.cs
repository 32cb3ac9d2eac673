/*
 * Compresses and decompresses byte arrays in memory with SharpZipLib. GZip and GUnZip handle a
 * single gzip stream, the Zip overloads build a zip archive from one or more named byte arrays,
 * optionally password-protected, and UnZip turns an archive back into an array of the nested File
 * type. An internal overload zips a file on disk into another file under a fixed entry name.
 * CompressionLevel values are cast to int and passed to SetLevel.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Collections;
namespace RenmeFen.Compression
{
    public class Compression
    {

        #region public functions
        public static Byte[] GZip(Byte[] Data, Compression.CompressionLevel CompressionLevel)
        {
            Byte[] _gzip = new Byte[0];
            MemoryStream _stream_mem = new MemoryStream();
            try
            {
                GZipOutputStream _stream_gzip = new GZipOutputStream(_stream_mem);
                _stream_gzip.SetLevel((Int32)CompressionLevel);
                try
                {
                    _stream_gzip.Write(Data, 0, Data.Length);
                    // Finish writes the remaining compressed data and the gzip trailer into the
                    // memory stream, so ToArray must come after it to get a complete stream.
                    _stream_gzip.Finish();
                    _gzip = _stream_mem.ToArray(); 
                }
                finally
                {
                    _stream_gzip.Close();
                }
            }
            finally
            {
                _stream_mem.Close();
            }
            return _gzip;
        }

        public static Byte[] GUnZip(Byte[] Data)
        {
            Byte[] _gunzip = new Byte[0];
            MemoryStream _stream_mem = new MemoryStream(Data);
            try
            {
                GZipInputStream _stream_gzip = new GZipInputStream(_stream_mem);
                try
                {
                    MemoryStream _stream_out = new MemoryStream();
                    try
                    {
                        #region byte filters
                        int lun = 0;
                        byte[] buffer = new byte[2048];

                        while (true)
                        {
                            // Reads 2048-byte chunks until Read returns zero, appending only the
                            // lun bytes actually read.
                            lun = _stream_gzip.Read(buffer, 0, buffer.Length);
                            if (lun > 0)
                                _stream_out.Write(buffer, 0, lun);
                            else
                                break;
                        }
                        _gunzip = _stream_out.ToArray(); 
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // An exception inside the read loop is caught here, so corrupt input
                        // returns the empty array set above instead of an error.
                        string test = ex.Message;
                    }
                    finally
                    {
                        _stream_out.Close(); 
                    }

                }
                finally
                {
                    _stream_gzip.Close(); 
                }
            }
            finally
            {
                _stream_mem.Close();
            }
            return _gunzip;
        }

        /// <summary>
        /// Zip An array of Bytes 
        /// </summary>
        /// <param name="fileName">The name of the file where the array is saved after decompression</param>
        /// <param name="data">The array to be compressed</param>
        /// <param name="compressionLevel">Level of compression (If no compression is: NoCompression)</param>
        /// <param name="password">Password to zip file</param>
        public static Byte[] Zip(String fileName, Byte[] data, Compression.CompressionLevel compressionLevel, String password)
        {
            Byte[] _zip = new Byte[0];
            MemoryStream _stream_mem = new MemoryStream();
            try
            {
                ZipOutputStream _stream_zip = new ZipOutputStream(_stream_mem);
                _stream_zip.SetLevel((Int32)compressionLevel);
                // An empty password leaves the archive unencrypted; password must not be null,
                // since its Length is read.
                if (password.Length > 0)
                    _stream_zip.Password = password;
                ZipEntry entry = new ZipEntry(fileName);
                // The entry is stamped with the local time of compression.
                entry.DateTime = DateTime.Now;
                _stream_zip.PutNextEntry(entry);
                try
                {
                    _stream_zip.Write(data, 0, data.Length);
                    _stream_zip.Finish();
                    _zip = _stream_mem.ToArray(); 
                }
                finally
                {
                    _stream_zip.Close();
                }

            }
            finally
            {
                _stream_mem.Close();
            }
            return _zip;
        }

        public static Byte[] Zip(Compression.File[] files, Compression.CompressionLevel compressionLevel)
        {
            Byte[] _zip = new Byte[0];
            using (MemoryStream _stream_mem = new MemoryStream())
            {
                using( ZipOutputStream _stream_zip = new ZipOutputStream(_stream_mem))
                {
                    _stream_zip.SetLevel((Int32)compressionLevel);
                    // Each File becomes one entry named by its Filename as given, with no
                    // password; an empty array yields an archive with no entries.
                    foreach (Compression.File file in files)
                    {
                        ZipEntry entry = new ZipEntry(file.Filename);
                        _stream_zip.PutNextEntry(entry);
                        _stream_zip.Write(file.Data, 0, file.Data.Length);
                    }
                    _stream_zip.Finish(); 
                    // ToArray is taken inside the using blocks, after Finish, so the bytes are
                    // copied before the streams are disposed.
                    _zip = _stream_mem.ToArray(); 
                }
            }
            return _zip;
        }

        public static Byte[] Zip(Compression.File file, Compression.CompressionLevel compressionLevel, String password)
        {
            Byte[] _zip = new Byte[0];
            using (MemoryStream _stream_mem = new MemoryStream())
            {
                using (ZipOutputStream _stream_zip = new ZipOutputStream(_stream_mem))
                {
                    _stream_zip.SetLevel((Int32)compressionLevel);
                    if (password.Length > 0)
                        _stream_zip.Password = password;
                    ZipEntry entry = new ZipEntry(file._Filename.Substring(file._Filename.LastIndexOf("\\") + 1));
                    _stream_zip.PutNextEntry(entry);
                    _stream_zip.Write(file.Data, 0, file.Data.Length);
                    _stream_zip.Finish(); 
                    _zip = _stream_mem.ToArray(); 
                }
            }
            return _zip;
        }

        /// <summary>
        /// Decompress A file compressed in ZIP format
        /// </summary>
        /// <param name="data">Array to decompress</param>
        /// <returns>An array of files containing the decompressed data</returns>
        public static Compression.File[] UnZip(Byte[] data)
        {
            ArrayList list = new ArrayList();
            MemoryStream _stream_mem = new MemoryStream(data);

            try
            {
                ZipFile _stream_zip = new ZipFile(_stream_mem);

                try
                {
                    foreach (ZipEntry _zip_entry in _stream_zip)
                    {
                        // Directory entries are skipped; each file entry is read into an array
                        // sized by its recorded Size.
                        if (_zip_entry.IsFile)
                        {
                            Byte[] _zip_file = new Byte[0];
                            _zip_file = new Byte[_zip_entry.Size];
                            byte[] buffer = new byte[256];
                            int resto = _zip_file.Length;
                            int offset = 0;
                            System.IO.Stream s =_stream_zip.GetInputStream(_zip_entry);
                            try
                            {
                                // Reads at most 256 bytes at a time and shrinks the buffer to the
                                // remainder for the last piece, so a 600-byte entry is read as
                                // 256, 256 and 88. A read returning zero before the entry is
                                // complete raises EndOfStreamException.
                                while (resto > 0)
                                {
                                    if (resto<256)
                                        buffer = new byte[resto];
                                    int l = s.Read(buffer, 0, resto > buffer.Length?256:resto);
                                    if (l <= 0)
                                        throw new EndOfStreamException();
                                    buffer.CopyTo(_zip_file, offset);
                                    offset += l;
                                    resto -= l;
                                }
                            }
                            finally
                            {
                                s.Close(); 
                            }

                            Compression.File file = new File();  
                            file._Filename = _zip_entry.Name;
                            file._Data = _zip_file; 
                            list.Add(file);
                        }
                    }

 
                }
                finally
                {
                    _stream_zip.Close(); 
                }

            }
            finally
            {
                _stream_mem.Close(); 
            }
            // The untyped ArrayList is copied into a typed array in archive order.
            Compression.File[] ret = new File[list.Count];
            for(int i=0;i<list.Count;i++)
                ret[i] = (File)list[i];
            return ret;
        }

	/// <summary>
	/// Reads FileFrom whole into memory and writes it as a single entry always named
	/// VideoCatalogoDF.mdb, whatever the source name; File.Create creates FileTo or overwrites it.
	/// Returns false with the exception text in errMessage on any failure, and true with an empty
	/// errMessage otherwise.
	/// </summary>
	internal static bool Zip(string FileFrom,string FileTo,ref String errMessage)
	{
		try 
		{
			errMessage = "";
			#region copy nuovo mdb
			string name = FileFrom;
			using (ZipOutputStream s = new ZipOutputStream(System.IO.File.Create(FileTo)))
			using (System.IO.FileStream f = System.IO.File.OpenRead(name))
			{
			byte[] data = new byte[f.Length];
			f.Read(data,0,data.Length);
			ZipEntry entry = new ZipEntry("VideoCatalogoDF.mdb");
				
			s.PutNextEntry(entry);
			s.Write(data,0,data.Length);
			s.Finish();
			s.Close();
			return true;
			}
			#endregion
		}
		catch (Exception ex)
		{
			errMessage = ex.Message;
			return false;
		}
	}
        #endregion

        #region public class
        /// <summary>
        /// Pairs an entry name with its bytes; the fields are internal so UnZip can fill them while
        /// callers see read-only properties.
        /// </summary>
        public class File
        {
            internal String _Filename;
            internal Byte[] _Data;

            public String Filename { get { return this._Filename; } }
            public Byte[] Data { get { return this._Data; } }

            public File() { }
            /// <summary>
            /// Reads the whole file into Data and keeps the full path as Filename, which
            /// Zip(File[]) uses unchanged as the entry name while Zip(File, level, password) strips
            /// the folders.
            /// </summary>
            public File(String Filename)
            {
                this._Filename = Filename;
                System.IO.FileStream f = System.IO.File.OpenRead(Filename);
                byte[] data = new byte[f.Length];

                f.Read(data, 0, data.Length);
                this._Data = data;
                f.Close();
                f.Dispose(); 
            }
            public File(String Filename, Byte[] Data)
            {
                this._Filename = Filename;
                this._Data = Data;
            }
        }
        #endregion

        #region CompressionLevel
        /// <summary>
        /// These are the levels handed to SetLevel: 0 stores data uncompressed and 9 compresses
        /// most.
        /// </summary>
        public enum CompressionLevel
        {
            NoCompression = 0,
            BestSpeed = 1,
            Default = 5,
            BestCompression = 9
        }
        #endregion
    }
}
