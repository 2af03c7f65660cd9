// Stand-in for the LS100 scanner's API library (the device can't be had here): the reply codes
// and the call options that FormMain names. Options that only steer the scanner's mechanics are
// taken by DeviceManager and left alone.
namespace Scanners.LS100
{
    public enum ReplyCode
    {
        ReplyOK,
        /// <summary>LS100_FEEDER is unset or names no folder.</summary>
        ReplyNotFound,
        ReplyAlreadyOpen,
        /// <summary>The connection handle is not that of the open connection.</summary>
        ReplyInvalidHandle,
        ReplyFeederEmpty,
        /// <summary>No document has been fed since Open.</summary>
        ReplyNoDocument,
        /// <summary>No badge is held at the badge reader (no badge.txt).</summary>
        ReplyTimeout,
        /// <summary>The image handle was not handed out, or was freed.</summary>
        ReplyInvalidImage
    }

    public enum ExecutionMode { ExecutionModeSynchronous, ExecutionModeBlock }
    public enum FrontStampOption { FrontStampNoPrint }
    public enum PrintValidateOption { PrintValidateNone }
    public enum ReadCodeLineOption { ReadCodeLine1 }
    public enum SideImageOption { SideImageBoth }
    public enum ScanMode { ScanModeOneThenTwoSided }
    public enum FeedOption { FeedContinuous }
    public enum SorterMode { SorterRequest }
    public enum WaitOption { WaitFull }
    public enum BeepSoundOption { BeepNo }
    public enum FormatBadge { FormatBMP }
    public enum ClearBlackOption { ClearBlack }
    public enum ConvertionAlgorithm { ConvertionAlgorithmJanniIrregular }
    public enum FileType { FileTypeTIFFCCITTFax4 }
}
