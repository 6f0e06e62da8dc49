/*
 * A MessageBox that adds six UIInput fields, set in the inspector, for left, right, behind, front,
 * X distance and Z distance, and no methods.
 */
using UnityEngine;

namespace PO
{
		namespace UI
		{
				public class MessageBoxDevCloneManager : MessageBox
				{
						[SerializeField]
						UIInput _inputLeft;

						[SerializeField]
						UIInput _inputRight;

						[SerializeField]
						UIInput _inputBehind;

						[SerializeField]
						UIInput _inputFront;

						[SerializeField]
						UIInput _inputDistanceX;

						[SerializeField]
						UIInput _inputDistanceZ;
				}
		} // namespace UI
} // namespace PO
