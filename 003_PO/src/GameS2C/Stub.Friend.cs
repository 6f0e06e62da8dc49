/*
 * Decodes incoming server-to-client calls for a partial Stub that derives from the library's
 * RmiStub, one private method per call. Each of the sixteen methods follows the same path. It
 * builds a fresh RmiContext from the received-message info, then reads its fields from the message
 * in a fixed order and calls the core's post-read check. It can then emit a comma-joined text of
 * the values when call notification is on, and a before summary when profiling is on. Last, it
 * times the matching handler and reports a false return through the core's not-implemented
 * warning.
 */
namespace GameS2C
{

public partial class Stub : Nettention.Proud.RmiStub
{

	/// <summary>
	/// Reads two ints from the message, a title id and then a remaining retire count, and passes
	/// them with the built context to the Send_SelectTitle handler under id 27155.
	/// </summary>
	void ProcessReceivedMessage_Send_SelectTitle(Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		// A new context is made for every message, so a handler can keep it without it being
		// overwritten by the next call; it copies the sender's host id, the relay flag, the
		// caller's host tag and the encryption and compression modes the packet arrived with.
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();

		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		int _titleId;
		// Marshaler reads consume the message in sequence, so the order here must equal the
		// sender's write order; swapping these two reads would give the handler each int in the
		// other's place without any error.
		Nettention.Proud.Marshaler.Read(__msg, out _titleId);
		int _remainRetireCount;
		Nettention.Proud.Marshaler.Read(__msg, out _remainRetireCount);

		// Called only after the last field has been read and before any notification or handler
		// runs, so the check sees the message with every field of this call consumed.
		base.core.PostCheckReadMessage(__msg, "");
				
		if( enableNotifyCallFromStub )
		{
			string __text = "";
			// Each value is written with a trailing comma, the last one included; with titleId 7
			// and remainRetireCount 3 the text becomes "7,3,".
			__text += _titleId.ToString( ) + ",";
			__text += _remainRetireCount.ToString( ) + ",";
			// The same id appears in the notification and in both profiling summaries of this
			// method; if it is changed in one place it must change in all three so reports for one
			// call line up.
			NotifyCallFromStub(  (Nettention.Proud.RmiID)27155 , "" , __text ) ;
		}
		
		if ( enableStubProfiling )
		{
			// The before summary is raised before the stopwatch starts, so time spent in
			// BeforeRmiInvocation is not counted in the elapsed time reported afterwards.
			Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27155;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			BeforeRmiInvocation( s );
		}
		
		// The start time is taken whether or not profiling is on; it is only read again inside the
		// after-summary block.
		long __stopWatch_startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( );
		// The handler's bool result decides only whether the not-implemented warning is shown; the
		// after summary below is still produced either way when profiling is on.
		if( !Send_SelectTitle(remote,rmiContext , _titleId , _remainRetireCount ))
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		if ( enableStubProfiling )
		{
			Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27155;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			// Elapsed time is the difference of two millisecond readings; a start of 1000 and a
			// second reading of 1012 report 12.
			s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( ) - __stopWatch_startTime;
			AfterRmiInvocation( s );
		}

	}

	/// <summary>
	/// Reads a list of friend data through the project's Shared marshaler and then an int through
	/// the library marshaler, and passes both to Res_GetRecommendFriendInfo under id 27156.
	/// </summary>
	void ProcessReceivedMessage_Res_GetRecommendFriendInfo(Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
				
		System.Collections.Generic.List<Shared.FriendData> _FriendData;
		// The list comes first on the wire here and the int after it; the Shared and library
		// marshalers read from the same message in turn, so each must leave the read position just
		// past its own value.
		Shared.Marshaler.Read(__msg, out _FriendData);
		int _remainRetireCount;
		Nettention.Proud.Marshaler.Read(__msg, out _remainRetireCount);

		base.core.PostCheckReadMessage(__msg, "");
				
		if( enableNotifyCallFromStub )
		{
			string __text = "";
			// List ToString returns the list's type name, so the notification text carries that
			// name rather than the friend entries, followed by the retire count.
			__text += _FriendData.ToString( ) + ",";
			__text += _remainRetireCount.ToString( ) + ",";
			NotifyCallFromStub(  (Nettention.Proud.RmiID)27156 , "" , __text ) ;
		}
		
		if ( enableStubProfiling )
		{
			Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27156;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			BeforeRmiInvocation( s );
		}
		
		long __stopWatch_startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( );
		// The list and count go to the handler exactly as read; nothing in this method checks the
		// list's size or contents.
		if( !Res_GetRecommendFriendInfo(remote,rmiContext , _FriendData , _remainRetireCount ))
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		if ( enableStubProfiling )
		{
			Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27156;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( ) - __stopWatch_startTime;
			AfterRmiInvocation( s );
		}
	
	}

