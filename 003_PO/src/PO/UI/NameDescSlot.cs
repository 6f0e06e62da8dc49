/*
 * Shows one title and description pair on two labels; Input_Data sets both texts and records the
 * row index it was given.
 */
using UnityEngine;

namespace PO.UI
{
public class NameDescSlot : MonoBehaviour
{
    [SerializeField]
    private UILabel _label_title;
    [SerializeField]
    private UILabel _label_desc;
    private int _index;

	void Start ()
    {  
		
	}

    public void Input_Data(int index, string title, string desc)
    {
        _index = index;
        _label_title.text = title;
        _label_desc.text = desc;
    }
}
}
