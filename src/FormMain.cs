using System;
using System.Windows.Forms;

using Scanners.LS100;

namespace LSTester
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Selects which device call a click on Execute runs. The radio handlers set it to 1
        /// through 9; it starts at 1 because Open is the radio button checked at the start. Any
        /// other value matches no case, so the label keeps "Ejecutando" and no call is made.
        /// </summary>
        private int option = 1;

        /// <summary>
        /// Output buffer shared by ReadBadge (case 4) and ReadCodeLine (case 5). Each call writes
        /// into the same array, so one read's bytes can remain from an earlier one.
        /// </summary>
        private byte[] strCode = new byte[255];
        /// <summary>
        /// Passed by ref to ReadBadge. It starts at 255 to match the buffer size and the 255 passed
        /// alongside it. Its value after a call carries over to the next ReadBadge.
        /// </summary>
        private short length = 255;
        /// <summary>
        /// Passed by ref to ReadCodeLine: the room it may fill in strCode, then the length it read.
        /// Case 5 sets it back to 128 before each call, so one read's length doesn't cut the next.
        /// </summary>
        private int intLength = 128;
        private string strReserved1 =  "";

        /// <summary>
        /// Filled by Open through ref. DocHandle, the reads, the conversion and SaveTIFF all pass
        /// it, so Open has to succeed first.
        /// </summary>
        private short hConnect;
        private DeviceManager device;
        private ReplyCode code;

        private int intReserved1;
        private int intReserved2;

        /// <summary>
        /// Image handles filled by ReadImage (case 6). ConvertImageToBWEx, SaveTIFF and FreeImage
        /// all use frontImage, so ReadImage has to run before options 7 to 9. 0 holds no image.
        /// </summary>
        private int frontImage;
        private int backImage;
        /// <summary>
        /// Receives the converted image from case 7. No option here saves it; case 7 frees the
        /// earlier one before each conversion.
        /// </summary>
        private int bwImage;

        public FormMain()
        {
            InitializeComponent();
            device = new DeviceManager();
        }


        /// <summary>
        /// Runs the selected device call and shows either "OK" or the ReplyCode name.
        /// </summary>
        private void buttonExecute_Click(object sender, EventArgs e)
        {
            // Kept disabled until the call returns, then turned back on at the end of this method.
            buttonExecute.Enabled = false;
            labelMessage.Text = "Ejecutando";

            // Set to zero on every click. DocHandle writes to it by ref, but ReadImage runs on a
            // separate click and always receives 0.
            uint lonReserved1 = 0;

            switch (option)
            {
                case 1: 
                    // Open runs synchronously and stores the device handle in hConnect.
                    code = device.Open(0, 0, ExecutionMode.ExecutionModeSynchronous, ref hConnect);
                    if (code != ReplyCode.ReplyOK)
                    {
                        labelMessage.Text = code.ToString();
                    }
                    else
                    {
                        labelMessage.Text = "OK";
                    }
                    break;
                case 2:
                    code = device.Close(hConnect, ExecutionMode.ExecutionModeSynchronous);
                    if (code != ReplyCode.ReplyOK)
                    {
                        labelMessage.Text = code.ToString();
                    }
                    else
                    {
                        labelMessage.Text = "OK";
                    }
                    break;
                case 3:
                    code = device.DocHandle(hConnect, 
                         ExecutionMode.ExecutionModeBlock,
                         FrontStampOption.FrontStampNoPrint,
                         PrintValidateOption.PrintValidateNone,
                         ReadCodeLineOption.ReadCodeLine1,
                         SideImageOption.SideImageBoth,
                         ScanMode.ScanModeOneThenTwoSided,
                         FeedOption.FeedContinuous,
                         SorterMode.SorterRequest,
                         WaitOption.WaitFull,
                         BeepSoundOption.BeepNo,
                         ref lonReserved1,
                         0, 0);
                    if (code != ReplyCode.ReplyOK)
                    {
                        labelMessage.Text = code.ToString();
                    }
                    else
                    {
                        labelMessage.Text = "OK";
                    }
                    break;
                case 4:
                    code = device.ReadBadge(hConnect, ExecutionMode.ExecutionModeBlock, FormatBadge.FormatBMP, 255, strCode, ref length, 5000);
                    if (code != ReplyCode.ReplyOK)
                    {
                        labelMessage.Text = code.ToString();
                    }
                    else
                    {
                        labelMessage.Text = "OK";
                    }
                    break;
                case 5:
                    intLength = 128;
                    code = device.ReadCodeLine(hConnect, ExecutionMode.ExecutionModeBlock, strCode, ref intLength, strReserved1, ref intReserved2);
                    if (code != ReplyCode.ReplyOK)
                    {
                        labelMessage.Text = code.ToString();
                    }
                    else
                    {
                        labelMessage.Text = "OK";
                    }
                    break;
                case 6:
                    // Frees the images of an earlier read before frontImage and backImage are
                    // overwritten.
                    device.FreeImage(0, frontImage);
                    device.FreeImage(0, backImage);
                    frontImage = backImage = 0;
                    code = device.ReadImage(hConnect, ExecutionMode.ExecutionModeBlock, ClearBlackOption.ClearBlack, SideImageOption.SideImageBoth, lonReserved1, ref frontImage, ref backImage, intReserved1, intReserved2);
                    if (code != ReplyCode.ReplyOK)
                    {
                        labelMessage.Text = code.ToString();
                    }
                    else
                    {
                        labelMessage.Text = "OK";
                    }
                    break;
                case 7:
                    // Converts the front image only. The result goes into bwImage, and frontImage
                    // is left in place. The earlier conversion's image is freed first.
                    device.FreeImage(0, bwImage);
                    bwImage = 0;
                    code = device.ConvertImageToBWEx(hConnect, ExecutionMode.ExecutionModeBlock, ConvertionAlgorithm.ConvertionAlgorithmJanniIrregular, frontImage, ref bwImage, 200, 0);
                    if (code != ReplyCode.ReplyOK)
                    {
                        labelMessage.Text = code.ToString();
                    }
                    else
                    {
                        labelMessage.Text = "OK";
                    }
                    break;
                case 8:
                    // Saves frontImage to "prueba.tif", a relative path, so the file lands in the
                    // process's current directory.
                    code = device.SaveTIFF(hConnect, ExecutionMode.ExecutionModeBlock, frontImage, "prueba.tif", FileType.FileTypeTIFFCCITTFax4, 0, 1);
                    if (code != ReplyCode.ReplyOK)
                    {
                        labelMessage.Text = code.ToString();
                    }
                    else
                    {
                        labelMessage.Text = "OK";
                    }
                    break;
                case 9:
                    // Frees frontImage; once freed, the field holds no image.
                    code = device.FreeImage(0, frontImage);
                    if (code != ReplyCode.ReplyOK)
                    {
                        labelMessage.Text = code.ToString();
                    }
                    else
                    {
                        labelMessage.Text = "OK";
                        frontImage = 0;
                    }
                    break;
            }
            buttonExecute.Enabled = true;
        }

        /// <summary>
        /// Sets the same value as radioButtonOpen_CheckedChanged, so clicking Open selects option 1
        /// through either handler.
        /// </summary>
        private void radioButtonOpen_Click(object sender, EventArgs e)
        {
            option = 1;
        }

        private void radioButtonClose_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonClose.Checked)
            {
                option = 2;
            }
        }

        private void radioButtonOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonOpen.Checked)
            {
                option = 1;
            }
        }

        private void radioButtonDocHandle_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDocHandle.Checked)
            {
                option = 3;
            }
        }

        private void radioButtonReadBadge_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonReadBadge.Checked)
            {
                option = 4;
            }
        }

        private void radioButtonCodeLine_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCodeLine.Checked)
            {
                option = 5;
            }
        }

        private void radioButtonReadImage_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonReadImage.Checked)
            {
                option = 6;
            }
        }

        private void radioButtonConvertImage_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonConvertImage.Checked)
            {
                option = 7;
            }
        }

        private void radioButtonSaveTiff_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSaveTiff.Checked)
            {
                option = 8;
            }
        }

        private void radioButtonFreeImage_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonFreeImage.Checked)
            {
                option = 9;
            }
        }
    }
}
