using Newtonsoft.Json;
using PParam3;
using PParamDTO;
namespace PParam3
{
	/// <summary>
	/// 한줄 데이터(큰타입)
	/// </summary>
	public partial class PParamData_One
	{

		#region ENUM_ID_VALUE
		/// <summary>
		///  그래픽 옵션(Graphic Option) - 0
		/// </summary>
		public  enum _ID_GraphicOption
		{
            /// <summary>
            /// The three IDs run consecutively from 152315, so a quality level of 0 to 2 maps to
            /// its parameter ID by adding that level to 152315.
            /// </summary>
            GraphicOption_0 = 152315,
            /// <summary>
            ///  그래픽 옵션(Graphic Option) - 1
            /// </summary>
            GraphicOption_1 = 152316,
            /// <summary>
            ///  그래픽 옵션(Graphic Option) - 2
            /// </summary>
            GraphicOption_2 = 152317,
        }
#endregion ENUM_ID_VALUE
    }
}
