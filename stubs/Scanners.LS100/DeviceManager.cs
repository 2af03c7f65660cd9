// Stand-in for the LS100 scanner and its API library (the device can't be had here). The scanner
// "attached" is a feeder folder named by the environment variable LS100_FEEDER: a document NAME
// is NAME.txt (its code line) with NAME-front.png and NAME-back.png, and badge.txt is the track
// of a badge held at the badge reader. Every call runs synchronously, whatever its ExecutionMode.
// Its image work is real: bitmaps from the PNG files, black-and-white conversion, and TIFF
// Group 4 files written through BitMiracle.LibTiff.NET.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using BitMiracle.LibTiff.Classic;

namespace Scanners.LS100
{
    public class DeviceManager
    {
        /// <summary>Handle of the open connection; 0 while none is open.</summary>
        private short connection;
        private string feeder;
        /// <summary>Names of the documents fed since Open, in the order they were fed.</summary>
        private readonly List<string> fed = new List<string>();

        /// <summary>Images handed out by ReadImage and ConvertImageToBWEx and not freed yet.</summary>
        private readonly Dictionary<int, Bitmap> images = new Dictionary<int, Bitmap>();
        /// <summary>The last image handle handed out; handles are never handed out twice.</summary>
        private int lastImage;

        /// <summary>
        /// The brightness below which SaveTIFF makes a pixel black: the threshold that FormMain
        /// passes to ConvertImageToBWEx.
        /// </summary>
        private const int TiffThreshold = 200;

        public ReplyCode Open(int parentWindow, int reserved, ExecutionMode mode, ref short hConnect)
        {
            string folder = Environment.GetEnvironmentVariable("LS100_FEEDER");
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return ReplyCode.ReplyNotFound;
            if (connection != 0)
                return ReplyCode.ReplyAlreadyOpen;
            feeder = folder;
            fed.Clear();
            connection = 1;
            hConnect = connection;
            return ReplyCode.ReplyOK;
        }

        public ReplyCode Close(short hConnect, ExecutionMode mode)
        {
            if (!IsOpen(hConnect))
                return ReplyCode.ReplyInvalidHandle;
            connection = 0;
            return ReplyCode.ReplyOK;
        }

        public ReplyCode DocHandle(short hConnect, ExecutionMode mode, FrontStampOption stamp,
            PrintValidateOption validate, ReadCodeLineOption codeLine, SideImageOption side,
            ScanMode scanMode, FeedOption feed, SorterMode sorter, WaitOption wait,
            BeepSoundOption beep, ref uint documentNumber, int reserved1, int reserved2)
        {
            if (!IsOpen(hConnect))
                return ReplyCode.ReplyInvalidHandle;
            string next = Directory.GetFiles(feeder, "*.txt")
                .Select(Path.GetFileNameWithoutExtension)
                .Where(name => name != "badge" && !fed.Contains(name))
                .OrderBy(name => name, StringComparer.Ordinal)
                .FirstOrDefault();
            if (next == null)
                return ReplyCode.ReplyFeederEmpty;
            fed.Add(next);
            documentNumber = (uint)fed.Count;
            return ReplyCode.ReplyOK;
        }

        public ReplyCode ReadBadge(short hConnect, ExecutionMode mode, FormatBadge format,
            short maxLength, byte[] badge, ref short length, int timeout)
        {
            if (!IsOpen(hConnect))
                return ReplyCode.ReplyInvalidHandle;
            string path = Path.Combine(feeder, "badge.txt");
            if (!File.Exists(path))
                return ReplyCode.ReplyTimeout;
            length = (short)CopyLine(path, badge, maxLength);
            return ReplyCode.ReplyOK;
        }

        public ReplyCode ReadCodeLine(short hConnect, ExecutionMode mode, byte[] codeLine,
            ref int length, string reserved1, ref int reserved2)
        {
            if (!IsOpen(hConnect))
                return ReplyCode.ReplyInvalidHandle;
            if (fed.Count == 0)
                return ReplyCode.ReplyNoDocument;
            length = CopyLine(Path.Combine(feeder, fed[fed.Count - 1] + ".txt"), codeLine, length);
            return ReplyCode.ReplyOK;
        }

