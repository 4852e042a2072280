/*
 * Declares a managed view of a COM automation interface, so C# code can call a component's members
 * through late binding. Every call goes through IDispatch, and the DispId on each member picks the
 * target. A member's name and its place in this list therefore don't affect which member runs,
 * while a changed DispId calls a different one. Strings cross the boundary as BSTRs that the
 * interop marshaler converts both ways. The members are tied together only by shared parameter
 * kinds, such as channel ids, conference handles, account handles and proxy ids.
 */
[assembly: System.Reflection.AssemblyVersionAttribute("1.0.0.0")]
namespace RalsaRex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because of ComImport with this Guid, casting a COM object to this interface makes the
    /// runtime query the object for this interface id, and an object that doesn't answer raises
    /// InvalidCastException, so the Guid must stay fixed. InterfaceIsIDispatch routes each call
    /// through IDispatch::Invoke by DispId rather than through a vtable slot, so members can be
    /// reordered or added here without shifting the others. The type-library flags mark the
    /// interface as dispatchable and hidden.
    /// </summary>
    [ComImport()]
    [Guid("F2A6A592-BBB1-41DF-9653-D069B4D5C977")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    public interface _DGTSIPAPI {

        /// <summary>
        /// Like the CFGGet members below, this takes the key as a BSTR, and the dispatch result is
        /// converted to a managed bool for the caller.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool CFGKeyExists([MarshalAs(UnmanagedType.BStr)] string sKey) ;

        /// <summary>
        /// The caller passes its own second string, sDef, along with the key. The returned BSTR is
        /// turned into a new managed string by the marshaler, so the caller holds no native string
        /// afterwards.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CFGGetValue([MarshalAs(UnmanagedType.BStr)] string sKey, [MarshalAs(UnmanagedType.BStr)] string sDef) ;

        /// <summary>
        /// Both the default and the result are 32-bit C# ints, so only values from -2,147,483,648
        /// to 2,147,483,647 can be passed or returned.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CFGGetIntValue([MarshalAs(UnmanagedType.BStr)] string sKey, int Def) ;

        /// <summary>
        /// It has the same shape as CFGGetIntValue, with a 32-bit int default and a 32-bit int
        /// result. Only DispId 4 versus 3 tells the two apart when the call is dispatched.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CFGGetLongValue([MarshalAs(UnmanagedType.BStr)] string sKey, int Def) ;

        /// <summary>
        /// CFGSetValueEx further down has exactly this parameter shape under DispId 81, so choosing
        /// between the two is a matter of which dispatch id is wanted.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CFGSetValue([MarshalAs(UnmanagedType.BStr)] string sKey, [MarshalAs(UnmanagedType.BStr)] string sVal) ;

        /// <summary>
        /// No range is placed on nLevel on this side, so any int reaches the component unchanged.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Log(int nLevel, [MarshalAs(UnmanagedType.BStr)] string sInfo) ;

        /// <summary>
        /// CreateEnv/DestroyEnv and StartServer/StopServer are declared as two pairs of
        /// parameterless members that return bool. Nothing in this declaration enforces an order
        /// between them, so any required sequence has to be kept by the caller.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool CreateEnv() ;

        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DestroyEnv() ;

        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool StartServer() ;

        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool StopServer() ;

        /// <summary>
        /// Every member whose name starts with Send is declared void, including SendGetStatus and
        /// SendGetRegStatus, so none of them hands a result back to the caller from the call
        /// itself.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendMake(int ChanID, [MarshalAs(UnmanagedType.BStr)] string sCallee, [MarshalAs(UnmanagedType.BStr)] string sCaller) ;

        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendAnswer(int ChanID) ;

        /// <summary>
        /// This is a different member from SendHangUp (DispId 147), which also takes a code and a
        /// description. The two names differ by one letter, so check the DispId before swapping one
        /// for the other.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendHungUp(int ChanID) ;

        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendHold(int ChanID) ;

        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendTransfer(int ChanID, [MarshalAs(UnmanagedType.BStr)] string sTransferTo) ;

        /// <summary>
        /// It takes two channel ids in a fixed order, as do the connect and disconnect members
        /// below. Swapping the arguments passes different values to the component.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendHandle(int ChanID1, int ChanID2) ;

        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendGetStatus(int ChanID) ;

        /// <summary>
        /// The account id here is named SIPAccID, unlike the AccHandle and AccIndex parameters of
        /// the SIPAccount members, and the declaration doesn't link it to either one.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendGetRegStatus(int SIPAccID) ;

        /// <summary>
        /// The digits travel as one BSTR, so a whole sequence goes in a single call. This side
        /// doesn't restrict which characters it may contain.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendPlayDTMFStr(int ChanID, [MarshalAs(UnmanagedType.BStr)] string DTMFStr) ;

        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendEnableDTMF(int ChanID) ;

        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendDisableDTMF(int ChanID) ;

        /// <summary>
        /// Each connect member has a disconnect partner with the same two-channel shape: Duplex is
        /// 22/23, Half is 24/25, and RTPDuplex further down is 95/96.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendDuplexConnect(int ChanID1, int ChanID2) ;

        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendDuplexDisconnect(int ChanID1, int ChanID2) ;

        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendHalfConnect(int ChanID1, int ChanID2) ;

        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendHalfDisconnect(int ChanID1, int ChanID2) ;

        /// <summary>
        /// The same five parameters recur in SendRecordAudio. The Ex variants (82, 83) and
        /// SendRecordAudio2 (97) add one trailing int offset, and the Conf variants (103, 104) swap
        /// the channel id for a ConfID.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendPlayAudio(int ChanID, [MarshalAs(UnmanagedType.BStr)] string AudioFileName, int MaxDigits, [MarshalAs(UnmanagedType.BStr)] string TermStr, int TimeOut) ;

        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendRecordAudio(int ChanID, [MarshalAs(UnmanagedType.BStr)] string AudioFileName, int MaxDigits, [MarshalAs(UnmanagedType.BStr)] string TermStr, int TimeOut) ;

        /// <summary>
        /// SendAddAudioEx (84) and SendConfAddAudio (105) extend this shape with a trailing int
        /// byte offset.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendAddAudio(int ChanID, [MarshalAs(UnmanagedType.BStr)] string AudioFileName) ;

        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendClearAudio(int ChanID) ;

        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendStopAudio(int ChanID) ;

        /// <summary>
        /// The code, sample and bit values are plain ints with no range set on this side.
        /// SendConfSetAudioFormat (153) has the same three trailing parameters but addresses a
        /// ConfIndex instead of a channel.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendSetAudioFormat(int ChanID, int AudioCode, int AudioSample, int AudioBit) ;

        [DispId(32)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendGetAudioStatus(int ChanID) ;

        [DispId(33)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendStartDXAudio(int ChanID) ;

        [DispId(34)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendStopDXAudio(int ChanID) ;

        [DispId(35)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendResetDXAudio(int ChanID) ;

        /// <summary>
        /// The count comes back as a 32-bit int, the same type the channel id parameters elsewhere
        /// use.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetTotalChannelNumber() ;

        /// <summary>
        /// A short holds -32768 to 32767, so a port of 50000 would arrive as -15536. Casting the
        /// result to ushort recovers 50000. The same applies to the other short port getters below.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetLocalSIPPort() ;

        [DispId(38)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetLocalRTPPort() ;

        /// <summary>
        /// It takes a float. SetMicVolumeEx (75) is a separate member that takes a double, and the
        /// speaker pair (41/42 and 77/78) is split the same way.
        /// </summary>
        [DispId(39)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetMicVolume(float v) ;

        [DispId(40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float GetMicVolume() ;

        [DispId(41)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetSpeakerVolume(float v) ;

        [DispId(42)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float GetSpeakerVolume() ;

        /// <summary>
        /// The result is a plain int. The same int type is passed back as NATType to
        /// ProxySetUserInfo and ProxySetUserInfoEx.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetDetectedNATType() ;

        /// <summary>
        /// The address and its port (DispId 45) are separate calls, so reading both takes two round
        /// trips through IDispatch.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetMappedPublicSIPIPAddress() ;

        [DispId(45)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetMappedPublicSIPIPPort() ;

        [DispId(46)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAppName() ;

        [DispId(47)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetAppName([MarshalAs(UnmanagedType.BStr)] string sAppName) ;

        [DispId(48)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLicTo() ;

        /// <summary>
        /// SetChanAudioCodec (98) takes the same int type, so a value read here can be passed back
        /// unchanged.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetChanAudioCodec(int ChanID) ;

        /// <summary>
        /// The argument is a short, so only values from -32768 to 32767 fit, and a caller holding
        /// an int must cast it.
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool PlayNumberTone(short num) ;

        [DispId(51)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool PlayLocalRingSound() ;

        [DispId(52)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool PlayRemoteRingSound() ;

        [DispId(53)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool PlayBusySound() ;

        /// <summary>
        /// Status is returned as a plain int. SendSetChanStatus (88) takes an int StatusCode, and
        /// SendGetChanStatus (89) is a separate void member.
        /// </summary>
        [DispId(54)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetChanStatus(int ChanID) ;

        /// <summary>
        /// Unlike the other per-channel members, the channel id here is a short. A caller holding
        /// an int id must cast it, and only ids up to 32767 fit.
        /// </summary>
        [DispId(55)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetChanCallerNum(short ChanID) ;

        [DispId(56)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetChanCalleeNum(int ChanID) ;

        /// <summary>
        /// The COM date value returned through IDispatch is converted by the runtime into a
        /// DateTime. The same conversion applies to GetChanCallEndTime.
        /// </summary>
        [DispId(57)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        System.DateTime GetChanCallStartTime(int ChanID) ;

        [DispId(58)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        System.DateTime GetChanCallEndTime(int ChanID) ;

        [DispId(59)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetChanCallOriginate(int ChanID) ;

        [DispId(60)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProcessGTAPIEvent() ;

        /// <summary>
        /// It pairs with GetChanLastMsgText (62). The two are separate calls, so the code and the
        /// text are read at different moments.
        /// </summary>
        [DispId(61)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetChanLastMsgCode(int ChanID) ;

        [DispId(62)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetChanLastMsgText(int ChanID) ;

        /// <summary>
        /// The duration is a 32-bit int, so the largest value that fits is 2,147,483,647
        /// milliseconds, a little under 25 days. StopTimer takes only the channel id.
        /// </summary>
        [DispId(63)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StartTimer(int ChanID, int MilliSeconds) ;

        [DispId(64)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StopTimer(int ChanID) ;

        /// <summary>
        /// RandomOrder is declared as an int rather than a bool, so the caller passes a numeric
        /// flag. MaxTime is likewise a plain int with no range set here.
        /// </summary>
        [DispId(65)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendStartMusicOnHold(int ChanID, [MarshalAs(UnmanagedType.BStr)] string MusicFolder, int RandomOrder, int MaxTime) ;

        [DispId(66)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendStopMusicOnHold(int ChanID) ;

        /// <summary>
        /// The count is paired with GetLocalIP(Index). The declaration places no bound on Index, so
        /// checking it against this count is up to the caller.
        /// </summary>
        [DispId(67)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetLocalIPCount() ;

        [DispId(68)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLocalIP(int Index) ;

        [DispId(69)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool StopSound() ;

        /// <summary>
        /// The peer SIP and RTP endpoints each come as an address string plus a short port, and the
        /// short ports need the same ushort cast as GetLocalSIPPort.
        /// </summary>
        [DispId(70)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPeerSIPIPAddress(int ChanID) ;

        [DispId(71)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetPeerSIPIPPort(int ChanID) ;

        [DispId(72)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPeerRTPIPAddress(int ChanID) ;

        [DispId(73)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetPeerRTPIPPort(int ChanID) ;

        [DispId(74)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPeerSIPContactAddress(int ChanID) ;

        /// <summary>
        /// This is the double-typed counterpart of SetMicVolume. Each has its own DispId, so
        /// switching between them changes which member the component runs.
        /// </summary>
        [DispId(75)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetMicVolumeEx(double v) ;

        [DispId(76)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double GetMicVolumeEx() ;

        [DispId(77)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetSpeakerVolumeEx(double v) ;

        [DispId(78)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double GetSpeakerVolumeEx() ;

        /// <summary>
        /// The response code is passed as a BSTR, not an int, so the caller formats it as text.
        /// </summary>
        [DispId(79)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendRedirect(int ChanID, [MarshalAs(UnmanagedType.BStr)] string RedirectTo, [MarshalAs(UnmanagedType.BStr)] string RespCode, [MarshalAs(UnmanagedType.BStr)] string RespText) ;

        /// <summary>
        /// All three inputs and the result are BSTRs. Nothing on this side restricts their length
        /// or contents.
        /// </summary>
        [DispId(80)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string EncryptStr([MarshalAs(UnmanagedType.BStr)] string SourceStr, [MarshalAs(UnmanagedType.BStr)] string KeyStr1, [MarshalAs(UnmanagedType.BStr)] string KeyStr2) ;

        /// <summary>
        /// Its parameter shape matches CFGSetValue (5), and only the DispId separates the two.
        /// </summary>
        [DispId(81)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CFGSetValueEx([MarshalAs(UnmanagedType.BStr)] string sKey, [MarshalAs(UnmanagedType.BStr)] string sValue) ;

        [DispId(82)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendPlayAudioEx(int ChanID, [MarshalAs(UnmanagedType.BStr)] string AudioFileName, int MaxDigits, [MarshalAs(UnmanagedType.BStr)] string TermStr, int TimeOut, int ByteOffset) ;

        [DispId(83)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendRecordAudioEx(int ChanID, [MarshalAs(UnmanagedType.BStr)] string AudioFileName, int MaxDigits, [MarshalAs(UnmanagedType.BStr)] string TermStr, int TimeOut, int ByteOffset) ;

        [DispId(84)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendAddAudioEx(int ChanID, [MarshalAs(UnmanagedType.BStr)] string AudioFileName, int ByteOffset) ;

        /// <summary>
        /// It is declared as a parameterless pair with FreeProxySites (86). Nothing here enforces
        /// that one is called before the other or before the Proxy members.
        /// </summary>
        [DispId(85)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void InitProxySites() ;

        [DispId(86)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void FreeProxySites() ;

        /// <summary>
        /// Every Proxy member takes an int ProxyID first. This one returns an int, while several
        /// others return bool or nothing.
        /// </summary>
        [DispId(87)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ProxySetNewCallSessionAddr(int ProxyID, int SessionID, [MarshalAs(UnmanagedType.BStr)] string DestSIPAddr) ;

        [DispId(88)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendSetChanStatus(int ChanID, int StatusCode) ;

        [DispId(89)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendGetChanStatus(int ChanID) ;

        [DispId(90)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetChanAudioRecordFileName(int ChanID) ;

        /// <summary>
        /// The arguments form two triples of proxy id, session id and direction, one for each side.
        /// Mixing their order passes mismatched values.
        /// </summary>
        [DispId(91)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ProxyConnectCallSessions(int ProxyID1, int SessionID1, int Direction1, int ProxyID2, int SessionID2, int Direction2) ;

        /// <summary>
        /// The conference members use differently named ids. These and most SendConf members take
        /// ConfID, SendConfSetAudioFormat takes ConfIndex, and CreateConf's siblings take
        /// ConfHandle.
        /// </summary>
        [DispId(92)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendStartConference(int ConfID) ;

        [DispId(93)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendStopConference(int ConfID) ;

        [DispId(94)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendSetChanInConference(int ConfID, int ChanID, int AddIn) ;

        [DispId(95)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendRTPDuplexConnect(int ChanID1, int ChanID2) ;

        [DispId(96)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendRTPDuplexDisconnect(int ChanID1, int ChanID2) ;

        /// <summary>
        /// It has the same shape as SendRecordAudioEx (83), with the last int named StartByte
        /// instead of ByteOffset, under its own DispId.
        /// </summary>
        [DispId(97)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendRecordAudio2(int ChanID, [MarshalAs(UnmanagedType.BStr)] string AudioFileName, int MaxDigit, [MarshalAs(UnmanagedType.BStr)] string TermStr, int TimeOut, int StartByte) ;

        [DispId(98)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetChanAudioCodec(int ChanID, int AudioCodec) ;

        /// <summary>
        /// It returns a bool, as ProxyRemoveUser and ProxySetUserPassword do, while ProxyClearUsers
        /// and ProxyDisableAllUsers return nothing.
        /// </summary>
        [DispId(99)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ProxyAddUser(int ProxyID, [MarshalAs(UnmanagedType.BStr)] string UserName) ;

        [DispId(100)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ProxyRemoveUser(int ProxyID, [MarshalAs(UnmanagedType.BStr)] string UserName) ;

        [DispId(101)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProxyClearUsers(int ProxyID) ;

        [DispId(102)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ProxySetUserPassword(int ProxyID, [MarshalAs(UnmanagedType.BStr)] string UserName, [MarshalAs(UnmanagedType.BStr)] string Password) ;

        [DispId(103)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendConfPlayAudio(int ConfID, [MarshalAs(UnmanagedType.BStr)] string AudioFileName, int MaxDigit, [MarshalAs(UnmanagedType.BStr)] string TermStr, int TimeOut, int StartByte) ;

        [DispId(104)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendConfRecordAudio(int ConfID, [MarshalAs(UnmanagedType.BStr)] string AudioFileName, int MaxDigit, [MarshalAs(UnmanagedType.BStr)] string TermStr, int TimeOut, int StartByte) ;

        [DispId(105)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendConfAddAudio(int ConfID, [MarshalAs(UnmanagedType.BStr)] string AudioFileName, int StartByte) ;

        [DispId(106)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendConfClearAudio(int ConfID) ;

        [DispId(107)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendConfStopAudio(int ConfID) ;

        [DispId(108)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendGetConfAudioStatus(int ConfID) ;

        /// <summary>
        /// The int it returns has the type of the ConfHandle parameter taken by DestroyConf,
        /// SetChanInConf and GetConfIndex. GetConfIndex takes such a handle and returns a separate
        /// int.
        /// </summary>
        [DispId(109)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CreateConf() ;

        [DispId(110)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DestroyConf(int ConfHandle) ;

        /// <summary>
        /// Action is a plain int. SendSetChanInConference (94) takes a ConfID and an int named
        /// AddIn instead of a handle.
        /// </summary>
        [DispId(111)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetChanInConf(int ConfHandle, int ChanID, int Action) ;

        [DispId(112)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetConfIndex(int ConfHandle) ;

        [DispId(113)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendClearToneList(int ChanID) ;

        /// <summary>
        /// Frequency and duration are plain ints with no range set here. SendClearToneList (113)
        /// takes only the channel id.
        /// </summary>
        [DispId(114)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendAddTone(int ChanID, int Freq, int Duration) ;

        [DispId(115)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendStartToneDetection(int ChanID) ;

        [DispId(116)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendStopToneDetection(int ChanID) ;

        [DispId(117)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendEnableVAD(int ChanID) ;

        [DispId(118)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendDisableVAD(int ChanID) ;

        /// <summary>
        /// It takes six BSTRs followed by four ints, with RegOnServer passed as an int rather than
        /// a bool. The int it returns has the type of the AccHandle parameter of SIPAccountRemove,
        /// SIPAccountIndex and SIPAccountEnable.
        /// </summary>
        [DispId(119)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SIPAccountAdd([MarshalAs(UnmanagedType.BStr)] string DisplayName, [MarshalAs(UnmanagedType.BStr)] string UserName, [MarshalAs(UnmanagedType.BStr)] string Domain, [MarshalAs(UnmanagedType.BStr)] string Proxy, [MarshalAs(UnmanagedType.BStr)] string Authorization, [MarshalAs(UnmanagedType.BStr)] string Password, int ExpireInSeconds, int RegOnServer, int MaxSimultaneousCalls, int RetryInterval) ;

        [DispId(120)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SIPAccountRemove(int AccHandle) ;

        [DispId(121)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SIPAccountCount() ;

        /// <summary>
        /// By parameter name, SIPAccountIndex takes a handle and SIPAccountHandle takes an index.
        /// SIPAccountGet takes an index, so passing it a handle supplies a different kind of id.
        /// </summary>
        [DispId(122)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SIPAccountIndex(int AccHandle) ;

        [DispId(123)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SIPAccountHandle(int AccIndex) ;

        /// <summary>
        /// InfoType is a plain int, so the caller selects what to read by number, and every answer
        /// comes back as a BSTR.
        /// </summary>
        [DispId(124)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SIPAccountGet(int AccIndex, int InfoType) ;

        [DispId(125)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetChanCallID(int ChanID) ;

        [DispId(126)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetChanCallFromTag(int ChanID) ;

        [DispId(127)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetChanCallToTag(int ChanID) ;

        /// <summary>
        /// The mute flag goes in and comes out as an int, not a bool, for both the speaker pair
        /// (128/129) and the microphone pair (130/131).
        /// </summary>
        [DispId(128)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetSpeakerMuteStatus(int EnableMute) ;

        [DispId(129)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetSpeakerMuteStatus() ;

        [DispId(130)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetMicMuteStatus(int EnableMute) ;

        [DispId(131)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetMicMuteStatus() ;

        /// <summary>
        /// The count is paired with GetSoundDeviceName. The render (135 to 137) and capture (138 to
        /// 140) device groups follow the same count-then-index pattern, with no bound placed on the
        /// index here.
        /// </summary>
        [DispId(132)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetSoundDeviceCount() ;

        [DispId(133)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSoundDeviceName(int DeviceIndex) ;

        [DispId(134)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendMessageText(int ChanID, [MarshalAs(UnmanagedType.BStr)] string MsgFromAddr, [MarshalAs(UnmanagedType.BStr)] string MsgToAddr, [MarshalAs(UnmanagedType.BStr)] string MsgContent) ;

        [DispId(135)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetRenderDeviceCount() ;

        [DispId(136)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetRenderDeviceName(int Index) ;

        [DispId(137)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsRenderDevicePrimary(int Index) ;

        [DispId(138)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetCaptureDeviceCount() ;

        [DispId(139)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCaptureDeviceName(int Index) ;

        [DispId(140)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsCaptureDevicePrimary(int Index) ;

        [DispId(141)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendTransferEx(int ChanID, [MarshalAs(UnmanagedType.BStr)] string sTransferTo, int ReplaceChanID) ;

        /// <summary>
        /// -552 is the standard automation dispatch id for an about box, so this member is reached
        /// by that id wherever it sits in the list.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox() ;

        /// <summary>
        /// The 32-bit unsigned value goes in by value, and a short status comes back.
        /// </summary>
        [DispId(142)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetChanUserData(int ChanID, int DataIdx, uint UserData) ;

        /// <summary>
        /// UserData is passed by reference, so the caller's variable is sent in and then
        /// overwritten with the value written back by the call. The short return is a separate
        /// status.
        /// </summary>
        [DispId(143)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetChanUserData(int ChanID, int DataIdx, ref uint UserData) ;

        /// <summary>
        /// It is the string counterpart of SetChanUserData and is indexed by the same kind of int
        /// DataIdx.
        /// </summary>
        [DispId(144)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetChanUserStr(int ChanID, int DataIdx, [MarshalAs(UnmanagedType.BStr)] string StrVal) ;

        [DispId(145)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetChanUserStr(int ChanID, int DataIdx) ;

        /// <summary>
        /// It takes four BSTRs against SendMake's two, and the two members keep separate DispIds
        /// (146 and 11).
        /// </summary>
        [DispId(146)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendMakeEx(int ChanID, [MarshalAs(UnmanagedType.BStr)] string FromID, [MarshalAs(UnmanagedType.BStr)] string ToID, [MarshalAs(UnmanagedType.BStr)] string URI, [MarshalAs(UnmanagedType.BStr)] string ContactAddr) ;

        [DispId(147)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendHangUp(int ChanID, int Code, [MarshalAs(UnmanagedType.BStr)] string Desc) ;

        /// <summary>
        /// RegTime and RegExpireSec are unsigned 32-bit ints, so negative values can't be passed
        /// and values up to 4,294,967,295 fit.
        /// </summary>
        [DispId(148)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProxySetUserInfo(int ProxyID, [MarshalAs(UnmanagedType.BStr)] string UserName, [MarshalAs(UnmanagedType.BStr)] string Passwd, uint RegTime, uint RegExpireSec, [MarshalAs(UnmanagedType.BStr)] string ContactAddr, [MarshalAs(UnmanagedType.BStr)] string UAName, int NATType) ;

        /// <summary>
        /// The waiting flag is an int, and the four counters are plain ints with no range set on
        /// this side.
        /// </summary>
        [DispId(149)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProxySetUserMsg(int ProxyID, [MarshalAs(UnmanagedType.BStr)] string UserName, int MsgWaiting, [MarshalAs(UnmanagedType.BStr)] string MsgSIPAcct, int Cnt1, int Cnt2, int Cnt3, int Cnt4) ;

        [DispId(150)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProxyDisableAllUsers(int ProxyID) ;

        [DispId(151)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SIPAccountEnable(int AccHandle, int Enabled) ;

        /// <summary>
        /// Input and output levels are floats in one call, so both are set together.
        /// </summary>
        [DispId(152)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetChanAudioLevel(int ChanID, float InLevel, float OutLevel) ;

        [DispId(153)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendConfSetAudioFormat(int ConfIndex, int AudioCode, int SampleRate, int Bits) ;

        [DispId(154)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetChanCallExtraSIPHeader(int ChanID, [MarshalAs(UnmanagedType.BStr)] string ExtraHeader) ;

        [DispId(155)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendStopAudioEx(int ChanID, int Opt, [MarshalAs(UnmanagedType.BStr)] string Reason) ;

        /// <summary>
        /// Its first parameter is named ChanID like SendStopAudioEx's, and both calls share the
        /// same int option and BSTR reason shape.
        /// </summary>
        [DispId(156)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendConfStopAudioEx(int ChanID, int Opt, [MarshalAs(UnmanagedType.BStr)] string Reason) ;

        [DispId(157)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendWaitForCall(int ChanID) ;

        /// <summary>
        /// Direction is a plain int. SetChanAudioDir (173) has the same shape under its own DispId.
        /// </summary>
        [DispId(158)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetChanDir(int ChanID, int Dir) ;

        [DispId(159)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetChanSIPMsg(int ChanID) ;

        [DispId(160)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendAccept(int ChanID) ;

        [DispId(161)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendRing(int ChanID) ;

        /// <summary>
        /// The file name travels as a BSTR with no check on this side.
        /// </summary>
        [DispId(162)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendSessionProgress(int ChanID, [MarshalAs(UnmanagedType.BStr)] string WavAudioFile) ;

        [DispId(163)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProxyUpdateUserState(int ProxyID, [MarshalAs(UnmanagedType.BStr)] string UserName, [MarshalAs(UnmanagedType.BStr)] string Direction, [MarshalAs(UnmanagedType.BStr)] string State) ;

        [DispId(164)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPAssertedIdentity(int ChanID) ;

        [DispId(165)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetPAssertedIdentity(int ChanID, [MarshalAs(UnmanagedType.BStr)] string PAssertedIdentity) ;

        [DispId(166)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPChargingVector(int ChanID) ;

        [DispId(167)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetPChargingVector(int ChanID, [MarshalAs(UnmanagedType.BStr)] string PChargingVector) ;

        /// <summary>
        /// It takes three BSTRs and an int channel count, and returns one BSTR.
        /// </summary>
        [DispId(168)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLicHWInfo([MarshalAs(UnmanagedType.BStr)] string AppName, [MarshalAs(UnmanagedType.BStr)] string LicKey, int ChanNum, [MarshalAs(UnmanagedType.BStr)] string MACAddr) ;

        [DispId(169)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLicFileName([MarshalAs(UnmanagedType.BStr)] string AppName) ;

        /// <summary>
        /// The type is a plain int, and GetChanDTMFType (171) returns the same int type, so a read
        /// value can be set back unchanged.
        /// </summary>
        [DispId(170)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetChanDTMFType(int ChanID, int DTMFType) ;

        [DispId(171)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetChanDTMFType(int ChanID) ;

        /// <summary>
        /// It takes thirteen parameters, so argument order is easy to get wrong. SrcPort here is a
        /// ushort (0 to 65535), while the port getters above return a short. A port read as a
        /// negative short therefore needs a cast to ushort before being passed in.
        /// </summary>
        [DispId(172)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProxySetUserInfoEx(int ProxyID, [MarshalAs(UnmanagedType.BStr)] string UserName, [MarshalAs(UnmanagedType.BStr)] string Passwd, uint RegTime, uint RegExpireSec, [MarshalAs(UnmanagedType.BStr)] string OrgContact, [MarshalAs(UnmanagedType.BStr)] string MappedContact, [MarshalAs(UnmanagedType.BStr)] string UAName, int NATType, [MarshalAs(UnmanagedType.BStr)] string SrcIP, ushort SrcPort, [MarshalAs(UnmanagedType.BStr)] string FromID, [MarshalAs(UnmanagedType.BStr)] string ToID) ;

        [DispId(173)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetChanAudioDir(int ChanID, int AudioDir) ;
    }
}
