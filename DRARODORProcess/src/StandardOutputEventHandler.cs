/*
 * Delegate shape for handlers that receive one text string from a sender.
 */
namespace DRARODOR.Process
{
	public delegate void StandardOutputEventHandler(object sender, string text);
}