        public ReplyCode ReadImage(short hConnect, ExecutionMode mode, ClearBlackOption clearBlack,
            SideImageOption side, uint documentNumber, ref int frontImage, ref int backImage,
            int reserved1, int reserved2)
        {
            if (!IsOpen(hConnect))
                return ReplyCode.ReplyInvalidHandle;
            // 0 is the last document fed; else the number that DocHandle gave it.
            int number = documentNumber == 0 ? fed.Count : (int)documentNumber;
            if (number == 0 || number > fed.Count)
                return ReplyCode.ReplyNoDocument;
            string document = Path.Combine(feeder, fed[number - 1]);
            frontImage = Keep(new Bitmap(document + "-front.png"));
            backImage = Keep(new Bitmap(document + "-back.png"));
            return ReplyCode.ReplyOK;
        }

        public ReplyCode ConvertImageToBWEx(short hConnect, ExecutionMode mode,
            ConvertionAlgorithm algorithm, int sourceImage, ref int bwImage, int threshold,
            int reserved)
        {
            if (!IsOpen(hConnect))
                return ReplyCode.ReplyInvalidHandle;
            Bitmap source;
            if (!images.TryGetValue(sourceImage, out source))
                return ReplyCode.ReplyInvalidImage;
            var bw = new Bitmap(source.Width, source.Height);
            for (int y = 0; y < source.Height; y++)
                for (int x = 0; x < source.Width; x++)
                    bw.SetPixel(x, y, IsBlack(source.GetPixel(x, y), threshold) ? Color.Black : Color.White);
            bwImage = Keep(bw);
            return ReplyCode.ReplyOK;
        }

        public ReplyCode SaveTIFF(short hConnect, ExecutionMode mode, int image, string fileName,
            FileType fileType, int reserved1, int reserved2)
        {
            if (!IsOpen(hConnect))
                return ReplyCode.ReplyInvalidHandle;
            Bitmap bitmap;
            if (!images.TryGetValue(image, out bitmap))
                return ReplyCode.ReplyInvalidImage;
            using (Tiff tiff = Tiff.Open(fileName, "w"))
            {
                tiff.SetField(TiffTag.IMAGEWIDTH, bitmap.Width);
                tiff.SetField(TiffTag.IMAGELENGTH, bitmap.Height);
                tiff.SetField(TiffTag.BITSPERSAMPLE, 1);
                tiff.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                tiff.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISWHITE);
                tiff.SetField(TiffTag.COMPRESSION, Compression.CCITTFAX4);
                tiff.SetField(TiffTag.ROWSPERSTRIP, bitmap.Height);
                var row = new byte[(bitmap.Width + 7) / 8];
                for (int y = 0; y < bitmap.Height; y++)
                {
                    Array.Clear(row, 0, row.Length);
                    for (int x = 0; x < bitmap.Width; x++)
                        if (IsBlack(bitmap.GetPixel(x, y), TiffThreshold))
                            row[x / 8] |= (byte)(0x80 >> (x % 8));
                    tiff.WriteScanline(row, y);
                }
            }
            return ReplyCode.ReplyOK;
        }

        /// <summary>Needs no connection: its first argument is no connection handle.</summary>
        public ReplyCode FreeImage(int reserved, int image)
        {
            Bitmap bitmap;
            if (!images.TryGetValue(image, out bitmap))
                return ReplyCode.ReplyInvalidImage;
            bitmap.Dispose();
            images.Remove(image);
            return ReplyCode.ReplyOK;
        }

        private bool IsOpen(short hConnect)
        {
            return connection != 0 && hConnect == connection;
        }

        private int Keep(Bitmap bitmap)
        {
            images.Add(++lastImage, bitmap);
            return lastImage;
        }

        /// <summary>Black where the pixel's brightness (0 to 255) is below the threshold.</summary>
        private static bool IsBlack(Color pixel, int threshold)
        {
            return (pixel.R * 299 + pixel.G * 587 + pixel.B * 114) / 1000 < threshold;
        }

        /// <summary>
        /// Copies the file's text, less its line end, as ASCII into the buffer, at most room
        /// bytes, and returns the count copied.
        /// </summary>
        private static int CopyLine(string path, byte[] buffer, int room)
        {
            byte[] text = Encoding.ASCII.GetBytes(File.ReadAllText(path).TrimEnd('\r', '\n'));
            int count = Math.Min(text.Length, room);
            Array.Copy(text, buffer, count);
            return count;
        }
    }
}
