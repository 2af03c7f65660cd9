// Stand-in for the LS100 scanner and its API library (the device can't be had here). The scanner
// "attached" is a feeder folder named by the environment variable LS100_FEEDER. Every call runs
// synchronously, whatever its ExecutionMode.
using System;
using System.IO;

namespace Scanners.LS100
{
    public class DeviceManager
    {
        /// <summary>Handle of the open connection; 0 while none is open.</summary>
        private short connection;
        private string feeder;

        public ReplyCode Open(int parentWindow, int reserved, ExecutionMode mode, ref short hConnect)
        {
            string folder = Environment.GetEnvironmentVariable("LS100_FEEDER");
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return ReplyCode.ReplyNotFound;
            if (connection != 0)
                return ReplyCode.ReplyAlreadyOpen;
            feeder = folder;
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
            throw new NotImplementedException();
        }

        public ReplyCode ReadBadge(short hConnect, ExecutionMode mode, FormatBadge format,
            short maxLength, byte[] badge, ref short length, int timeout)
        {
            if (!IsOpen(hConnect))
                return ReplyCode.ReplyInvalidHandle;
            throw new NotImplementedException();
        }

        public ReplyCode ReadCodeLine(short hConnect, ExecutionMode mode, byte[] codeLine,
            ref int length, string reserved1, ref int reserved2)
        {
            if (!IsOpen(hConnect))
                return ReplyCode.ReplyInvalidHandle;
            throw new NotImplementedException();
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
    }
}
