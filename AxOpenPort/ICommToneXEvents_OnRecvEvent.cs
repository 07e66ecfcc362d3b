/*
 * Carries the dwData string and dwSize count of an OnRecv event to handlers.
 */
namespace AxOpenPort
{
	public class ICommToneXEvents_OnRecvEvent
	{
		public string dwData;

		public int dwSize;

		public ICommToneXEvents_OnRecvEvent(string dwData, int dwSize)
		{
			this.dwData = dwData;
			this.dwSize = dwSize;
		}
	}
}
