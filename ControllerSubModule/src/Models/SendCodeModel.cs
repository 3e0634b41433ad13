/*
 * Holds a single code; with no JsonPropertyName, it serializes under the property name Code.
 */
namespace ControllerSubModule.Models
{
	public class SendCodeModel
	{
		public string Code { get; set; }
	}
}
