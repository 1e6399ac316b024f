/*
 * Holds one drive's serial number as a settable string property.
 */
namespace HeadLine3
{
    class HardDriver
    {
        public string SerialNo { get; set; }
    }
}
