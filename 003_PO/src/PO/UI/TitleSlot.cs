using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// Row model for one title in the reuse grid; PParamId is the key used to look the live
    /// TitleInfo up again when a cell is drawn.
    /// </summary>
    public class TitleCellData : IReuseCellData
    {
        private int   index;
        public  int   PParamId;
        public  bool  select;
        public bool isAcquired;
        public System.Action<int> InfoCallback;

        public int Index
        {
            get { return (this.index); }
            set { this.index = value; }
        }

        public bool Selected
        {
            get { return select; }
            set { select = value; }
        }

        public TitleCellData() { }

        public TitleCellData(int idx, int pparamId, bool bSelect, bool bIsAcquired)
        {
            this.index = idx;
            this.PParamId = pparamId;
            select = bSelect;
            isAcquired = bIsAcquired;
        }
    }
    
    public class TitleSlot : UIReuseScrollViewCell
    {
        [SerializeField]
        private UILabel TitleLabel;

        [SerializeField]
        private GameObject ApplyButton;
        [SerializeField]
        private GameObject CancelButton;
        [SerializeField]
        private GameObject AcquireButton;
        
        private TitleCellData _TitleCellData;
        private TitleInfo     _TitleInfo;
        
        [SerializeField]
        private GameObject _cheatButton;

        public void Awake()
        {
            ButtonHandler.Click(ApplyButton, (v) =>
            { 
                this.OnTouchApply();
            });

            ButtonHandler.Click(CancelButton, (v) =>
            {
                this.OnTouchCancel();
            });

            ButtonHandler.Click(AcquireButton, (v) =>
            {
                this.OnTouchAcquire();
            });
            
            _cheatButton.SetActive(false);
        }

        /// <summary>
        /// Ignores data of any other cell type, and titles the container no longer knows, leaving
        /// the slot showing whatever it drew last.
        /// </summary>
        public override void UpdateData(IReuseCellData CellData)
        {
            TitleCellData title_data = CellData as TitleCellData;
            if (title_data == null)
                return;

            _TitleCellData = title_data as TitleCellData;
            
            TitleInfo title = Account.Instance.TitleContainer.GetTitleByID(_TitleCellData.PParamId);
            if (title == null)
                return;

            _TitleInfo = title as TitleInfo;
            
            _setInfo();
        }

        /// <summary>
        /// Button state is read from the live TitleInfo, not from the cell's select flag. A title
        /// that is selected but not acquired falls through every branch and keeps its previous
        /// buttons.
        /// </summary>
        private void _setInfo()
        {
            if (_TitleInfo.Select)
            {
                if( _TitleInfo.IsAcquired)
                {
                    ApplyButton.SetActive(false);
                    CancelButton.SetActive(true);
                    AcquireButton.SetActive(false);
                    _cheatButton.SetActive(false);
                }
            }
            else
            {
                if (_TitleInfo.IsAcquired)
                {
                    ApplyButton.SetActive(true);
                    CancelButton.SetActive(false);
                    AcquireButton.SetActive(false);
                    _cheatButton.SetActive(false);
                }
                else
                {
                    ApplyButton.SetActive(false);
                    CancelButton.SetActive(false);
                    AcquireButton.SetActive(true);
                    _cheatButton.SetActive(false);
                }
            }

            _setTitleLabel(_TitleInfo.Name, _TitleInfo.IsAcquired);
        }

        /// <summary>
        /// The NGUI colour tag is prefixed so locked titles render grey and acquired ones white.
        /// </summary>
        private void _setTitleLabel(string str, bool isAcquired)
        {
            if (isAcquired)
            {
                TitleLabel.text = "[FFFFFF]" + str;
            }
            else
            {
                TitleLabel.text = "[787878]" + str;
            }
        }

        /// <summary>
        /// The previously selected title is cleared first so that at most one TitleInfo carries
        /// Select. The choice is only staged in TempTitlePParamID and is sent when the window
        /// closes.
        /// </summary>
        private void OnTouchApply()
        {
          TitleInfo oldTitleinfo = Account.Instance.TitleContainer.GetTitleByID(Account.Instance.TitleContainer.TempTitlePParamID);
          if (oldTitleinfo != null)
          {
              oldTitleinfo.Select = false;
          }
          
          _TitleInfo.Select = true;
          Account.Instance.TitleContainer.TempTitlePParamID = _TitleInfo.ID;
          Account.Instance.TitleContainer.SelectedTitle     = true;
          
          WigTitleList list = World.Instance.getMainUI().GetWidget<WigTitleList>();
          if (list != null)
          {
              list.RefreshSlotButton();
          }
          PO.Logic.Title.RefreshState();
        }

        /// <summary>
        /// TempTitlePParamID still points at this title, but SelectedTitle false means no title is
        /// shown.
        /// </summary>
        private void OnTouchCancel()
        {
            _TitleInfo.Select                                 = false;
            Account.Instance.TitleContainer.TempTitlePParamID = _TitleInfo.ID;
            Account.Instance.TitleContainer.SelectedTitle     = false;
            
            WigTitleList list = World.Instance.getMainUI().GetWidget<WigTitleList>();
            if (list != null)
            {
                list.RefreshSlotButton();
            }
            
            PO.Logic.Title.RefreshState();
        }

        /// <summary>
        /// Throws if the cell was built without InfoCallback; AddTitleList always sets it.
        /// </summary>
        private void OnTouchAcquire()
        {
            _TitleCellData.InfoCallback(_TitleCellData.PParamId);
        }
    }
}
