/*
 * Plain data holder for a pair of key strings.
 */
namespace ControllerSubModule.SelteZo
{
    public class SelteZoEncryption
    {
        public string Key1 { get; set; }
        public string Key2 { get; set; }
    }
}
