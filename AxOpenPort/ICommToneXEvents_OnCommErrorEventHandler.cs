/*
 * Signature for OnCommError handlers, which receive the event argument holding sError.
 */
namespace AxOpenPort
{
	public delegate void ICommToneXEvents_OnCommErrorEventHandler(object sender, ICommToneXEvents_OnCommErrorEvent e);
}
