/*
 * Subclass of ControlPointVm that adds nothing beyond a parameterless constructor.
 */
namespace QuadeMex.Models
{
    public class FakeControlPointVm : ControlPointVm
    {
        public FakeControlPointVm() { }
    }
}
