/*
 * Pairs a boolean Status with an ErrorCodes value describing a result.
 */
namespace ControllerSubModule.Models
{
    public interface IErrorCodeData
    {
        bool Status { get; set; }
        ErrorCodes Error { get; set; }
    }
}
