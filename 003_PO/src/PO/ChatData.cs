namespace PO
{
    using System;
    using UnityEngine;

    /// <summary>
    /// Plain data holder for one chat line. Every field is public and filled in by the caller. Only
    /// UIDepth starts with a value (300), so the flags stay false, the strings null and the indices
    /// zero until they are set.
    /// </summary>
    public class ChatData
    {
        /// <summary>
        /// 채팅 UI 뎁스
        /// </summary>
        public int UIDepth = 300;

        /// <summary>
        /// Chat Index. Private Chat 신청 시 상대의 채팅 기록을 백업하기 위해 사용됨
        /// </summary>
        public Int64 chatIndex;
        
        /// <summary>
        /// 방금 내 채팅인가?
        /// </summary>
        public bool isMine;
        
        /// <summary>
        /// 이미 열람했는가?
        /// </summary>
        public bool alreadyRead;
        
        /// <summary>
        /// 보낸 사람
        /// </summary>
        public string senderName;

        /// <summary>
        /// 원본 메시지(매크로 아이콘 포함)
        /// </summary>
        public string srcMessage;

        /// <summary>
        /// Private 채팅일 시 상대방의 히어로 이름
        /// </summary>
        public string destHeroName;
       
        /// <summary>
        /// 채팅 서버에서 보낸 쪽 히어로의 인덱스
        /// </summary>
        public Int64 refHeroIdx;
        
        /// <summary>
        /// 서버 기준 수신 시간
        /// </summary>
        public System.DateTime recvServerTime;
        
        /// <summary>
        /// 클라이언트 기준 수신 시간
        /// </summary>
        
        public System.DateTime recvClientTime;
        
        /// <summary>
        /// 메시지 타입
        /// </summary>
        public ChatMsgType messageType;

        /// <summary>
        /// 채팅 언어 (번역용)
        /// </summary>
        public string languageType;
        
        /// <summary>
        /// 히스토리 채팅 유무
        /// </summary>
        public bool isHistory;
    }
}
