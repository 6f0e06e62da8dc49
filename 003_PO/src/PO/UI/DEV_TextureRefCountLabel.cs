/*
 * Lists every texture tracked by ResourceManager with its reference count, in a reusable grid for
 * development use. The viewer widget polls a change flag on each update, clears it and rebuilds
 * the grid's cell data from ResourceManager.TextureList. Each label cell then copies one cell
 * data's name and count into its two labels.
 */
using UnityEngine;
using PO.Logic;

namespace PO.UI
{
    public class DEV_TextureRefCountLabel : UIReuseScrollViewCell
    {
        [SerializeField] private UILabel textrueName = null;
        [SerializeField] private UILabel refCount = null;

        public void setup(string name, int value)
        {
            textrueName.text = name;
            refCount.text = value.ToString();
        }

        /// <summary>
        /// Expects the grid to pass a TextureRefCountSlotCellData; the as-cast yields null for any
        /// other type.
        /// </summary>
        public override void UpdateData(IReuseCellData CellData)
        {
            var cellData = CellData as DEV_TextureRefCountViewer.TextureRefCountSlotCellData;
            textrueName.text = cellData.textureName;
            refCount.text = cellData.refCount.ToString();
        }
    }

    public class DEV_TextureRefCountViewer : Widget
    {
		[SerializeField] private UIReuseGrid _reuseGrid = null;
		public DEV_TextureRefCountViewer():base(UpdateType.Update)
        {
        }

		protected override void Awake()
		{
			base.Awake ();
		}

        public void Refresh()
        {
            // Clearing first drops the previous snapshot, so textures removed from the manager
            // disappear from the list.
            _reuseGrid.ClearItem(false);

            var texutureList = SingletonMB<ResourceManager>.Instance.TextureList;
            var iter = texutureList.GetEnumerator();
            while (iter.MoveNext())
            {
                var cellData = new TextureRefCountSlotCellData();
                cellData.textureName = iter.Current.Key;
                cellData.refCount = iter.Current.Value.RefCount;
                _reuseGrid.AddItem(cellData, false);
            }
            _reuseGrid.UpdateAllCellData(false);
        }

        public override void update(float elapsed_time)
        {
            if (SingletonMB<ResourceManager>.Instance.IsTextureRefCountChange == false)
                return;

            // The flag is reset before rebuilding, so a change reported after this point triggers
            // another refresh on a later update.
            SingletonMB<ResourceManager>.Instance.IsTextureRefCountChange = false;
            Refresh();
        }

        /// <summary>
        /// Index and Selected fulfil IReuseCellData; textureName and refCount are copied from one
        /// TextureList entry.
        /// </summary>
        public class TextureRefCountSlotCellData : IReuseCellData
        {
            int _index = 0;
            public string textureName;
            public int refCount;

            #region IReuseCellData멤버
            public int Index
            {
                get
                {
                    return _index;
                }
                set
                {
                    _index = value;
                }
            }

            public bool Selected
            {
                get;
                set;
            }
            #endregion
        }
    }    
}
