/*
 * Fills the text of one credits entry. It holds serialized UILabel references for a title, a
 * single line, a pair of lines and a triple of lines. Each setter writes only the labels it names,
 * and all other labels keep their current text.
 */
using UnityEngine;

namespace PO.UI
{
	public class CreditItem : MonoBehaviour
	{
		[SerializeField]
		UILabel		_labelTitle;

		[SerializeField]
		UILabel		_labelSingle;

		[SerializeField]
		UILabel		_lableDouble1;

		[SerializeField]
		UILabel		_labelDouble2;

		[SerializeField]
		UILabel		_labelTriple1;

		[SerializeField]
		UILabel		_labelTriple2;

		[SerializeField]
		UILabel		_labelTriple3;

		public void SetTitle(string title)
		{
			_labelTitle.text = title;
		}

		public void SetSingle(string single)
		{
			_labelSingle.text = single;
		}

		public void SetDouble(string text1, string text2)
		{
			_lableDouble1.text = text1;
			_labelDouble2.text = text2;
		}

		public void SetTriple(string triple1, string triple2, string triple3)
		{
			_labelTriple1.text = triple1;
			_labelTriple2.text = triple2;
			_labelTriple3.text = triple3;
		}
	}
}
