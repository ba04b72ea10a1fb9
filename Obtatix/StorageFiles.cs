/*
 * Reads a slice of a file from a stored offset, appends byte chunks to a target file, creates an
 * empty target, and gzip-compresses or decompresses whole files. The Load fields must be set
 * before OpenPitchFile, which reads through them. SavePitchFile only appends, so PripareFile is
 * what starts a target at zero length before chunks are appended in order.
 */
namespace Obtatix
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.IO;
    using System.IO.Compression;
    

    public class StorageFiles
    {
        public int      LoadTypeFile;
        public string   LoadFilePathName;
        public byte[]   LoadMD5File;
        public long     LoadOffsetFile;
        public long     LoadSizeFile;

        public byte[] OpenPitchFile(int len)
        {
            byte[] Data;
            using (FileStream F = File.OpenRead(LoadFilePathName))
            {
                F.Position = LoadOffsetFile;

                // At most len bytes are read, and near the end the array shrinks to what is left.
                // A 1000-byte file with offset 900 and len 256 gives 100 bytes. Errors here reach
                // the caller.
                if ((F.Length - F.Position) > len)
                {
                    Data = new byte[len];
                }
                else
                {
                    Data = new byte[F.Length - F.Position];
                }
                F.Read(Data, 0, Data.Length);
            }
            return Data;
        }



        public bool SavePitchFile(string FilePathName, byte[] Data)
        {
            try
            {
                // FileMode.Append creates a missing file and writes after any existing content.
                // Any failure becomes false.
                using (FileStream F = File.Open(FilePathName, FileMode.Append))
                {
                    F.Write(Data, 0, Data.Length);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool PripareFile(string FilePathName)
        {
            // File.Delete sits outside the try, so its exceptions reach the caller.
            // FileMode.Create then leaves an empty file.
            File.Delete(FilePathName);
            try
            {
                using (FileStream F = File.Open(FilePathName, FileMode.Create))
                {
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        public long GetSizeOfFile(string FileName) {
            FileInfo FF = new FileInfo(FileName);

            return FF.Length;

        }

        public bool CompressFileToZip(string OriginalPathFileName, string ZipPathFileName) {

            try
            {
                using (FileStream originalFile = File.OpenRead(OriginalPathFileName))
                {
                    using (FileStream compressedFile = File.Create(ZipPathFileName))
                    {
                        // The output is a bare gzip stream, not a zip archive. The GZipStream is
                        // disposed before its file, so the gzip trailer gets written.
                        using (GZipStream gZip = new GZipStream(compressedFile, CompressionMode.Compress))
                        {
                            originalFile.CopyTo(gZip);
                        }
                    }
                }
                return true;
            }
            catch {
                return false;
            };

        }

        public bool DecompressZipToFile(string ZipPathFileName, string OutPathFileName)
        {
            try
            {
                using (FileStream originalFile = File.OpenRead(ZipPathFileName))
                {
                    using (FileStream compressedFile = File.Create(OutPathFileName))
                    {
                        // Failure returns false, but File.Create has already run, so a partly
                        // written or empty output file can remain.
                        using (GZipStream gZip = new GZipStream(originalFile, CompressionMode.Decompress))
                        {
                            gZip.CopyTo(compressedFile);
                        }
                    }
                }
                return true;
            }
            catch {
                return false;
            };

        }
        

    }
}