	/// <summary>
	/// Reads one friend error value through the Shared marshaler and hands it to
	/// Res_SendFriendRequest under id 27157.
	/// </summary>
	void ProcessReceivedMessage_Res_SendFriendRequest(Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
				
		Shared.Error_Friend _Error_Friend;
		// Only one field is read, so the post-read check that follows expects the message to end
		// after this error value.
		Shared.Marshaler.Read(__msg, out _Error_Friend);

		base.core.PostCheckReadMessage(__msg, "");
				
		if( enableNotifyCallFromStub )
		{
			string __text = "";
			// The text is the error value's own ToString result plus a comma.
			__text += _Error_Friend.ToString( ) + ",";
			NotifyCallFromStub(  (Nettention.Proud.RmiID)27157 , "" , __text ) ;
		}
		
		if ( enableStubProfiling )
		{
			Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27157;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			BeforeRmiInvocation( s );
		}
		
		long __stopWatch_startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( );
		// The handler receives only the remote id, the context and the error value; no friend data
		// travels with this call.
		if( !Res_SendFriendRequest(remote,rmiContext , _Error_Friend ))
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		if ( enableStubProfiling )
		{
			Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27157;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( ) - __stopWatch_startTime;
			AfterRmiInvocation( s );
		}
	
	}

	/// <summary>
	/// Same single-field layout as the previous method, carrying one friend error value to
	/// Res_AcceptFriendRequest under id 27158; a change to how the error value is marshaled affects
	/// this, the request, decline and delete responses together.
	/// </summary>
	void ProcessReceivedMessage_Res_AcceptFriendRequest(Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
				
		Shared.Error_Friend _Error_Friend;
		// The error value is the whole payload of this call.
		Shared.Marshaler.Read(__msg, out _Error_Friend);

		base.core.PostCheckReadMessage(__msg, "");
				
		if( enableNotifyCallFromStub )
		{
			string __text = "";
			__text += _Error_Friend.ToString( ) + ",";
			NotifyCallFromStub(  (Nettention.Proud.RmiID)27158 , "" , __text ) ;
		}
		
		if ( enableStubProfiling )
		{
			Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27158;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			BeforeRmiInvocation( s );
		}
		
		long __stopWatch_startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( );
		// A false return from the accept handler shows the not-implemented warning and does
		// nothing else.
		if( !Res_AcceptFriendRequest(remote,rmiContext , _Error_Friend ))
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		if ( enableStubProfiling )
		{
			Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27158;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( ) - __stopWatch_startTime;
			AfterRmiInvocation( s );
		}
	
	}

	/// <summary>
	/// Carries one friend error value to Res_DeclineFriendRequest under id 27159, using the same
	/// read, notify and profiling sequence as the accept response.
	/// </summary>
	void ProcessReceivedMessage_Res_DeclineFriendRequest(Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
				
		Shared.Error_Friend _Error_Friend;
		// A single Shared marshaler read; any extra field the sender adds would be left unread
		// when the post-read check runs.
		Shared.Marshaler.Read(__msg, out _Error_Friend);

		base.core.PostCheckReadMessage(__msg, "");
				
		if( enableNotifyCallFromStub )
		{
			string __text = "";
			__text += _Error_Friend.ToString( ) + ",";
			NotifyCallFromStub(  (Nettention.Proud.RmiID)27159 , "" , __text ) ;
		}
		
		if ( enableStubProfiling )
		{
			Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27159;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			BeforeRmiInvocation( s );
		}
		
		long __stopWatch_startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( );
		// The decline handler gets the error value as read, with no further checks in this method.
		if( !Res_DeclineFriendRequest(remote,rmiContext , _Error_Friend ))
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		if ( enableStubProfiling )
		{
			Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27159;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( ) - __stopWatch_startTime;
			AfterRmiInvocation( s );
		}
	
	}

