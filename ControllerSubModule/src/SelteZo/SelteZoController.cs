/*
 * Plain data for one controller: name, serial number, IsProtocol485 flag, optional master serial
 * number and location.
 */
namespace ControllerSubModule.SelteZo
{
    public class SelteZoController
    {
        public string Name { get; set; }
        public int SerialNumber { get; set; }
        public bool IsProtocol485 { get; set; }
        public int? MasterSerialNumber { get; set; }
        public string Location { get; set; }
    }
}
