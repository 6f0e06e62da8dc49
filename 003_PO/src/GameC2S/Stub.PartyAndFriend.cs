/*
 * Unpacks party, title and friend request messages that arrive at the stub, with one private
 * method per message kind. Each method first copies the transport details of the received packet
 * into a new RmiContext. It then reads the parameters from the message in a fixed order and calls
 * core.PostCheckReadMessage. Around a call to the handler of the same name, it can report the call
 * through NotifyCallFromStub and the before and after profiling hooks. The only shared state read
 * here is the stub flags enableNotifyCallFromStub and enableStubProfiling, and each method uses
 * its own RmiID, running from 26079 to 26095 in file order.
 */
using System;
using Nettention.Proud;
namespace GameC2S
{
    // 게임클라이언트가 게임서버에게 보내는 메시지들의 Stub
    public partial class Stub : Nettention.Proud.RmiStub
    {
        /// <summary>
        /// Unpacks Req_ExpelFromParty, which carries an Int32 tempID followed by an Int64 index,
        /// and passes both to the Req_ExpelFromParty handler together with the sender's HostID and
        /// a context built from the received packet.
        /// </summary>
        private void ProcessReceivedMessage_Req_ExpelFromParty(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            // A fresh RmiContext is made for each message. It carries the packet's sender, relay
            // flag, host tag, and encryption and compression modes, so the handler can see how
            // this message arrived without being given pa itself.
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Int32 __paramcore_inParam_tempID;
            // The reads must follow the field order of the message: the 4-byte tempID comes first,
            // then the 8-byte index. Reading them the other way round would split the bytes at the
            // wrong place and give both parameters wrong values.
            Shared.Marshaler.Read(__msg, out __paramcore_inParam_tempID);
            System.Int64 __paramcore_inParam_index;
            Shared.Marshaler.Read(__msg, out __paramcore_inParam_index);




            // Runs only after every parameter has been read. It is passed the RMI name so that
            // anything it reports about the message can be tied to Req_ExpelFromParty.
            core.PostCheckReadMessage(__msg, "Req_ExpelFromParty");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                String __notifyString = "";
                // Each parameter becomes its decimal text followed by a comma, so a tempID of 7
                // and an index of 42 give "7,42," with a trailing comma.
                __notifyString += (__paramcore_inParam_tempID).ToString() + ",";
                __notifyString += (__paramcore_inParam_index).ToString() + ",";
                // RmiID 26079 and the name "Req_ExpelFromParty" appear here and in both profiling
                // summaries. Changing one without the others makes the reports disagree about
                // which message ran.
                NotifyCallFromStub((RmiID)26079, "Req_ExpelFromParty", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26079;
                __btSum.rmiName = "Req_ExpelFromParty";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                // The before hook runs before the start time is taken, so its own cost is left out
                // of elapsedTime.
                BeforeRmiInvocation(__btSum);
            }
            // The start time is read whether or not profiling is on. It is used only if
            // enableStubProfiling is still true after the handler returns.
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_ExpelFromParty(remote, rmiContext
            , __paramcore_inParam_tempID
            , __paramcore_inParam_index
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // A false result from the handler leads only to this warning. The message is not
                // handled again, and the after summary below is still built when profiling is on.
                core.ShowNotImplementedRmiWarning("Req_ExpelFromParty");
            }
            // The flag is read a second time here, so whether the after summary is sent depends on
            // its value now, not on whether the before hook ran.
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26079;
                __afSum.rmiName = "Req_ExpelFromParty";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                // Milliseconds between the start time and now. This covers the handler call and
                // any not-implemented warning; a start of 1000 ms and an end of 1003 ms gives 3.
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

        /// <summary>
        /// Handles Req_GetRecommendPartyHero, which carries no parameters. The handler receives
        /// only the sender's HostID and the context.
        /// </summary>
        private void ProcessReceivedMessage_Req_GetRecommendPartyHero(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // No parameter is read before this check, so the message reaches it with its read
            // position exactly as the stub received it.
            core.PostCheckReadMessage(__msg, "Req_GetRecommendPartyHero");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                // With no parameters the notify text stays empty, so only RmiID 26080 and the name
                // tell the listener which call this was.
                String __notifyString = "";
                NotifyCallFromStub((RmiID)26080, "Req_GetRecommendPartyHero", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26080;
                __btSum.rmiName = "Req_GetRecommendPartyHero";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                // The before summary names the RMI by both ID and text and carries the remote
                // HostID and host tag passed into this method.
                BeforeRmiInvocation(__btSum);
            }
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_GetRecommendPartyHero(remote, rmiContext
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // Raised with this RMI's own name, so a missing handler can be told apart from the
                // other parameterless requests in this file.
                core.ShowNotImplementedRmiWarning("Req_GetRecommendPartyHero");
            }
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26080;
                __afSum.rmiName = "Req_GetRecommendPartyHero";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                // The elapsed time here is almost entirely the handler call, since no parameters
                // were read or formatted after the start time.
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

        /// <summary>
        /// Handles Req_FindPartyHeroByName, whose only parameter is a string heroName.
        /// </summary>
        private void ProcessReceivedMessage_Req_FindPartyHeroByName(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.String __paramcore_heroName;
            // Strings in this file are read with the library's Marshaler, while numeric, boolean
            // and party fields use Shared.Marshaler. The reader used here has to decode the string
            // in the form the sender wrote it.
            Nettention.Proud.Marshaler.Read(__msg, out __paramcore_heroName);




            // Called after the single string read, with the name used for this message's reports.
            core.PostCheckReadMessage(__msg, "Req_FindPartyHeroByName");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                String __notifyString = "";
                // The name is copied into the notify text unchanged plus a comma, so "ab" becomes
                // "ab,".
                __notifyString += (__paramcore_heroName).ToString() + ",";
                // RmiID 26081 here has to match the two summaries below for this method.
                NotifyCallFromStub((RmiID)26081, "Req_FindPartyHeroByName", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26081;
                __btSum.rmiName = "Req_FindPartyHeroByName";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                // The before hook is given the same remote and hostTag that the handler receives,
                // so profiling records can be matched to the caller.
                BeforeRmiInvocation(__btSum);
            }
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_FindPartyHeroByName(remote, rmiContext
            , __paramcore_heroName
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // Reached only when the handler returns false; a true result skips straight to the
                // profiling step.
                core.ShowNotImplementedRmiWarning("Req_FindPartyHeroByName");
            }
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26081;
                __afSum.rmiName = "Req_FindPartyHeroByName";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                // Subtracting the earlier GetTimeMs reading gives the handler's duration in whole
                // milliseconds.
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

        /// <summary>
        /// Handles Req_GetRecommendParty, a request with no parameters, under RmiID 26082.
        /// </summary>
        private void ProcessReceivedMessage_Req_GetRecommendParty(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // Runs directly after the context is built, because there is nothing to read from this
            // message.
            core.PostCheckReadMessage(__msg, "Req_GetRecommendParty");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                String __notifyString = "";
                // The empty notify text shows that the message had no parameters.
                NotifyCallFromStub((RmiID)26082, "Req_GetRecommendParty", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26082;
                __btSum.rmiName = "Req_GetRecommendParty";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                // Fires only when enableStubProfiling is true at this point.
                BeforeRmiInvocation(__btSum);
            }
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_GetRecommendParty(remote, rmiContext
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // Same handling as the other messages: warn by name and go on to the after
                // summary.
                core.ShowNotImplementedRmiWarning("Req_GetRecommendParty");
            }
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26082;
                __afSum.rmiName = "Req_GetRecommendParty";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                // A start of 2000 ms and an end of 2015 ms gives an elapsedTime of 15.
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

        /// <summary>
        /// Handles Req_GetRecommendPartyByComment, whose only parameter is a string searchText.
        /// </summary>
        private void ProcessReceivedMessage_Req_GetRecommendPartyByComment(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.String __paramcore_searchText;
            // Read with the library's Marshaler, like the other string parameters in this file.
            Nettention.Proud.Marshaler.Read(__msg, out __paramcore_searchText);




            // Called once the search text has been read.
            core.PostCheckReadMessage(__msg, "Req_GetRecommendPartyByComment");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                String __notifyString = "";
                // The search text goes into the notify text as it is, so commas inside it cannot
                // be told apart from the separators. For example, "a,b" yields "a,b,", which looks
                // like two parameters.
                __notifyString += (__paramcore_searchText).ToString() + ",";
                // Uses RmiID 26083, the same value given to both profiling summaries of this
                // method.
                NotifyCallFromStub((RmiID)26083, "Req_GetRecommendPartyByComment", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26083;
                __btSum.rmiName = "Req_GetRecommendPartyByComment";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                // The before hook runs ahead of the start time, so its own cost is not counted in
                // the measured time.
                BeforeRmiInvocation(__btSum);
            }
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_GetRecommendPartyByComment(remote, rmiContext
            , __paramcore_searchText
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // A false return is reported under the name "Req_GetRecommendPartyByComment".
                core.ShowNotImplementedRmiWarning("Req_GetRecommendPartyByComment");
            }
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26083;
                __afSum.rmiName = "Req_GetRecommendPartyByComment";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                // The measured span covers the handler and any warning raised after it.
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

        /// <summary>
        /// Handles Req_PartySetting, which carries an Int32 heroIndex and then a
        /// Shared.PartyInfoBase updateInfo, read in that order.
        /// </summary>
        private void ProcessReceivedMessage_Req_PartySetting(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Int32 __paramcore_inParam_heroIndex;
            // heroIndex has to be read first because it comes before the party data in the
            // message.
            Shared.Marshaler.Read(__msg, out __paramcore_inParam_heroIndex);
            Shared.PartyInfoBase __paramcore_inParam_updateInfo;
            // The PartyInfoBase is decoded by Shared.Marshaler's overload for that type. How many
            // bytes it takes depends on that overload, and PostCheckReadMessage is called only
            // after it returns.
            Shared.Marshaler.Read(__msg, out __paramcore_inParam_updateInfo);




            // Called after both parameters, including the compound party data, have been read.
            core.PostCheckReadMessage(__msg, "Req_PartySetting");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                String __notifyString = "";
                // A heroIndex of 3 contributes "3," to the notify text.
                __notifyString += (__paramcore_inParam_heroIndex).ToString() + ",";
                // updateInfo contributes whatever its ToString returns. If PartyInfoBase does not
                // override it, .NET gives the type's full name, "Shared.PartyInfoBase", and the
                // field values do not appear.
                __notifyString += (__paramcore_inParam_updateInfo).ToString() + ",";
                NotifyCallFromStub((RmiID)26084, "Req_PartySetting", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26084;
                __btSum.rmiName = "Req_PartySetting";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                // Sent with RmiID 26084, which is also the ID in the after summary below.
                BeforeRmiInvocation(__btSum);
            }
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_PartySetting(remote, rmiContext
            , __paramcore_inParam_heroIndex
            , __paramcore_inParam_updateInfo
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // A false handler result only logs this warning; the decoded party data is not
                // kept anywhere by the stub.
                core.ShowNotImplementedRmiWarning("Req_PartySetting");
            }
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26084;
                __afSum.rmiName = "Req_PartySetting";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                // The time is measured from after the before hook to this point.
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

        /// <summary>
        /// Handles Req_GetHeroTitleList, which has no parameters, under RmiID 26085.
        /// </summary>
        private void ProcessReceivedMessage_Req_GetHeroTitleList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // Called right after the context is built, as no parameters are read.
            core.PostCheckReadMessage(__msg, "Req_GetHeroTitleList");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                String __notifyString = "";
                // The notify text is empty because the message has no parameters.
                NotifyCallFromStub((RmiID)26085, "Req_GetHeroTitleList", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26085;
                __btSum.rmiName = "Req_GetHeroTitleList";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                // Records the call before the handler runs.
                BeforeRmiInvocation(__btSum);
            }
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_GetHeroTitleList(remote, rmiContext
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // Warns by name when the handler reports it did not handle the call.
                core.ShowNotImplementedRmiWarning("Req_GetHeroTitleList");
            }
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26085;
                __afSum.rmiName = "Req_GetHeroTitleList";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                // The handler's duration in milliseconds, computed from two GetTimeMs readings.
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

        /// <summary>
        /// Handles Req_SelectTitle, which carries a Boolean inSelected and then an Int32 inTitleID.
        /// The locals lack the __paramcore_ prefix but are handled the same way as elsewhere.
        /// </summary>
        private void ProcessReceivedMessage_Req_SelectTitle(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Boolean inSelected;
            // The flag is read before the title ID, matching their order in the message.
            Shared.Marshaler.Read(__msg, out inSelected);
            System.Int32 inTitleID;
            Shared.Marshaler.Read(__msg, out inTitleID);




            // Called after both values have been read.
            core.PostCheckReadMessage(__msg, "Req_SelectTitle");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                String __notifyString = "";
                // Boolean.ToString yields "True" or "False", so selecting title 5 gives the notify
                // text "True,5,".
                __notifyString += (inSelected).ToString() + ",";
                __notifyString += (inTitleID).ToString() + ",";
                // Uses RmiID 26086.
                NotifyCallFromStub((RmiID)26086, "Req_SelectTitle", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26086;
                __btSum.rmiName = "Req_SelectTitle";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                BeforeRmiInvocation(__btSum);
            }
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_SelectTitle(remote, rmiContext
            , inSelected
            , inTitleID
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // Reported under the name "Req_SelectTitle" when the handler returns false.
                core.ShowNotImplementedRmiWarning("Req_SelectTitle");
            }
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26086;
                __afSum.rmiName = "Req_SelectTitle";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                // For example, 500 ms at the start and 512 ms now gives an elapsedTime of 12.
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

        /// <summary>
        /// Handles Req_GetRecommendFriendInfo, which has no parameters, under RmiID 26087.
        /// </summary>
        private void ProcessReceivedMessage_Req_GetRecommendFriendInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // No reads happen before this check.
            core.PostCheckReadMessage(__msg, "Req_GetRecommendFriendInfo");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                String __notifyString = "";
                // The notify text is empty because there are no parameters.
                NotifyCallFromStub((RmiID)26087, "Req_GetRecommendFriendInfo", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26087;
                __btSum.rmiName = "Req_GetRecommendFriendInfo";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                BeforeRmiInvocation(__btSum);
            }
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_GetRecommendFriendInfo(remote, rmiContext
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // Reported by name when the handler returns false; the after summary is still
                // sent.
                core.ShowNotImplementedRmiWarning("Req_GetRecommendFriendInfo");
            }
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26087;
                __afSum.rmiName = "Req_GetRecommendFriendInfo";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                // Covers only the handler and the warning, not the before hook.
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

        /// <summary>
        /// Handles Req_SendFriendRequest, which carries a single Int64 targetAccountDBID.
        /// </summary>
        private void ProcessReceivedMessage_Req_SendFriendRequest(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Int64 targetAccountDBID;
            // The one 8-byte ID is read with Shared.Marshaler.
            Shared.Marshaler.Read(__msg, out targetAccountDBID);




            core.PostCheckReadMessage(__msg, "Req_SendFriendRequest");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                String __notifyString = "";
                // The Int64 is written in full decimal form, so -1 gives "-1," and large IDs are
                // not shortened.
                __notifyString += (targetAccountDBID).ToString() + ",";
                // Uses RmiID 26088.
                NotifyCallFromStub((RmiID)26088, "Req_SendFriendRequest", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26088;
                __btSum.rmiName = "Req_SendFriendRequest";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                BeforeRmiInvocation(__btSum);
            }
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_SendFriendRequest(remote, rmiContext
            , targetAccountDBID
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // Logged under this RMI's name when the handler returns false.
                core.ShowNotImplementedRmiWarning("Req_SendFriendRequest");
            }
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26088;
                __afSum.rmiName = "Req_SendFriendRequest";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                // The span from the start time to now, in milliseconds.
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

        /// <summary>
        /// Handles Req_AcceptFriendRequest, which carries a single Int64 targetFriendDBID under
        /// RmiID 26089.
        /// </summary>
        private void ProcessReceivedMessage_Req_AcceptFriendRequest(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Int64 targetFriendDBID;
            // The parameter is read before PostCheckReadMessage, as in the other methods.
            Shared.Marshaler.Read(__msg, out targetFriendDBID);




            core.PostCheckReadMessage(__msg, "Req_AcceptFriendRequest");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                String __notifyString = "";
                // A targetFriendDBID of 100 gives "100,".
                __notifyString += (targetFriendDBID).ToString() + ",";
                NotifyCallFromStub((RmiID)26089, "Req_AcceptFriendRequest", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26089;
                __btSum.rmiName = "Req_AcceptFriendRequest";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                BeforeRmiInvocation(__btSum);
            }
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_AcceptFriendRequest(remote, rmiContext
            , targetFriendDBID
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // A false result is only logged; the request is not rejected or retried here.
                core.ShowNotImplementedRmiWarning("Req_AcceptFriendRequest");
            }
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26089;
                __afSum.rmiName = "Req_AcceptFriendRequest";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                // Measured the same way as in the other methods.
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

        /// <summary>
        /// Handles Req_DeclineFriendRequest. It has the same single Int64 targetFriendDBID as the
        /// accept request but uses RmiID 26090 and its own handler.
        /// </summary>
        private void ProcessReceivedMessage_Req_DeclineFriendRequest(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Int64 targetFriendDBID;
            // The same single-field read as in the accept request.
            Shared.Marshaler.Read(__msg, out targetFriendDBID);




            core.PostCheckReadMessage(__msg, "Req_DeclineFriendRequest");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                String __notifyString = "";
                __notifyString += (targetFriendDBID).ToString() + ",";
                // The name and ID here must stay paired with the summaries below.
                NotifyCallFromStub((RmiID)26090, "Req_DeclineFriendRequest", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26090;
                __btSum.rmiName = "Req_DeclineFriendRequest";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                BeforeRmiInvocation(__btSum);
            }
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_DeclineFriendRequest(remote, rmiContext
            , targetFriendDBID
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // Warns under the name "Req_DeclineFriendRequest".
                core.ShowNotImplementedRmiWarning("Req_DeclineFriendRequest");
            }
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26090;
                __afSum.rmiName = "Req_DeclineFriendRequest";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

        /// <summary>
        /// Handles Req_DeleteFriend, which carries one Int64 targetFriendDBID under RmiID 26091.
        /// </summary>
        private void ProcessReceivedMessage_Req_DeleteFriend(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Int64 targetFriendDBID;
            // Reads the friend's 8-byte ID.
            Shared.Marshaler.Read(__msg, out targetFriendDBID);




            core.PostCheckReadMessage(__msg, "Req_DeleteFriend");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                String __notifyString = "";
                // An ID of 12 gives "12,".
                __notifyString += (targetFriendDBID).ToString() + ",";
                NotifyCallFromStub((RmiID)26091, "Req_DeleteFriend", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26091;
                __btSum.rmiName = "Req_DeleteFriend";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                BeforeRmiInvocation(__btSum);
            }
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_DeleteFriend(remote, rmiContext
            , targetFriendDBID
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // A false handler result only produces this warning.
                core.ShowNotImplementedRmiWarning("Req_DeleteFriend");
            }
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26091;
                __afSum.rmiName = "Req_DeleteFriend";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

        /// <summary>
        /// Handles Req_ClearIsNewFromFriend, which carries two Booleans read in order:
        /// request_request, then received_request.
        /// </summary>
        private void ProcessReceivedMessage_Req_ClearIsNewFromFriend(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Boolean request_request;
            // Swapping these two reads would exchange the flags, because both have the same type
            // and size.
            Shared.Marshaler.Read(__msg, out request_request);
            System.Boolean received_request;
            Shared.Marshaler.Read(__msg, out received_request);




            // Called after both flags have been read.
            core.PostCheckReadMessage(__msg, "Req_ClearIsNewFromFriend");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                String __notifyString = "";
                __notifyString += (request_request).ToString() + ",";
                // With request_request true and received_request false, the notify text is
                // "True,False,".
                __notifyString += (received_request).ToString() + ",";
                // Uses RmiID 26092.
                NotifyCallFromStub((RmiID)26092, "Req_ClearIsNewFromFriend", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26092;
                __btSum.rmiName = "Req_ClearIsNewFromFriend";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                BeforeRmiInvocation(__btSum);
            }
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_ClearIsNewFromFriend(remote, rmiContext
            , request_request
            , received_request
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // Warns under this RMI's name when the handler returns false.
                core.ShowNotImplementedRmiWarning("Req_ClearIsNewFromFriend");
            }
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26092;
                __afSum.rmiName = "Req_ClearIsNewFromFriend";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

        /// <summary>
        /// Handles Req_SendFriendPoint, which carries one Int64 targetAccountDBID under RmiID
        /// 26093.
        /// </summary>
        private void ProcessReceivedMessage_Req_SendFriendPoint(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Int64 targetAccountDBID;
            // Reads the single account ID with Shared.Marshaler.
            Shared.Marshaler.Read(__msg, out targetAccountDBID);




            core.PostCheckReadMessage(__msg, "Req_SendFriendPoint");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                String __notifyString = "";
                // The ID followed by a comma, for example "55,".
                __notifyString += (targetAccountDBID).ToString() + ",";
                NotifyCallFromStub((RmiID)26093, "Req_SendFriendPoint", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26093;
                __btSum.rmiName = "Req_SendFriendPoint";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                BeforeRmiInvocation(__btSum);
            }
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_SendFriendPoint(remote, rmiContext
            , targetAccountDBID
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // Logged by name when the handler does not handle the call.
                core.ShowNotImplementedRmiWarning("Req_SendFriendPoint");
            }
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26093;
                __afSum.rmiName = "Req_SendFriendPoint";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

        /// <summary>
        /// Handles Req_SendAllFriendPoint, which has no parameters, under RmiID 26094.
        /// </summary>
        private void ProcessReceivedMessage_Req_SendAllFriendPoint(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // There is nothing to read, so the check follows the context setup directly.
            core.PostCheckReadMessage(__msg, "Req_SendAllFriendPoint");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                String __notifyString = "";
                NotifyCallFromStub((RmiID)26094, "Req_SendAllFriendPoint", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26094;
                __btSum.rmiName = "Req_SendAllFriendPoint";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                BeforeRmiInvocation(__btSum);
            }
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_SendAllFriendPoint(remote, rmiContext
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // Warns by name when the handler returns false.
                core.ShowNotImplementedRmiWarning("Req_SendAllFriendPoint");
            }
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26094;
                __afSum.rmiName = "Req_SendAllFriendPoint";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

        /// <summary>
        /// Handles Req_FindFriendByName. It has the same string heroName shape as
        /// Req_FindPartyHeroByName but uses RmiID 26095 and its own handler.
        /// </summary>
        private void ProcessReceivedMessage_Req_FindFriendByName(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.String __paramcore_heroName;
            // Read with the library's Marshaler, like the other string parameters.
            Nettention.Proud.Marshaler.Read(__msg, out __paramcore_heroName);




            core.PostCheckReadMessage(__msg, "Req_FindFriendByName");

            // 노티파이 콜을 호출한다
            if (this.enableNotifyCallFromStub)
            {
                String __notifyString = "";
                // The name is copied unchanged and followed by a comma.
                __notifyString += (__paramcore_heroName).ToString() + ",";
                NotifyCallFromStub((RmiID)26095, "Req_FindFriendByName", __notifyString);
            }

            if (this.enableStubProfiling)
            {
                BeforeRmiSummary __btSum = new BeforeRmiSummary();
                __btSum.rmiID = (RmiID)26095;
                __btSum.rmiName = "Req_FindFriendByName";
                __btSum.hostID = remote;
                __btSum.hostTag = hostTag;
                BeforeRmiInvocation(__btSum);
            }
            long __stubProfilerBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

            // 실제 RMI 함수를 호출한다
            bool __rmiInvoked = Req_FindFriendByName(remote, rmiContext
            , __paramcore_heroName
            );

            // 없는 메시지가 왔을 시 
            if (__rmiInvoked == false)
            {
                // Reported under "Req_FindFriendByName", which keeps it separate from the party
                // name search.
                core.ShowNotImplementedRmiWarning("Req_FindFriendByName");
            }
            if (this.enableStubProfiling)
            {
                AfterRmiSummary __afSum = new AfterRmiSummary();
                __afSum.rmiID = (RmiID)26095;
                __afSum.rmiName = "Req_FindFriendByName";
                __afSum.hostID = remote;
                __afSum.hostTag = hostTag;
                // The handler's duration in milliseconds, from the start time to now.
                __afSum.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilerBeginTime;
                AfterRmiInvocation(__afSum);
            }

        }

    }
}
