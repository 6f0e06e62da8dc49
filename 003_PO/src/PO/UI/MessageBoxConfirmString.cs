using UnityEngine;

// 문자열 입력해서 확인후 '확인' OR '취소'
namespace PO.UI
{
		/// <summary>
		/// Typed-confirmation dialog where the input must match the string that was set, exactly
		/// and case-sensitively.
		/// </summary>
		class MessageBoxConfirmString : MessageBox
		{
				string _ConfirmString = "";
				[SerializeField]
				UIInput tbConfirm;

				#region ConfirmString
				//컨펌스트링값을 설정한다.
				public void SetConfirmString(string confirmString)
				{
						this._ConfirmString = confirmString;
				}
				//컨펌 문자와 입력받은 문자열이 맞는지 확인
				public bool EqualsConfirmString()
				{
						// Before SetConfirmString is called, this compares against an empty
						// string.
						if (this._ConfirmString.Equals(this.tbConfirm.value))
						{
								return true;
						}
						return false;
				}
				//입력받은 문자열을 반환
				public string GetConfirmString()
				{
						return this.tbConfirm.value;
				}
				//기본출력 문자열 설정
				public void SetDefaultString(string text)
				{
						this.tbConfirm.label.text = text;
				}
				//입력 글자 설정
				public void SetLimitConfirmString(int count)
				{
						this.tbConfirm.characterLimit = count;
				}
				#endregion
		}
}
