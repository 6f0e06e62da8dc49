/*
 * Declares a view contract that receives its data as an untyped object, so each implementer must
 * cast it to its own type.
 */
namespace SRF.UI.Layout
{
	public interface IVirtualView
	{
		void SetDataContext(object data);
	}
}
