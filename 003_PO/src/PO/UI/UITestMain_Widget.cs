/*
 * Sets up a standalone UI test scene that runs without a server connection. Awake records the
 * static Instance and brings up logging, sound, resources, config and the world. When a window
 * manager is assigned, it also registers the collection window prefabs and initializes the test
 * windows. If simulation is enabled, Start waits one frame, activates the target widget and feeds
 * it sample exchange data, then opens the window. Update and LateUpdate drive the updater
 * singletons each frame.
 */
using UnityEngine;
using System.Collections;
using static PParamDTOSerializer;

namespace PO.UI
{
    public class UITestMain_Widget : MonoBehaviour
    {
        [SerializeField]
		WindowManager _window_manager;

		[SerializeField]
		bool _is_wiget_simulate;

		[SerializeField]
		GameObject _target_ui;

		[SerializeField]
		WindowBase _window;

		[SerializeField]
		WindowBase _next_open_window;

		public static UITestMain_Widget Instance { get; private set; }
        void Awake()
        {
			// The static Instance points to the last instance that ran Awake.
			Instance = this;

			_Init();
        }

		void _Init()
		{
			//네트워크에 붙지 않고 붙을 것 같으면 true
			Main.PlayWithoutServer = true;
			Main.EnableLog = true;
			Main.EnableSound = true;
			Main.EnableDeviceLog = true;

			if (PParam.Instance == null)
            {
                string sFileName = "One.bytes"; //== One.xls (only name, not path) 
                string sFilePath = string.Format("Assets/Resources_ForAssetBundle/GameData/{0}", sFileName);
                SharedConstants.init();
            }

            // Singletons are created before ResourceManager.Init and Config.load, which follow in
            // this order.
            Singleton<Account>._createSingleton();

            Singleton<NGUIUpdater>._createSingleton();
            Singleton<Updater>._createSingleton();

            HideSingletonMB<CoroutineDelegate>._createSingleton();

            //ResourceManager인스턴스 생성.
            SingletonMB<ResourceManager>._createSingleton();
            //ResourceManager가 가지고있는 TextAsset을모았다가텍스트를 String으로 변환하여  텍스트별 Key는 Hashtable에, Value는 stringtable.cs에 있는 배열에 저장함.
            SingletonMB<ResourceManager>.Instance.Init();

            Singleton<SoundManager>._createSingleton();
            Singleton<SoundManager>.Instance.initialize();

            //서버리스트?를 googlefirebase로부터 받아오기 때문에 World._createSingleton()를 Config.load() 이후에 실행한다.
            Config.load();

            SingletonMB<World>._createSingleton();

            // With a manager assigned, _window must be a WinCollection, or the cast below yields
            // null. _next_open_window must also be set.
            if (_window_manager != null)
            {
                //닫기만하고 psrefab을 가지고있어서 다시 초기화해줌.
                (_window as WinCollection).Callback_UI_Test = () =>
                {
                    _window.gameObject.SetActive(false);
                };
                _window.gameObject.SetActive(false);
                _next_open_window.gameObject.SetActive(false);

                // Registers the prefabs for the collection window and its detail view.
                _window_manager.RegisterWindowPrefab(WinID.Collection, "UIPrefab_WinCollection");
                _window_manager.RegisterWindowPrefab(WinID.Collection_Detail, "UIPrefab_WinCollection_Detail");

                _window.Init(_window_manager);

                _next_open_window.Init(_window_manager);
            }
        }
        void Start()
        {
			// Without the simulate flag the scene stays idle after setup.
			if(!_is_wiget_simulate)
			{
				return;
			}
			StartCoroutine(_LateStart());
        }
		IEnumerator _LateStart()
		{
			// Waiting until the end of the first frame lets every Awake and Start in the scene
			// finish first.
			yield return new WaitForEndOfFrame();

			if(_target_ui != null)
			{
				_target_ui.SetActive(true);

				// Only targets with a WigExchangeModeUIMaterial component get the sample exchange
				// data.
				if(_target_ui.GetComponent<WigExchangeModeUIMaterial>() != null)
				{
					_Test_WigExchangeModeUIMaterial();
				}
			}

			if(_window != null)
			{
				_window.Open(WinID.NONE, true, 0, false);
			}
        }
		[SerializeField]
		int _int_param_1 = 1;
		void _Test_WigExchangeModeUIMaterial()
		{
			// Reads the exchange row chosen in the inspector, then the material item and result
			// item it refers to.
			PParam3.PParamData_One.Data_ItemExchangeETCInfo exchange_info = PParam.Instance.GetData_ItemExchangeETCInfo(_int_param_1);
			PParam3.PParamData_One.Data_Item material_item = PParam.Instance.GetData_Item(exchange_info.PriceParam);
			PParam3.PParamData_One.Data_Item exchange_item = PParam.Instance.GetData_Item(exchange_info.ItemID);

			// The integer Random.Range excludes its upper bound, so the count is 1 to 4. With
			// CostAmount 100 and a count of 3, the maximum cost is 300.
			int exchange_max_count = Random.Range(1, 5);
			WigExchangeModeUIMaterial.InputInfo input_info = new WigExchangeModeUIMaterial.InputInfo()
			{
				_material_item = material_item,
				_material_count = exchange_info.PriceAmount,
				_exchange_item = exchange_item,
				_exchange_count = 1,
				_cost_type = exchange_info.CostType,
				_cost_subtype = exchange_info.CostSubType,
				_cost_amount = exchange_info.CostAmount,
				_cost_amount_max = exchange_info.CostAmount * exchange_max_count,
				_exchange_max_count = exchange_max_count,
			};
			// The confirm handler answers right away with a SUCCESS result, so no server round
			// trip is simulated.
			_target_ui.GetComponent<WigExchangeModeUIMaterial>().Input_Data(input_info, (int confirm_count) =>
			{
				_target_ui.GetComponent<WigExchangeModeUIMaterial>().Input_Result(Shared.Error_Exchange.SUCCESS, () =>
				{
					//result callback.
				});
			});
		}

        // Update is called once per frame
        void Update()
        {
            // NGUIUpdater gets smoothed frame time, while Updater gets unscaled time, which
            // ignores Time.timeScale.
            Singleton<NGUIUpdater>.Instance.update(Time.smoothDeltaTime);
            Singleton<Updater>.Instance.update(Time.unscaledDeltaTime);
        }
        void LateUpdate()
        {
            Singleton<NGUIUpdater>.Instance.lateUpdate(Time.smoothDeltaTime);
            Singleton<Updater>.Instance.lateUpdate(Time.unscaledDeltaTime);
        }
		/// <summary>
		/// win_id is ignored, so every request gets the same inspector-assigned window.
		/// </summary>
		public WindowBase GetNextOpenWindow(WinID win_id)
		{
			return _next_open_window;
		}
    }
}
