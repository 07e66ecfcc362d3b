/*
 * Signature for OnRecv handlers, which receive the argument holding dwData and dwSize.
 */
namespace AxOpenPort
{
	public delegate void ICommToneXEvents_OnRecvEventHandler(object sender, ICommToneXEvents_OnRecvEvent e);
}
