/*
 * Carries the sError text of an OnCommError event to its handlers.
 */
namespace AxOpenPort
{
	public class ICommToneXEvents_OnCommErrorEvent
	{
		public string sError;

		public ICommToneXEvents_OnCommErrorEvent(string sError)
		{
			this.sError = sError;
		}
	}
}
