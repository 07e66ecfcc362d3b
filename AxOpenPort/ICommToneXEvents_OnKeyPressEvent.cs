/*
 * Carries the key value of an OnKeyPress event, as a short, to handlers.
 */
namespace AxOpenPort
{
	public class ICommToneXEvents_OnKeyPressEvent
	{
		public short key;

		public ICommToneXEvents_OnKeyPressEvent(short key)
		{
			this.key = key;
		}
	}
}
