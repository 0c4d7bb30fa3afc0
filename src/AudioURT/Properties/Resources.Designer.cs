using System.Drawing;
using System.Globalization;
using System.Resources;

namespace AudioURT.Properties
{
    /// <summary>
    /// The images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("AudioURT.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap USB_Fail
        {
            get { return (Bitmap)ResourceManager.GetObject("USB_Fail", Culture); }
        }

        internal static Bitmap W_Check_Pass
        {
            get { return (Bitmap)ResourceManager.GetObject("W_Check_Pass", Culture); }
        }

        internal static Bitmap GuideNetworkImage
        {
            get { return (Bitmap)ResourceManager.GetObject("GuideNetworkImage", Culture); }
        }

        internal static Bitmap usb_instruction
        {
            get { return (Bitmap)ResourceManager.GetObject("usb_instruction", Culture); }
        }
    }
}
