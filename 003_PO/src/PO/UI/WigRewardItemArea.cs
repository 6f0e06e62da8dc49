/*
 * Reward item area that adds no behaviour of its own to WigHaveItemArea.
 */
namespace PO.UI
{
    public class WigRewardItemArea : WigHaveItemArea
    {
		#region Field
		#endregion

        #region Method
        protected override void Awake()
		{
            base.Awake();
		}
		#endregion
    }//class WigRewardItemArea
}//namespace PO.UI
