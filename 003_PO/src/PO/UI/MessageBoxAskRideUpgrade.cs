using UnityEngine;

namespace PO
{
	namespace UI
	{
		/// <summary>
		/// 탈것 업그레이드 조건 팝업을 보여줍니다.
		/// </summary>

		public class MessageBoxAskRideUpgrade : MessageBox
		{
			////////////////////////////////////////////////////////////////////////////////
			// Public methods

			/// <summary>
			/// 조건에 필요한 골드를 세팅합니다.
			/// </summary>
			
			
			public void SetRequireGold( int requireGold )
			{
				// Throws if labelRequireGold is not assigned in the Inspector.
				labelRequireGold.text = requireGold.ToString();
			}

			////////////////////////////////////////////////////////////////////////////////
			// Inspector members

			[SerializeField]
			private UILabel labelRequireGold;

		}
	} // namespace UI
} // namespace PO