	/// <summary>
	/// Carries one friend error value to Res_DeleteFriend under id 27160; this differs from
	/// Send_DeleteFriend further down, which carries a long id instead.
	/// </summary>
	void ProcessReceivedMessage_Res_DeleteFriend(Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
				
		Shared.Error_Friend _Error_Friend;
		// Read through the Shared marshaler like the other single-error responses.
		Shared.Marshaler.Read(__msg, out _Error_Friend);

		base.core.PostCheckReadMessage(__msg, "");
				
		if( enableNotifyCallFromStub )
		{
			string __text = "";
			__text += _Error_Friend.ToString( ) + ",";
			NotifyCallFromStub(  (Nettention.Proud.RmiID)27160 , "" , __text ) ;
		}
		
		if ( enableStubProfiling )
		{
			Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27160;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			BeforeRmiInvocation( s );
		}
		
		long __stopWatch_startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( );
		// The result of the delete handler only decides whether the not-implemented warning
		// appears.
		if( !Res_DeleteFriend(remote,rmiContext , _Error_Friend ))
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		if ( enableStubProfiling )
		{
			Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27160;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( ) - __stopWatch_startTime;
			AfterRmiInvocation( s );
		}
	
	}

	/// <summary>
	/// Reads no fields at all; the handler Res_ClearIsNewFromFriend under id 27161 gets only the
	/// remote id and the context.
	/// </summary>
	void ProcessReceivedMessage_Res_ClearIsNewFromFriend(Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
				

		// With nothing to read, the post-read check runs right after the context is built.
		base.core.PostCheckReadMessage(__msg, "");
				
		if( enableNotifyCallFromStub )
		{
			string __text = "";
			// No values are appended here, so the notification carries only the call id.
			NotifyCallFromStub(  (Nettention.Proud.RmiID)27161 , "" , __text ) ;
		}
		
		if ( enableStubProfiling )
		{
			Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27161;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			BeforeRmiInvocation( s );
		}
		
		long __stopWatch_startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( );
		// The handler call has no payload arguments beyond the remote id and the context.
		if( !Res_ClearIsNewFromFriend(remote,rmiContext  ))
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		if ( enableStubProfiling )
		{
			Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27161;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( ) - __stopWatch_startTime;
			AfterRmiInvocation( s );
		}

	}

	/// <summary>
	/// Reads four fields, a friend error value, a long point, an int friend list index and an int
	/// result, and passes them to Res_SendFriendPoint under id 27162.
	/// </summary>
	void ProcessReceivedMessage_Res_SendFriendPoint(Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
				
		Shared.Error_Friend _Error_Friend;
		Shared.Marshaler.Read(__msg, out _Error_Friend);
		long _Point;
		// The point is read as a long while the index and result are ints; reading it with another
		// width would shift the index and result reads that follow.
		Nettention.Proud.Marshaler.Read(__msg, out _Point);
		int _FriendListIndex;
		Nettention.Proud.Marshaler.Read(__msg, out _FriendListIndex);
		int _Result;
		// The result int is the last field; the post-read check comes right after it.
		Nettention.Proud.Marshaler.Read(__msg, out _Result);

		base.core.PostCheckReadMessage(__msg, "");
				
		if( enableNotifyCallFromStub )
		{
			string __text = "";
			// With a point of 50, index 2 and result 1, the text becomes the error's text followed
			// by ",50,2,1,".
			__text += _Error_Friend.ToString( ) + ",";
			__text += _Point.ToString( ) + ",";
			__text += _FriendListIndex.ToString( ) + ",";
			__text += _Result.ToString( ) + ",";
			NotifyCallFromStub(  (Nettention.Proud.RmiID)27162 , "" , __text ) ;
		}
		
		if ( enableStubProfiling )
		{
			Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27162;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			BeforeRmiInvocation( s );
		}
		
		long __stopWatch_startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( );
		// The four values reach the handler in the order read; this method does not check the
		// index against any list length.
		if( !Res_SendFriendPoint(remote,rmiContext , _Error_Friend , _Point , _FriendListIndex , _Result ))
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		if ( enableStubProfiling )
		{
			Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27162;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( ) - __stopWatch_startTime;
			AfterRmiInvocation( s );
		}
	
	}

