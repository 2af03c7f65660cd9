// Stand-in for the LS100 scanner and its API library (the device can't be had here). The scanner
// "attached" is a feeder folder named by the environment variable LS100_FEEDER: a document NAME
// is NAME.txt (its code line) with NAME-front.png and NAME-back.png, and badge.txt is the track
// of a badge held at the badge reader. Every call runs synchronously, whatever its ExecutionMode.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Scanners.LS100
{
    public class DeviceManager
    {
        /// <summary>Handle of the open connection; 0 while none is open.</summary>
        private short connection;
        private string feeder;
        /// <summary>Names of the documents fed since Open, in the order they were fed.</summary>
        private readonly List<string> fed = new List<string>();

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
            length = CopyLine(Path.Combine(feeder, fed[fed.Count - 1] + ".txt"), codeLine, codeLine.Length);
            return ReplyCode.ReplyOK;
        }

        public ReplyCode ReadImage(short hConnect, ExecutionMode mode, ClearBlackOption clearBlack,
            SideImageOption side, uint documentNumber, ref int frontImage, ref int backImage,
            int reserved1, int reserved2)
        {
            if (!IsOpen(hConnect))
                return ReplyCode.ReplyInvalidHandle;
            throw new NotImplementedException();
        }

        public ReplyCode ConvertImageToBWEx(short hConnect, ExecutionMode mode,
            ConvertionAlgorithm algorithm, int sourceImage, ref int bwImage, int threshold,
            int reserved)
        {
            if (!IsOpen(hConnect))
                return ReplyCode.ReplyInvalidHandle;
            throw new NotImplementedException();
        }

        public ReplyCode SaveTIFF(short hConnect, ExecutionMode mode, int image, string fileName,
            FileType fileType, int reserved1, int reserved2)
        {
            if (!IsOpen(hConnect))
                return ReplyCode.ReplyInvalidHandle;
            throw new NotImplementedException();
        }

        public ReplyCode FreeImage(int reserved, int image)
        {
            throw new NotImplementedException();
        }

        private bool IsOpen(short hConnect)
        {
            return connection != 0 && hConnect == connection;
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
