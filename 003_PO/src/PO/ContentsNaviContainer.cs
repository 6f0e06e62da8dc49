using System;
using System.Collections.Generic;
using ZENMERO;

namespace PO
{
    //  반복되는 콘텐츠를 State로 그룹화해서 다루기 쉽게 함
    public class ContentsNaviBlockInfo
    {
        public bool isCompleted;    
        
        //콘텐츠 네비 블럭 중 하나의 정보
        public PParam3.PParamData_One.Data_ContentsBlockInfo pparam;

        //현재 콘텐츠 네비의 보상을 수령 할 수 있는지 확인
        public bool IsRewardable() {
            // A block already marked completed is never rewardable again.
            if(isCompleted)
                return false;

            Func<int, bool> isContentsOpenEnough = (int contentsBlockID)=> {
                PParam3.PParamData_One.Data_ContentsControll dataContentsControll = PParam.Instance.GetData_ContentsControll (contentsBlockID);
				return Singleton<ContentsVersionController>.Instance.IsOpenContents ((ContentsVersionController.ContentsType)dataContentsControll.ContentsType, false);
            };

            //콘텐츠 네비 그룹의 마지막 블럭인 경우
            if(pparam.ContentsBlockID == 0) {
                foreach (var block in PParam.Instance.GetAllData_ContentsBlockInfo()) {
                    if(block.Value.ContentsGroup == pparam.ContentsGroup && block.Value.Index != pparam.Index) {
                        if(!isContentsOpenEnough(block.Value.ContentsBlockID))
                            return false;
                    }
                }
                return true;
            }
            // Other blocks depend only on their own content being open.
            return isContentsOpenEnough(pparam.ContentsBlockID);
        }
    }

    public class ContentsNaviGroupInfo
    {
        //서버로부터 마지막 수령 받은 인덱스
        public int endCompletedContentsBlockIndex;

        public List<ContentsNaviBlockInfo> contentsNaviBlocks = new List<ContentsNaviBlockInfo>();

        //현재 콘텐츠 네비 그룹이 받을 수 있는 보상이 특정 확장 팩에 있는 지 확인
        public bool IsRewardable() {
            // The group is rewardable if any one of its blocks is.
            foreach (var naviInfo in contentsNaviBlocks) {
                if(naviInfo.IsRewardable())
                    return true;
            }
            return false;
        }
    }

    public class ContentsNaviContainer
    {
        private Dictionary<int, ContentsNaviGroupInfo> contentsNaviGroups = new Dictionary<int, ContentsNaviGroupInfo>();

        public Dictionary<int, ContentsNaviGroupInfo> ContentsNaviGroups {
            get { return contentsNaviGroups; }
        }

        //모든 그룹이 콘텐츠 네비를 모두 완료하였는지 확인하는 변수
        private bool isAllCompleted = false;
        public bool AllCompleted {
            get { return isAllCompleted; }
            set { isAllCompleted = value; }
        }

        /// <summary>
        /// Entries are only added here, so call Clear first before running Init again, or blocks
        /// will be duplicated.
        /// </summary>
        public void Init () {
            //콘텐츠 네비를 그룹별로 분류함
            foreach (var block in PParam.Instance.GetAllData_ContentsBlockInfo()) {
                ContentsNaviBlockInfo contentsNaviInfo = new ContentsNaviBlockInfo{
                    pparam = block.Value
                };
                
                //그룹 번호가 Container에 있으면(콘텐츠 블럭을 등록)
                if(contentsNaviGroups.ContainsKey(block.Value.ContentsGroup))
                    contentsNaviGroups[block.Value.ContentsGroup].contentsNaviBlocks.Add(contentsNaviInfo);
                // 없으면(그룹 번호를 등록, 블럭을 등록)                
                else {
                    ContentsNaviGroupInfo info = new ContentsNaviGroupInfo();
                    info.contentsNaviBlocks.Add(contentsNaviInfo);
                    contentsNaviGroups.Add(block.Value.ContentsGroup, info);
                }
            }

            //콘텐츠 인덱스 순으로 정렬함
            foreach (var group in contentsNaviGroups) {
                // Sorting by ContentsBlockIndex is required because reward updates address blocks
                // by list position.
                group.Value.contentsNaviBlocks.Sort((ContentsNaviBlockInfo a, ContentsNaviBlockInfo b) =>
                {
                    var aData = PParam.Instance.GetData_ContentsBlockInfo(a.pparam.Index);
                    var bData = PParam.Instance.GetData_ContentsBlockInfo(b.pparam.Index);
                    return aData.ContentsBlockIndex.CompareTo(bData.ContentsBlockIndex);
                });
            }
        }

        public void Clear () {
            contentsNaviGroups.Clear ();
        }

        //반복된 콘텐츠인 진실의 탐구들 혹은 공명의 시계탑들 중 하나라도 보상을 받을 수 있는지 확인
        public bool IsRewardable() {
            foreach (var group in ContentsNaviGroups) {
                if(group.Value.IsRewardable())
                    return true;
            }
            return false;
        }

        public void UpdateContentsNaviReward (int groupIndex, int completedContentsBlockIndex, Action<bool> callback = null) {
            // Unknown groups are ignored, and the callback is not invoked.
            if(!contentsNaviGroups.ContainsKey(groupIndex)) {
                return;
            }
            var contentsNaviGroupInfo = contentsNaviGroups[groupIndex];
            
            //이미 보상 수령 받은 다음 콘텐츠 네비 인덱스
            int nextStartContentsBlockindex = contentsNaviGroupInfo.endCompletedContentsBlockIndex + 1;

            //서버로 부터 받은 현재 콘텐츠 네비 인덱스
            int endCompletedContentsBlockindex = completedContentsBlockIndex;

            //이미 받았던 콘텐츠 보상을 수령할 수 있는지 확인 변수
            bool isAllCompleted = false;
            
            //서버로부터 받은 인덱스가 보유중인 ContentsBlocks보다 큰 경우 예외처리
            if(completedContentsBlockIndex > contentsNaviGroupInfo.contentsNaviBlocks.Count) {
                Logger.error ($"콘텐츠 네비를 업데이트 하는 중 서버로부터 받은 인덱스 값 {completedContentsBlockIndex}가 GroupIndex {groupIndex}의 ContentNaviBlocks 크기를 초과한다. " );
                return;
            }
            
            //보상 수령 가능한 콘텐츠 네비를 체크함
            for (int i = nextStartContentsBlockindex - 1; i < endCompletedContentsBlockindex ; i++) {
                contentsNaviGroupInfo.contentsNaviBlocks [i].isCompleted = true;
            }
            contentsNaviGroupInfo.endCompletedContentsBlockIndex = endCompletedContentsBlockindex;
            
            isAllCompleted = contentsNaviGroupInfo.contentsNaviBlocks.Count <= endCompletedContentsBlockindex;
            
            //콜백 있으면 실행함
            callback?.Invoke(isAllCompleted);
        }
    }
}
