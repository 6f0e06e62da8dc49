/*
 * Defines the data and cell for a list of client-side cheat entries. Each ClientOnlyCheatCellData
 * may carry a callback and its display name. UpdateData shows that name in green when a callback
 * is set, and otherwise shows a fixed placeholder in gray. Tapping the cell passes the cell and
 * its data to the touch callback set by the list.
 */
using PO;
using PO.UI;
using System;
using UnityEngine;

namespace PO.UI
{
public class ClientOnlyCheatCellData : IReuseCellData
{
	private int	index;
	private Action<UIReuseScrollViewCell, IReuseCellData>	callback;
	private string callback_name;
	public int	Index
	{
		get { return this.index; }
		set { this.index = value; }
	}
	public Action<UIReuseScrollViewCell, IReuseCellData> Action_Callback 
	{ 
		get { return this.callback;  } 
		set { this.callback = value; } 
	}
	public string Callback_Name
	{
		get { return this.callback_name; }
		set { this.callback_name = value;}
	}

	public bool Selected { get; set; }
}

public class ClientOnlyCheatSlot : UIReuseScrollViewCell
{
	[SerializeField]
	private UILabel indexLabel;
	protected ClientOnlyCheatCellData						_data = null;
	protected Action<UIReuseScrollViewCell, IReuseCellData>	_callbackClick
		= null;
	protected Action<UIReuseScrollViewCell, IReuseCellData> _callbackWhenUpdateData
		= null;
	protected ButtonHandler									_slotButton;

    public override int Index
    {
        get 
		{ 
			// Throws if read before UpdateData has assigned data, since _data starts null.
			return this._data.Index;
		}
    }

	public ClientOnlyCheatCellData Data
	{
		get { return this._data; }
	}

	public ClientOnlyCheatSlot()
		: base(UpdateType.None)
	{
	}
	
	protected virtual void	Awake()
	{
		_slotButton = ButtonHandler.Click(this.gameObject, this.OnTouch);
	}
	
	public override void UpdateData(IReuseCellData CellData)
	{
		// CellData must be a ClientOnlyCheatCellData; any other type gives null here, and the next
		// line then throws.
		_data = CellData as ClientOnlyCheatCellData;
		if ( _data.Action_Callback != null )
		{
			indexLabel.text = _data.Callback_Name;
			indexLabel.color = Color.green;
		}
		else
		{
			indexLabel.text = "할당되지 않음";
			indexLabel.color = Color.gray;
		}
	}

	void	OnTouch(ButtonHandler touchedButton)
	{
		if (_callbackClick != null)
		{
			_callbackClick(this, _data);
		}
	}
	public override void SetCallbackWhenTouch(Action<UIReuseScrollViewCell, IReuseCellData> callback)
	{
		// A null argument is ignored, so the touch handler set earlier stays in place.
		if ( callback != null )
			this._callbackClick = callback;
	}
	public override void SetCallbackWhenUpdateData(Action<UIReuseScrollViewCell, IReuseCellData> callback)
	{
		this._callbackWhenUpdateData = callback;
	}
}
}