	/// <summary>
	/// Reads a friend error value, an int result and an int sendable success point count, and
	/// passes them to Res_SendAllFriendPoint under id 27163.
	/// </summary>
	void ProcessReceivedMessage_Res_SendAllFriendPoint(Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
				
		Shared.Error_Friend _Error_Friend;
		Shared.Marshaler.Read(__msg, out _Error_Friend);
		int _Result;
		Nettention.Proud.Marshaler.Read(__msg, out _Result);
		int _SendableSuccessPointCount;
		// The count is the third and last field; its position after the result int must match the
		// sender.
		Nettention.Proud.Marshaler.Read(__msg, out _SendableSuccessPointCount);

		base.core.PostCheckReadMessage(__msg, "");
				
		if( enableNotifyCallFromStub )
		{
			string __text = "";
			__text += _Error_Friend.ToString( ) + ",";
			__text += _Result.ToString( ) + ",";
			// Values are joined in read order, so a result of 1 and a count of 4 add "1,4," after
			// the error's text.
			__text += _SendableSuccessPointCount.ToString( ) + ",";
			NotifyCallFromStub(  (Nettention.Proud.RmiID)27163 , "" , __text ) ;
		}
		
		if ( enableStubProfiling )
		{
			Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27163;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			BeforeRmiInvocation( s );
		}
		
		long __stopWatch_startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( );
		// The handler gets the count exactly as read; no range check is applied here.
		if( !Res_SendAllFriendPoint(remote,rmiContext , _Error_Friend , _Result , _SendableSuccessPointCount ))
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		if ( enableStubProfiling )
		{
			Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27163;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( ) - __stopWatch_startTime;
			AfterRmiInvocation( s );
		}
	
	}

	/// <summary>
	/// Reads one long point and passes it to Send_ReceiveAbleFriendPoint under id 27164.
	/// </summary>
	void ProcessReceivedMessage_Send_ReceiveAbleFriendPoint(Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
				
		long _Point;
		// The single field is a long; it is read by the library marshaler, not the Shared one.
		Nettention.Proud.Marshaler.Read(__msg, out _Point);

		base.core.PostCheckReadMessage(__msg, "");
				
		if( enableNotifyCallFromStub )
		{
			string __text = "";
			__text += _Point.ToString( ) + ",";
			// A point of 120 gives the notification text "120,".
			NotifyCallFromStub(  (Nettention.Proud.RmiID)27164 , "" , __text ) ;
		}
		
		if ( enableStubProfiling )
		{
			Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27164;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			BeforeRmiInvocation( s );
		}
		
		long __stopWatch_startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( );
		// Only the point travels with this call, beside the remote id and the context.
		if( !Send_ReceiveAbleFriendPoint(remote,rmiContext , _Point ))
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		if ( enableStubProfiling )
		{
			Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27164;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( ) - __stopWatch_startTime;
			AfterRmiInvocation( s );
		}
	
	}

