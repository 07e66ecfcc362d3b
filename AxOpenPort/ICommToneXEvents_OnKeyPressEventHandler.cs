/*
 * Signature for OnKeyPress handlers, which receive the argument holding key.
 */
namespace AxOpenPort
{
	public delegate void ICommToneXEvents_OnKeyPressEventHandler(object sender, ICommToneXEvents_OnKeyPressEvent e);
}
