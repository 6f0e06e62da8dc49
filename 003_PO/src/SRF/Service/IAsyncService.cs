/*
 * Declares a service contract that exposes one read-only IsLoaded flag; each implementer decides
 * when it becomes true.
 */
using SRF.UI.Layout;
namespace SRF.Service
{
	public interface IAsyncService
	{
		bool IsLoaded{ get; }
	}
}
