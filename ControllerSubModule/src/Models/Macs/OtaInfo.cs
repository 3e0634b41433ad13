/*
 * Declares OtaInfo as an empty class with no fields, properties or methods of its own.
 */
namespace ControllerSubModule.Models.Macs
{
	public class OtaInfo
	{
	}
}
