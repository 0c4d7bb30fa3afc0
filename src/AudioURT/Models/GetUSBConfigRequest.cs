namespace AudioURT.Models
{
    /// <summary>
    /// USB drive settings; the IsActive flags are integers, and IsPresent is a string.
    /// </summary>
    public class GetUSBConfigRequest
    {
        public int ID { get; set; } // ID User park DB
        public string Manufacturer { get; set; } //Manufacture: Transcend
        public string Model { get; set; } //Model: JetFlash
        public string Part_Number { get; set; } //Part Number: TS16GJF620
        public long Size_GB { get; set; } //Size: 14.8 GB 
        /// <summary>
        /// Used for non-Windows checks, while IsWin8Active serves Windows.
        /// </summary>
        public int IsActive { get; set; } // IsActive User park DB (For non-Win I use this field)
        public int IsWin8Active { get; set; } //IsActive User win8 park (For Win I use this field)
        public string UsbDetails { get; set; } // Free Text
        public string IsPresent { get; set; }

    }
}