	/// <summary>
	/// Reads a friend error value and then a list of friend data, and passes both to
	/// Res_FindFriendByName under id 27165.
	/// </summary>
	void ProcessReceivedMessage_Res_FindFriendByName(Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
				
		Shared.Error_Friend _Error_Friend;
		Shared.Marshaler.Read(__msg, out _Error_Friend);
		System.Collections.Generic.List<Shared.FriendData> _FriendData;
		// The order here is error first and list second, the reverse of the recommend-friend
		// response where the list comes first.
		Shared.Marshaler.Read(__msg, out _FriendData);

		base.core.PostCheckReadMessage(__msg, "");
				
		if( enableNotifyCallFromStub )
		{
			string __text = "";
			__text += _Error_Friend.ToString( ) + ",";
			// As with the other list fields, the list part of the text is its type name, not its
			// entries.
			__text += _FriendData.ToString( ) + ",";
			NotifyCallFromStub(  (Nettention.Proud.RmiID)27165 , "" , __text ) ;
		}
		
		if ( enableStubProfiling )
		{
			Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27165;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			BeforeRmiInvocation( s );
		}
		
		long __stopWatch_startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( );
		// The handler receives the error value and the list as read; this method does not look at
		// whether the list is empty.
		if( !Res_FindFriendByName(remote,rmiContext , _Error_Friend , _FriendData ))
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		if ( enableStubProfiling )
		{
			Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27165;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( ) - __stopWatch_startTime;
			AfterRmiInvocation( s );
		}
	
	}

	/// <summary>
	/// Reads a friend error value, a long point and an int result, and passes them to
	/// Res_ReceiveFriendPoint under id 27166.
	/// </summary>
	void ProcessReceivedMessage_Res_ReceiveFriendPoint(Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
				
		Shared.Error_Friend _Error_Friend;
		Shared.Marshaler.Read(__msg, out _Error_Friend);
		long _Point;
		// The point is a long here, as in the send-point response; the int result follows it on
		// the wire.
		Nettention.Proud.Marshaler.Read(__msg, out _Point);
		int _Result;
		Nettention.Proud.Marshaler.Read(__msg, out _Result);

		base.core.PostCheckReadMessage(__msg, "");
				
		if( enableNotifyCallFromStub )
		{
			string __text = "";
			__text += _Error_Friend.ToString( ) + ",";
			__text += _Point.ToString( ) + ",";
			// The result is appended last, so a point of 30 and result 0 end the text with
			// ",30,0,".
			__text += _Result.ToString( ) + ",";
			NotifyCallFromStub(  (Nettention.Proud.RmiID)27166 , "" , __text ) ;
		}
		
		if ( enableStubProfiling )
		{
			Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27166;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			BeforeRmiInvocation( s );
		}
		
		long __stopWatch_startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( );
		// The three values reach the handler in read order.
		if( !Res_ReceiveFriendPoint(remote,rmiContext , _Error_Friend , _Point , _Result ))
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		if ( enableStubProfiling )
		{
			Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27166;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( ) - __stopWatch_startTime;
			AfterRmiInvocation( s );
		}
	
	}

	/// <summary>
	/// Reads a friend error value and an int result, and passes them to Res_ReceiveAllFriendPoint
	/// under id 27167.
	/// </summary>
	void ProcessReceivedMessage_Res_ReceiveAllFriendPoint(Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
				
		Shared.Error_Friend _Error_Friend;
		Shared.Marshaler.Read(__msg, out _Error_Friend);
		int _Result;
		// Unlike the send-all response, no count follows the result here.
		Nettention.Proud.Marshaler.Read(__msg, out _Result);

		base.core.PostCheckReadMessage(__msg, "");
				
		if( enableNotifyCallFromStub )
		{
			string __text = "";
			__text += _Error_Friend.ToString( ) + ",";
			__text += _Result.ToString( ) + ",";
			NotifyCallFromStub(  (Nettention.Proud.RmiID)27167 , "" , __text ) ;
		}
		
		if ( enableStubProfiling )
		{
			Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27167;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			BeforeRmiInvocation( s );
		}
		
		long __stopWatch_startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( );
		// The handler gets only the error value and the result alongside the remote id and the
		// context.
		if( !Res_ReceiveAllFriendPoint(remote,rmiContext , _Error_Friend , _Result ))
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		if ( enableStubProfiling )
		{
			Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27167;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( ) - __stopWatch_startTime;
			AfterRmiInvocation( s );
		}
	
	}

