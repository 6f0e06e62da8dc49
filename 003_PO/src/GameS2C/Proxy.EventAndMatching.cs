namespace GameS2C
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27390</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="attends">출석 보상 정보</param>
		public bool Res_GetEventAttendInfos(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.EventAttendData> attends)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			// Packet mode is taken from the core before anything is written, so the message is
			// built in the same mode the core will send it in.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The ID written first is what the receiver uses to choose the handler that reads the
			// rest, so it must match the receiving side's number for this call; each message in
			// this class has its own number, running from 27390 to 27411.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27390;
			__msg.Write(__rmiID); 
			// Fields must be written in exactly the order the receiver reads them; adding,
			// removing or reordering a write without the same change on the receiving side shifts
			// every later field.
			Shared.Marshaler.Write(__msg, attends);
			// The single-host overload wraps the one HostID in a one-element array so both
			// overloads share the same RmiSend path.
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			// The bool result comes straight from RmiSend, and this method adds no retry or check
			// of its own.
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27390</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="attends">출석 보상 정보</param>
		public bool Res_GetEventAttendInfos(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.EventAttendData> attends)
		{
			// The array overload builds the same bytes as the single-host one with the same ID, so
			// a change to either body must be made to both.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27390;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, attends);
			// The caller's array is handed to RmiSend as is, with no copy, null check or duplicate
			// check here.
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27391</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="error">받기 결과</param>
		public bool Res_ReceiveEventAttendReward(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , Shared.Error_Event error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27391;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27391</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="error">받기 결과</param>
		public bool Res_ReceiveEventAttendReward(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , Shared.Error_Event error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27391;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, error);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27392</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="infos">접속 시간 보상 정보</param>
		/// <param name="remainTime">일일 접속 시간 보상 최대까지 남은 시간(초)</param>
		public bool Res_GetEventConnectedTimeInfo(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.EventConnectedTimeData> infos , int remainTime)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27392;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, infos);
			// remainTime goes after the list, so the receiver has to finish reading every list
			// entry before it reaches this int; per the parameter note it is a count of seconds.
			Nettention.Proud.Marshaler.Write(__msg, remainTime);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27392</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="infos">접속 시간 보상 정보</param>
		/// <param name="remainTime">일일 접속 시간 보상 최대까지 남은 시간(초)</param>
		public bool Res_GetEventConnectedTimeInfo(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.EventConnectedTimeData> infos , int remainTime)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27392;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, infos);
			// Same order as the single-host overload: list first, then the seconds remaining.
			Nettention.Proud.Marshaler.Write(__msg, remainTime);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27393</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="error">결과</param>
		public bool Res_ReceiveConnectedTimeReward(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , Shared.Error_Event error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27393;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27393</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="error">결과</param>
		public bool Res_ReceiveConnectedTimeReward(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , Shared.Error_Event error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27393;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, error);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27394</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="MapType">이벤트 종류</param>
		/// <param name="bPause">지금 발동중인가? (발동중이면 True, 아니면 False)</param>
		/// <param name="nLeftTime">이벤트 종료까지 남은 시간</param>
		/// <param name="nConnectWaitTime">서버 접속 대기시간. 기존 이벤트보상 서버 접속 대기시간과 별개로 패스/캐쉬 이벤트모드와 일일 이벤트에서만 사용한다</param>
		public bool Send_ModePauseState(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , byte MapType , bool bPause , int nLeftTime , int nConnectWaitTime)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27394;
			__msg.Write(__rmiID); 
			// Four fields in a fixed order, MapType, bPause, nLeftTime, nConnectWaitTime; the two
			// ints have the same type, so swapping them would still read cleanly on the other side
			// but with the values mixed up.
			Nettention.Proud.Marshaler.Write(__msg, MapType);
			Nettention.Proud.Marshaler.Write(__msg, bPause);
			Nettention.Proud.Marshaler.Write(__msg, nLeftTime);
			Nettention.Proud.Marshaler.Write(__msg, nConnectWaitTime);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27394</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="MapType">이벤트 종류</param>
		/// <param name="bPause">지금 발동중인가? (발동중이면 True, 아니면 False)</param>
		/// <param name="nLeftTime">이벤트 종료까지 남은 시간</param>
		/// <param name="nConnectWaitTime">서버 접속 대기시간. 기존 이벤트보상 서버 접속 대기시간과 별개로 패스/캐쉬 이벤트모드와 일일 이벤트에서만 사용한다</param>
		public bool Send_ModePauseState(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , byte MapType , bool bPause , int nLeftTime , int nConnectWaitTime)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27394;
			__msg.Write(__rmiID); 
			// Keep this order identical to the single-host overload, because both send under ID
			// 27394.
			Nettention.Proud.Marshaler.Write(__msg, MapType);
			Nettention.Proud.Marshaler.Write(__msg, bPause);
			Nettention.Proud.Marshaler.Write(__msg, nLeftTime);
			Nettention.Proud.Marshaler.Write(__msg, nConnectWaitTime);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27395</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="data">nullable</param>
		public bool Res_DeathMatch_MyInfo(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , Shared.DeathMatchData data)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27395;
			__msg.Write(__rmiID); 
			// The parameter note marks data as nullable, so whatever Shared.Marshaler writes for
			// null has to be something the receiver can read back as null.
			Shared.Marshaler.Write(__msg, data);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27395</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="data">nullable</param>
		public bool Res_DeathMatch_MyInfo(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , Shared.DeathMatchData data)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27395;
			__msg.Write(__rmiID); 
			// Same nullable payload and ID as the single-host overload.
			Shared.Marshaler.Write(__msg, data);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27396</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="datas">nullable</param>
		public bool Res_DeathMatch_RankPage(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.DeathMatchRankData> datas)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27396;
			__msg.Write(__rmiID); 
			// datas is marked nullable; an empty list and a null list only stay distinct on the
			// other side if the marshaler writes them differently.
			Shared.Marshaler.Write(__msg, datas);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27396</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="datas">nullable</param>
		public bool Res_DeathMatch_RankPage(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.DeathMatchRankData> datas)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27396;
			__msg.Write(__rmiID); 
			// Same list payload and ID 27396 as the single-host overload.
			Shared.Marshaler.Write(__msg, datas);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27397</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="error">단계 넘기결과</param>
		public bool Res_DeathMatch_SearchStep(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , Shared.ErrorResult error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27397;
			__msg.Write(__rmiID); 
			// This result uses Shared.ErrorResult, not the Error_Event or Error_GroupMatching
			// types used by other replies here, so the receiver must read that type for ID 27397.
			Shared.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27397</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="error">단계 넘기결과</param>
		public bool Res_DeathMatch_SearchStep(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , Shared.ErrorResult error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27397;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, error);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27398</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="data">TOC 정보</param>
		public bool Res_TOC_MyInfo(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , Shared.TOCData data)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27398;
			__msg.Write(__rmiID); 
			// The whole data object goes through Shared.Marshaler, so its wire layout is set there
			// and not in this method.
			Shared.Marshaler.Write(__msg, data);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27398</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="data">TOC 정보</param>
		public bool Res_TOC_MyInfo(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , Shared.TOCData data)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27398;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, data);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27399</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="datas">순위 리스트</param>
		public bool Res_TOC_RankPage(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.TOCRankData> datas)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27399;
			__msg.Write(__rmiID); 
			// A rank page is sent as one list in one message, so the message grows with the number
			// of entries.
			Shared.Marshaler.Write(__msg, datas);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27399</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="datas">순위 리스트</param>
		public bool Res_TOC_RankPage(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.TOCRankData> datas)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27399;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, datas);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27400</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="error">결과</param>
		public bool Cheat_ResChangeStats(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , Shared.ErrorResult error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27400;
			__msg.Write(__rmiID); 
			// Sends only the result code under ID 27400; no stats come back in this reply.
			Shared.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27400</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="error">결과</param>
		public bool Cheat_ResChangeStats(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , Shared.ErrorResult error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27400;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, error);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27401</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="info">정보</param>
		public bool Res_ClosiongContentsDatas(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , Shared.ClosingContentsData info)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27401;
			__msg.Write(__rmiID); 
			// The member name is used as it stands; the receiving handler is matched by ID 27401
			// and the field layout, not by the name.
			Shared.Marshaler.Write(__msg, info);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27401</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="info">정보</param>
		public bool Res_ClosiongContentsDatas(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , Shared.ClosingContentsData info)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27401;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, info);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27402</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="errorCode">내보낸 사유</param>
		public bool Send_ExpelErrorCode(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , Shared.ClientExpelReason errorCode , string comment)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27402;
			__msg.Write(__rmiID); 
			// The reason code goes before the free-text comment; the string is written by the
			// library marshaler, so how a null comment is sent is up to that marshaler.
			Shared.Marshaler.Write(__msg, errorCode);
			// comment has no parameter note, but it is still part of the layout and must be read
			// second.
			Nettention.Proud.Marshaler.Write(__msg, comment);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27402</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="errorCode">내보낸 사유</param>
		public bool Send_ExpelErrorCode(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , Shared.ClientExpelReason errorCode , string comment)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27402;
			__msg.Write(__rmiID); 
			// Same two fields in the same order as the single-host overload.
			Shared.Marshaler.Write(__msg, errorCode);
			Nettention.Proud.Marshaler.Write(__msg, comment);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27403</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="datas">일일 업적 데이터 </param>
		public bool Res_GetAchievementList_OneDay(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.AchievementData> datas)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27403;
			__msg.Write(__rmiID); 
			// The daily list goes out as one message under ID 27403.
			Shared.Marshaler.Write(__msg, datas);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27403</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="datas">일일 업적 데이터 </param>
		public bool Res_GetAchievementList_OneDay(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.AchievementData> datas)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27403;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, datas);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27404</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="modeType">룸 타입</param>
		/// <param name="zonePParamID">모드 지역id</param>
		/// <param name="error_result">응답 결과</param>
		public bool Res_MatchingGroup_Create(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , Shared.Error_GroupMatching error_result)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27404;
			__msg.Write(__rmiID); 
			// modeType and zonePParamID come before the result code, so the receiver can tell
			// which mode and zone the result refers to even when it reports an error.
			Nettention.Proud.Marshaler.Write(__msg, modeType);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			// Unlike Res_ReceiveEventAttendReward, this result uses the Error_GroupMatching type.
			Shared.Marshaler.Write(__msg, error_result);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27404</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="modeType">룸 타입</param>
		/// <param name="zonePParamID">모드 지역id</param>
		/// <param name="error_result">응답 결과</param>
		public bool Res_MatchingGroup_Create(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , Shared.Error_GroupMatching error_result)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27404;
			__msg.Write(__rmiID); 
			Nettention.Proud.Marshaler.Write(__msg, modeType);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Shared.Marshaler.Write(__msg, error_result);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27405</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="modeType">룸 타입</param>
		/// <param name="zonePParamID">모드 지역id</param>
		/// <param name="isImmediateStart">즉시 시작</param>
		public bool Send_MatchingGroup_Create(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , int prepareGroupID , bool isImmediateStart)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27405;
			__msg.Write(__rmiID); 
			// prepareGroupID is written third, between the zone ID and the start flag, even though
			// it has no parameter note.
			Nettention.Proud.Marshaler.Write(__msg, modeType);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Nettention.Proud.Marshaler.Write(__msg, prepareGroupID);
			// The start flag is the last field.
			Nettention.Proud.Marshaler.Write(__msg, isImmediateStart);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27405</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="modeType">룸 타입</param>
		/// <param name="zonePParamID">모드 지역id</param>
		/// <param name="isImmediateStart">즉시 시작</param>
		public bool Send_MatchingGroup_Create(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , int prepareGroupID , bool isImmediateStart)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27405;
			__msg.Write(__rmiID); 
			Nettention.Proud.Marshaler.Write(__msg, modeType);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Nettention.Proud.Marshaler.Write(__msg, prepareGroupID);
			Nettention.Proud.Marshaler.Write(__msg, isImmediateStart);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27406</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="modeType">룸 타입</param>
		/// <param name="zonePParamID">모드 지역id</param>
		/// <param name="prepareGroupID">대기 방 번호</param>
		/// <param name="curAcceptCount">현재 인원수</param>
		/// <param name="maxAcceptCount">모드 최대 인원수</param>
		public bool Send_MatchingGroup_CreateInfo(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , int prepareGroupID , byte curAcceptCount , byte maxAcceptCount , bool isImmediateStart)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27406;
			__msg.Write(__rmiID); 
			Nettention.Proud.Marshaler.Write(__msg, modeType);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Nettention.Proud.Marshaler.Write(__msg, prepareGroupID);
			// Both counts are bytes, so each is limited to 0 to 255 on the wire; a larger value
			// must not be passed in, because the byte parameter type cannot hold it.
			Nettention.Proud.Marshaler.Write(__msg, curAcceptCount);
			Nettention.Proud.Marshaler.Write(__msg, maxAcceptCount);
			// isImmediateStart is last, after the two counts, and has no parameter note.
			Nettention.Proud.Marshaler.Write(__msg, isImmediateStart);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27406</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="modeType">룸 타입</param>
		/// <param name="zonePParamID">모드 지역id</param>
		/// <param name="prepareGroupID">대기 방 번호</param>
		/// <param name="curAcceptCount">현재 인원수</param>
		/// <param name="maxAcceptCount">모드 최대 인원수</param>
		public bool Send_MatchingGroup_CreateInfo(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , int prepareGroupID , byte curAcceptCount , byte maxAcceptCount , bool isImmediateStart)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27406;
			__msg.Write(__rmiID); 
			Nettention.Proud.Marshaler.Write(__msg, modeType);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Nettention.Proud.Marshaler.Write(__msg, prepareGroupID);
			Nettention.Proud.Marshaler.Write(__msg, curAcceptCount);
			Nettention.Proud.Marshaler.Write(__msg, maxAcceptCount);
			Nettention.Proud.Marshaler.Write(__msg, isImmediateStart);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27407</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="modeType">룸 타입</param>
		/// <param name="zonePParamID">모드 지역id</param>
		/// <param name="error_result">응답 결과</param>
		public bool Res_MatchingGroup_Create_Inquire(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , Shared.Error_GroupMatching error_result)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27407;
			__msg.Write(__rmiID); 
			Nettention.Proud.Marshaler.Write(__msg, modeType);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			// Same three-field layout as Res_MatchingGroup_Create, under a different ID, 27407.
			Shared.Marshaler.Write(__msg, error_result);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27407</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="modeType">룸 타입</param>
		/// <param name="zonePParamID">모드 지역id</param>
		/// <param name="error_result">응답 결과</param>
		public bool Res_MatchingGroup_Create_Inquire(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , Shared.Error_GroupMatching error_result)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27407;
			__msg.Write(__rmiID); 
			Nettention.Proud.Marshaler.Write(__msg, modeType);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Shared.Marshaler.Write(__msg, error_result);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27408</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="modeType">룸 타입</param>
		/// <param name="zonePParamID">모드 지역id</param>
		/// <param name="error_result">응답 결과</param>
		/// <param name="groupIndex">그룹 인덱스</param>
		/// <param name="memberInfoList">멤버 리스트</param>
		public bool Send_MatchingGroup_Info(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , Shared.Error_GroupMatching error_result , int groupIndex , System.Collections.Generic.List<Shared.MatchGroupMemberInfo> memberInfoList)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27408;
			__msg.Write(__rmiID); 
			Nettention.Proud.Marshaler.Write(__msg, modeType);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			// Here the result code comes before groupIndex and the member list, which is not the
			// order used in Res_Matching_Cancel, so each receiver must follow its own message's
			// order.
			Shared.Marshaler.Write(__msg, error_result);
			Nettention.Proud.Marshaler.Write(__msg, groupIndex);
			// The member list is the last field, so its length does not change where any other
			// field sits.
			Shared.Marshaler.Write(__msg, memberInfoList);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27408</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="modeType">룸 타입</param>
		/// <param name="zonePParamID">모드 지역id</param>
		/// <param name="error_result">응답 결과</param>
		/// <param name="groupIndex">그룹 인덱스</param>
		/// <param name="memberInfoList">멤버 리스트</param>
		public bool Send_MatchingGroup_Info(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , Shared.Error_GroupMatching error_result , int groupIndex , System.Collections.Generic.List<Shared.MatchGroupMemberInfo> memberInfoList)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27408;
			__msg.Write(__rmiID); 
			Nettention.Proud.Marshaler.Write(__msg, modeType);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Shared.Marshaler.Write(__msg, error_result);
			Nettention.Proud.Marshaler.Write(__msg, groupIndex);
			Shared.Marshaler.Write(__msg, memberInfoList);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27409</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="modeType">룸 타입</param>
		/// <param name="zonePParamID">모드 지역id</param>
		/// <param name="groupIndex">그룹 인덱스</param>
		/// <param name="roomIndex">매칭방 번호</param>
		/// <param name="isImmediateStart">즉시 시작 여부</param>
		public bool Send_MatchedGame_Start_Inquire(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , int groupIndex , int roomIndex , bool isImmediateStart)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27409;
			__msg.Write(__rmiID); 
			Nettention.Proud.Marshaler.Write(__msg, modeType);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			// groupIndex and roomIndex are both ints next to each other, so swapping them would
			// not be noticed on the receiving side.
			Nettention.Proud.Marshaler.Write(__msg, groupIndex);
			Nettention.Proud.Marshaler.Write(__msg, roomIndex);
			Nettention.Proud.Marshaler.Write(__msg, isImmediateStart);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27409</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="modeType">룸 타입</param>
		/// <param name="zonePParamID">모드 지역id</param>
		/// <param name="groupIndex">그룹 인덱스</param>
		/// <param name="roomIndex">매칭방 번호</param>
		/// <param name="isImmediateStart">즉시 시작 여부</param>
		public bool Send_MatchedGame_Start_Inquire(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , int groupIndex , int roomIndex , bool isImmediateStart)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27409;
			__msg.Write(__rmiID); 
			Nettention.Proud.Marshaler.Write(__msg, modeType);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Nettention.Proud.Marshaler.Write(__msg, groupIndex);
			Nettention.Proud.Marshaler.Write(__msg, roomIndex);
			Nettention.Proud.Marshaler.Write(__msg, isImmediateStart);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27410</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="error_result">응답 결과</param>
		public bool Res_MatchedGame_Start_Accept(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , Shared.Error_GroupMatching error_result)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27410;
			__msg.Write(__rmiID); 
			// Only the result code is sent, with no mode, zone or group fields.
			Shared.Marshaler.Write(__msg, error_result);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
		/// <param name="remotes">받는 사람들. null이면 서버->모두id number: 27410</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="error_result">응답 결과</param>
		public bool Res_MatchedGame_Start_Accept(  Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , Shared.Error_GroupMatching error_result)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27410;
			__msg.Write(__rmiID); 
			Shared.Marshaler.Write(__msg, error_result);
			return RmiSend( remotes , rmiContext , __msg , "",__rmiID );
		}

		/// <param name="remote">받는 사람. null이면 서버->모두id number: 27411</param>
		/// <param name="rmiContext">보내기 방법 (reliable/unreliable)</param>
		/// <param name="modeType">룸 타입</param>
		/// <param name="zonePParamID">모드 지역id</param>
		/// <param name="error_result">응답 결과</param>
		public bool Res_Matching_Cancel(  Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , int groupIndex , Shared.Error_GroupMatching error_result)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27411;
			__msg.Write(__rmiID); 
			Nettention.Proud.Marshaler.Write(__msg, modeType);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			// groupIndex is written before the result code, which is the reverse of
			// Send_MatchingGroup_Info; it has no parameter note.
			Nettention.Proud.Marshaler.Write(__msg, groupIndex);
			Shared.Marshaler.Write(__msg, error_result);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]; __remote[0] = remote;
			// Only the single-host overload of this message appears in this class.
			return RmiSend( __remote , rmiContext , __msg , "",__rmiID );
		}
	}
}
