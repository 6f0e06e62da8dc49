/*
 * Two components that only hold inspector references: the shop dialog's scroll view, grid and
 * product object, and a product row's name, pid and price labels, purchase object and two string
 * fields.
 */
using UnityEngine;

namespace PO
{
		namespace UI
		{
				public class MessageBoxDevCashShop : MessageBox
				{
						[SerializeField]
						UIScrollView scrollView;

						[SerializeField]
						UIGrid grid;

						[SerializeField]
						GameObject productGO;

				}


				public class MessageBoxDevCashShop_Product : MonoBehaviour
				{
						[SerializeField]
						UILabel itemNameLabel;

						[SerializeField]
						UILabel pid;

						[SerializeField]
						UILabel price;

						[SerializeField]
						GameObject purchase;

						string _item_name = string.Empty;
						string _pid = string.Empty;
				}
		} // namespace UI
} // namespace PO
