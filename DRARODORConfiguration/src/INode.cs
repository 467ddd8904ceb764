/*
 * Defines a named configuration node that can also parse lines.
 */
namespace DRARODOR.Configuration
{
	public interface INode : IParseable
	{
		new string ToString();
		string Name{ get; }
	}
}
