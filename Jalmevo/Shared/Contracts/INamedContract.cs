/*
 * Contract that exposes a name that can be read and replaced.
 */
namespace Jalmevo.Shared.Contracts
{
	public interface INamedContract
	{
		string Name { get; set; }
	}
}