	/// <summary>
	/// Reads one friend data value, not a list, and passes it to Send_NewFriendInfo under id 27168.
	/// </summary>
	void ProcessReceivedMessage_Send_NewFriendInfo(Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
				
		Shared.FriendData _FriendData;
		// The Shared marshaler overload used here is the one for a single friend data value, so
		// the sender must write one value and not a list.
		Shared.Marshaler.Read(__msg, out _FriendData);

		base.core.PostCheckReadMessage(__msg, "");
				
		if( enableNotifyCallFromStub )
		{
			string __text = "";
			// The notification text is whatever the friend data value's ToString returns, plus a
			// comma.
			__text += _FriendData.ToString( ) + ",";
			NotifyCallFromStub(  (Nettention.Proud.RmiID)27168 , "" , __text ) ;
		}
		
		if ( enableStubProfiling )
		{
			Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27168;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			BeforeRmiInvocation( s );
		}
		
		long __stopWatch_startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( );
		// The single friend data value goes to the handler as read.
		if( !Send_NewFriendInfo(remote,rmiContext , _FriendData ))
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		if ( enableStubProfiling )
		{
			Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27168;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( ) - __stopWatch_startTime;
			AfterRmiInvocation( s );
		}
	
	}

	/// <summary>
	/// Reads one long id and passes it to Send_DeleteFriend under id 27169.
	/// </summary>
	void ProcessReceivedMessage_Send_DeleteFriend(Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
				
		long _inDBID;
		// The long is the only field; it is read by the library marshaler.
		Nettention.Proud.Marshaler.Read(__msg, out _inDBID);

		base.core.PostCheckReadMessage(__msg, "");
				
		if( enableNotifyCallFromStub )
		{
			string __text = "";
			// An id of 9001 gives the text "9001,".
			__text += _inDBID.ToString( ) + ",";
			NotifyCallFromStub(  (Nettention.Proud.RmiID)27169 , "" , __text ) ;
		}
		
		if ( enableStubProfiling )
		{
			Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27169;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			BeforeRmiInvocation( s );
		}
		
		long __stopWatch_startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( );
		// The handler gets the id as read; this method does not check it against any stored
		// friend.
		if( !Send_DeleteFriend(remote,rmiContext , _inDBID ))
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		if ( enableStubProfiling )
		{
			Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27169;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( ) - __stopWatch_startTime;
			AfterRmiInvocation( s );
		}
	
	}

	/// <summary>
	/// Reads a list of dungeon clear data through the Shared marshaler and passes it to
	/// Res_ChallengeDungeonClearInfo under id 27170, the highest id in this set.
	/// </summary>
	void ProcessReceivedMessage_Res_ChallengeDungeonClearInfo(Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
				
		System.Collections.Generic.List<Shared.DungeonClearData> _DungeonClearData;
		// The list is the whole payload, so the post-read check follows this single read.
		Shared.Marshaler.Read(__msg, out _DungeonClearData);

		base.core.PostCheckReadMessage(__msg, "");
				
		if( enableNotifyCallFromStub )
		{
			string __text = "";
			// The notification text holds the list's type name, not the clear entries.
			__text += _DungeonClearData.ToString( ) + ",";
			NotifyCallFromStub(  (Nettention.Proud.RmiID)27170 , "" , __text ) ;
		}
		
		if ( enableStubProfiling )
		{
			Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27170;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			BeforeRmiInvocation( s );
		}
		
		long __stopWatch_startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( );
		// The handler receives the list as read, with no check of its length or entries here.
		if( !Res_ChallengeDungeonClearInfo(remote,rmiContext , _DungeonClearData ))
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		if ( enableStubProfiling )
		{
			Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
			s.rmiID = (Nettention.Proud.RmiID)27170;
			s.rmiName = "";
			s.hostID = remote;
			s.hostTag = hostTag;
			s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs( ) - __stopWatch_startTime;
			AfterRmiInvocation( s );
		}

	}
};

}
