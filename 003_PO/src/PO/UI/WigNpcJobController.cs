/*
 * Shows the job buttons next to an NPC and reports clicks on them. SetJobButtons fills the buttons
 * by index from a job list, shows lock and required-level markers, and hides buttons past the
 * list's end. A click passes its button index to the static JobButtonCallback. btnJobList and the
 * arrays jobIcons, labelJobName, labelOpenLimit and lockGO are matched by index.
 */
using UnityEngine;

using System.Collections.Generic;
using PO.Logic;
using ZENMERO;

namespace PO.UI
{
	/// <summary>
	/// NPC 곁에서 사용하는 버튼들을 제어한다
	/// </summary>
	public class WigNpcJobController : Widget 
    {
        [SerializeField]
        private GameObject[] btnJobList = null;
        [SerializeField]
        private UITexture[] jobIcons = null;
        [SerializeField]
        private UILabel[] labelJobName = null;
        [SerializeField]
        private UILabel[] labelOpenLimit = null;
        [SerializeField]
        private GameObject[] lockGO = null;

        /// <summary>
        /// Static, so one handler serves every instance. It receives the index set in Start, which
        /// matches the job's position in the list given to SetJobButtons.
        /// </summary>
        public static System.Action<int> JobButtonCallback { private get; set; }

		protected override void Start()
		{
            base.Start();
            for (int i = 0; i < btnJobList.Length; i++)
            {
                // Index records the button's array slot so that _OnClickJob can report it.
                ButtonHandler.Click(btnJobList[i], (e) => _OnClickJob(e)).Index = i;
            }
		}

		/// <summary>
		/// Set only by Show and Hide.
		/// </summary>
		bool _isEnabled = false;
		
		public WigNpcJobController() : base(UpdateType.None) {}

		public void Show()
		{
			_isEnabled = true;
			gameObject.SetActive(true);
		}
		
		public void Hide()
		{
			_isEnabled = false;
			gameObject.SetActive(false);
		}
		
		public bool IsEnabled() { return _isEnabled; }

        private void _OnClickJob(ButtonHandler btn)
        {
            if (JobButtonCallback != null)
            {
                JobButtonCallback.Invoke(btn.Index);
            }
        }

        /// <summary>
        /// Clicks only the first active job button. If none are active, an error is
        /// logged.
        /// </summary>
        public void OpenOneNpcJob()
        {
            bool isOpenedJob = false;
            for (int i = 0; i < btnJobList.Length; i++)
            {
                GameObject btn = btnJobList[i];
                // Locked buttons stay active, so this picks the first listed job even when that
                // job is locked.
                if (btn.activeSelf)
                {
                    _OnClickJob(btn.GetComponent<ButtonHandler>());
                    isOpenedJob = true;
                    break;
                }
            }

            if (!isOpenedJob)
            {
                Logger.error("열수 있는 잡기능이 없는데 기능을 열려고 시도했다.");
            }

        }



        /// <summary>
        /// NPC 버튼 UI 세팅.
        /// 각 버튼에 JobInfo를 차례로 할당한다.
        /// </summary>
        /// <param name="list"></param>
        public void SetJobButtons(List<JobInfo> list, int heroLevel)
        {
            for (int i = 0; i < btnJobList.Length; i++) // 버튼을 다 돌면서
            {
                GameObject btnJob = btnJobList[i];              // 버튼

                // 잡리스트의 갯수보다 버튼 수가 많을 수 있기 때문에
                if (i < list.Count) 
                {
                    JobInfo info = list[i];                     // 잡리스트에서 잡정보를 가지고 온다

                    btnJob.SetActive(true);     // 버튼을 활성화 시킨다
                    bool isOpen = false;        // 오픈했는가?

                    var contentsID = info.ContentsTypeId;

                    ContentsInfo contInfo = null;

                    // Example: with contents ID 0, CheckHeroLevel 15 and heroLevel 10, the button
                    // is locked and labelled with 15 through string 300500. With a positive ID,
                    // the contents controller decides instead, and its RequireOpenLevel is shown.
                    if (contentsID <= 0)    // 컨텐츠 ID 가 0이면 JOB ID에 들어가 있는 숫자로 오픈
                    {
                        isOpen = (heroLevel >= info.CheckHeroLevel);
                    }
                    else
                    {
                        isOpen = Singleton<ContentsVersionController>.Instance.IsOpenContents(contentsID, false);
                        contInfo = Singleton<ContentsVersionController>.Instance.contentsInfos[contentsID];
                    }


                    if (isOpen == false)            // 오픈안했으면
                    {
                        int openLevel = 0;
                        if (contInfo != null)
                        {
                            openLevel = contInfo.RequireOpenLevel;
                        }
                        else
                        {
                            openLevel = info.CheckHeroLevel;
                        }

                        // A required level of 1 or less shows the lock without a level label.
                        if (openLevel <= 1)
                        {
                            labelOpenLimit[i].gameObject.SetActive(false);
                        }
                        else
                        {
                            labelOpenLimit[i].text = string.Format(StringTable.GetString(300500), openLevel);
                            labelOpenLimit[i].gameObject.SetActive(true);
                        }

                        lockGO[i].SetActive(true);  // 잠금 표시를 해준다
                    }
                    else
                    {                               // 오픈했으면
                        labelOpenLimit[i].gameObject.SetActive(false);  // 레벨을 숨겨준다
                        lockGO[i].SetActive(false); // 잠금 표시 안해준다
                    }


                    jobIcons[i].mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(info.Icon); // 텍스쳐에 넣어준다
                    labelJobName[i].text = info.Name;

                }
                else
                {
                    btnJob.SetActive(false);
                }
            }
        }
    }
}
