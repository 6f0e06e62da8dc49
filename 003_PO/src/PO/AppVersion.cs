using UnityEngine;

namespace PO
{
public class AppVersion
{
	/// <summary>
	/// 번들 버전은 앱 내에 리소스 구조가 바뀔 때마다 올리고
	/// 똑같은 리소스 구조를 가진 바이너리를 출시할 때는 revision만 올린다
	/// ex) 1.0_1231 -> 1.0_2012(OOOO). 리소스 구조가 바꼈을 때.
	/// ex) 1.0_1231 -> 1.1_1231(XXXX). 리소스 구조는 바뀌지 않았고 새로운 바이너리 출시시에는 revision만 올림.
	/// </summary>
	public const string bundleVersion				= "1.0.40";
    /// <summary>
    /// Build number and revision are kept separately from the bundle version string.
    /// </summary>
    public const int bundleBuildNo                  = 104;
	public const int revision 						= 0;
}
}
