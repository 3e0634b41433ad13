/*
 * Base reply with a success flag and an error code; WebApiData<T> adds typed Data.
 */
namespace ControllerSubModule.Models
{
	public class WebApiData : IErrorCodeData
	{
		public bool Status { get; set; }

		public ErrorCodes Error { get; set; }
	}

	public class WebApiData<T> : WebApiData
	{
		public T Data { get; set; }
	}
}
