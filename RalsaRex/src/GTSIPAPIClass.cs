/*
 * Wraps a COM telephony control so managed code can drive it. Constructing GTSIPAPIClass creates
 * the COM object identified by the class Guid, and each method here is an extern stub the runtime
 * forwards to that object. Commands and queries go in as calls that take channel, conference, SIP
 * account or proxy identifiers. Notifications come back out through the extern events, which the
 * COM object raises on the source interface named in ComSourceInterfaces. The class has no fields
 * and keeps no managed state, so ids and handles such as those from CreateConf and SIPAccountAdd
 * are only ever passed back into the COM object, never interpreted here.
 */
namespace RalsaRex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the CLSID, so `new GTSIPAPIClass()` makes the runtime create that COM class and
    /// wrap it. ComSourceInterfaces takes interface names separated by nulls and ending in a double
    /// null; here it names one event interface. FCanCreate and FControl mark the coclass as
    /// creatable and as a control in its type library. ClassInterfaceType.None means no class
    /// interface is generated, so COM clients see only the three interfaces listed after the colon.
    /// </summary>
    [ComImport, Guid("FF888D2E-39C2-42CC-879E-2D7BA36480E7"), ComSourceInterfaces("RalsaRex._DGTSIPAPIEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None)]
    public class GTSIPAPIClass : _DGTSIPAPI, GTSIPAPI, _DGTSIPAPIEvents_Event
    {
        /// <summary>
        /// InternalCall means there is no managed body: the runtime supplies the call into the COM
        /// object. PreserveSig keeps the declared signature, so the native return value comes back
        /// as declared and is not treated as an HRESULT to turn into an exception. DispId is the
        /// number late-bound IDispatch callers use to reach this member. The key goes in as a BSTR.
        /// The bool result is marshalled from a COM boolean, where zero becomes false and any
        /// nonzero value becomes true.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern bool CFGKeyExists([MarshalAs(UnmanagedType.BStr), In] string sKey);
        /// <summary>
        /// Both strings are marshalled in as BSTRs. The returned BSTR is copied into a new managed
        /// string, and the marshaller then frees the native copy, so the caller owns no native
        /// memory afterwards.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CFGGetValue([MarshalAs(UnmanagedType.BStr), In] string sKey, [MarshalAs(UnmanagedType.BStr), In] string sDef);
        /// <summary>
        /// Takes the key as a BSTR and a 32-bit int, and returns a 32-bit int with no string
        /// conversion on the result.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int CFGGetIntValue([MarshalAs(UnmanagedType.BStr), In] string sKey, [In] int Def);
        /// <summary>
        /// COM's long is 32 bits wide, so this method has the same int signature as CFGGetIntValue.
        /// Both carry values only in the range -2,147,483,648 to 2,147,483,647; the two are told
        /// apart only by name and by DispId, 4 against 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern int CFGGetLongValue([MarshalAs(UnmanagedType.BStr), In] string sKey, [In] int Def);
        /// <summary>
        /// Has the same managed signature as CFGSetValueEx but DispId 5 against 0x51 (81). A
        /// late-bound caller reaches one or the other by that number, not by the parameter list.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void CFGSetValue([MarshalAs(UnmanagedType.BStr), In] string sKey, [MarshalAs(UnmanagedType.BStr), In] string sVal);
        /// <summary>
        /// The level is passed as a plain int and the text as a BSTR; nothing is returned, so the
        /// outcome of the call cannot be read here.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Log([In] int nLevel, [MarshalAs(UnmanagedType.BStr), In] string sInfo);
        /// <summary>
        /// Returns a COM boolean that arrives as a managed bool. It takes no arguments, so any
        /// state it sets up stays inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern bool CreateEnv();
        /// <summary>
        /// Paired by name with CreateEnv, and likewise reports only a bool.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool DestroyEnv();
        /// <summary>
        /// Like StopServer below, reports success only as a bool and takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern bool StartServer();
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool StopServer();
        /// <summary>
        /// The callee comes before the caller. Both are strings, so swapping them still compiles
        /// and goes unnoticed by the type checker.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern void SendMake([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string sCallee, [MarshalAs(UnmanagedType.BStr), In] string sCaller);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendAnswer([In] int ChanID);
        /// <summary>
        /// This member and SendHangUp further down are distinct methods with DispIds 13 and 0x93
        /// (147). This one takes only the channel, while SendHangUp also passes a code and a
        /// description.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern void SendHungUp([In] int ChanID);
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendHold([In] int ChanID);
        /// <summary>
        /// Takes the channel and a target string. SendTransferEx adds a third int, ReplaceChanID,
        /// under a separate DispId.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendTransfer([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string sTransferTo);
        /// <summary>
        /// Takes two channel ids as separate ints, so passing them in the wrong order still
        /// compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x10)]
        public virtual extern void SendHandle([In] int ChanID1, [In] int ChanID2);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x11)]
        public virtual extern void SendGetStatus([In] int ChanID);
        /// <summary>
        /// This is the only status request whose parameter is named as an account id (SIPAccID)
        /// rather than a channel. It returns void, so nothing comes back through the call itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12)]
        public virtual extern void SendGetRegStatus([In] int SIPAccID);
        /// <summary>
        /// The DTMF digits are passed as a single BSTR, not one call per digit.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x13)]
        public virtual extern void SendPlayDTMFStr([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string DTMFStr);
        [DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendEnableDTMF([In] int ChanID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x15)]
        public virtual extern void SendDisableDTMF([In] int ChanID);
        /// <summary>
        /// The duplex and half connect and disconnect methods each take two int channel ids, with
        /// DispIds 0x16 to 0x19 (22 to 25) in the order shown.
        /// </summary>
        [DispId(0x16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendDuplexConnect([In] int ChanID1, [In] int ChanID2);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x17)]
        public virtual extern void SendDuplexDisconnect([In] int ChanID1, [In] int ChanID2);
        [DispId(0x18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendHalfConnect([In] int ChanID1, [In] int ChanID2);
        [DispId(0x19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendHalfDisconnect([In] int ChanID1, [In] int ChanID2);
        /// <summary>
        /// Parameter order is channel, file name, MaxDigits, TermStr, TimeOut. The two string and
        /// int pairs alternate, so swapping MaxDigits and TimeOut compiles silently.
        /// SendPlayAudioEx adds a trailing ByteOffset.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1a)]
        public virtual extern void SendPlayAudio([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string AudioFileName, [In] int MaxDigits, [MarshalAs(UnmanagedType.BStr), In] string TermStr, [In] int TimeOut);
        /// <summary>
        /// Has the same five-parameter shape as SendPlayAudio. The Ex variant and SendRecordAudio2
        /// each add one more trailing int.
        /// </summary>
        [DispId(0x1b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendRecordAudio([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string AudioFileName, [In] int MaxDigits, [MarshalAs(UnmanagedType.BStr), In] string TermStr, [In] int TimeOut);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1c)]
        public virtual extern void SendAddAudio([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string AudioFileName);
        [DispId(0x1d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendClearAudio([In] int ChanID);
        [DispId(30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendStopAudio([In] int ChanID);
        /// <summary>
        /// The format is given as three separate ints after the channel: AudioCode, AudioSample,
        /// AudioBit. SendConfSetAudioFormat takes the same shape for a conference index.
        /// </summary>
        [DispId(0x1f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendSetAudioFormat([In] int ChanID, [In] int AudioCode, [In] int AudioSample, [In] int AudioBit);
        [DispId(0x20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendGetAudioStatus([In] int ChanID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x21)]
        public virtual extern void SendStartDXAudio([In] int ChanID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x22)]
        public virtual extern void SendStopDXAudio([In] int ChanID);
        [DispId(0x23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendResetDXAudio([In] int ChanID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x24)]
        public virtual extern int GetTotalChannelNumber();
        [DispId(0x25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetLocalSIPPort();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x26)]
        public virtual extern short GetLocalRTPPort();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x27)]
        public virtual extern void SetMicVolume([In] float v);
        [DispId(40), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern float GetMicVolume();
        [DispId(0x29), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetSpeakerVolume([In] float v);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2a)]
        public virtual extern float GetSpeakerVolume();
        [DispId(0x2b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetDetectedNATType();
        [DispId(0x2c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetMappedPublicSIPIPAddress();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2d)]
        public virtual extern short GetMappedPublicSIPIPPort();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAppName();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2f)]
        public virtual extern void SetAppName([MarshalAs(UnmanagedType.BStr), In] string sAppName);
        [DispId(0x30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLicTo();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x31)]
        public virtual extern int GetChanAudioCodec([In] int ChanID);
        /// <summary>
        /// The digit to play is a short, not a char or string. The bool result follows the same
        /// zero-or-nonzero rule as the other bool returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(50)]
        public virtual extern bool PlayNumberTone([In] short num);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x33)]
        public virtual extern bool PlayLocalRingSound();
        [DispId(0x34), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool PlayRemoteRingSound();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x35)]
        public virtual extern bool PlayBusySound();
        /// <summary>
        /// Returns the status directly as an int. SendGetChanStatus, by contrast, returns void, so
        /// its answer cannot come back through the call.
        /// </summary>
        [DispId(0x36), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetChanStatus([In] int ChanID);
        /// <summary>
        /// Unlike its neighbours, this takes the channel id as a 16-bit short. An int variable
        /// therefore needs an explicit cast, and ids above 32767 cannot be passed.
        /// </summary>
        [DispId(0x37), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetChanCallerNum([In] short ChanID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x38)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetChanCalleeNum([In] int ChanID);
        /// <summary>
        /// DateTime in COM interop is marshalled from an OLE Automation DATE: a double counting
        /// whole days, with the fraction giving the time of day. A fraction of .5, for example, is
        /// noon.
        /// </summary>
        [DispId(0x39), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern DateTime GetChanCallStartTime([In] int ChanID);
        /// <summary>
        /// Uses the same DATE-to-DateTime conversion as GetChanCallStartTime.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x3a)]
        public virtual extern DateTime GetChanCallEndTime([In] int ChanID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x3b)]
        public virtual extern bool GetChanCallOriginate([In] int ChanID);
        /// <summary>
        /// Takes no arguments and returns nothing, so any effect it has is visible only inside the
        /// COM object or through the events below.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x3c)]
        public virtual extern void ProcessGTAPIEvent();
        /// <summary>
        /// The code and the text are fetched by two separate calls.
        /// </summary>
        [DispId(0x3d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetChanLastMsgCode([In] int ChanID);
        [DispId(0x3e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetChanLastMsgText([In] int ChanID);
        /// <summary>
        /// The interval is an int count of milliseconds, so its largest value, 2,147,483,647, is
        /// about 24.8 days. StopTimer is addressed by channel alone, with no timer id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x3f)]
        public virtual extern void StartTimer([In] int ChanID, [In] int MilliSeconds);
        [DispId(0x40), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void StopTimer([In] int ChanID);
        /// <summary>
        /// RandomOrder is an int, not a bool, and MaxTime is another plain int after it. Both go by
        /// position, so swapping them compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x41)]
        public virtual extern void SendStartMusicOnHold([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string MusicFolder, [In] int RandomOrder, [In] int MaxTime);
        [DispId(0x42), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendStopMusicOnHold([In] int ChanID);
        /// <summary>
        /// The count is paired with GetLocalIP, which takes an int Index and returns a BSTR.
        /// </summary>
        [DispId(0x43), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetLocalIPCount();
        [DispId(0x44), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLocalIP([In] int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x45)]
        public virtual extern bool StopSound();
        /// <summary>
        /// Each peer address getter returns a BSTR. The matching port getters return signed shorts,
        /// with the same negative reading above 32767 as GetLocalSIPPort.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(70)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPeerSIPIPAddress([In] int ChanID);
        [DispId(0x47), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetPeerSIPIPPort([In] int ChanID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x48)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPeerRTPIPAddress([In] int ChanID);
        [DispId(0x49), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetPeerRTPIPPort([In] int ChanID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x4a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPeerSIPContactAddress([In] int ChanID);
        /// <summary>
        /// This double counterpart of SetMicVolume has its own DispId, 0x4b (75).
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x4b)]
        public virtual extern void SetMicVolumeEx([In] double v);
        [DispId(0x4c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern double GetMicVolumeEx();
        /// <summary>
        /// This double counterpart of SetSpeakerVolume has DispId 0x4d (77).
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x4d)]
        public virtual extern void SetSpeakerVolumeEx([In] double v);
        [DispId(0x4e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern double GetSpeakerVolumeEx();
        /// <summary>
        /// RespCode is passed as a string, not an int, so a numeric response code has to be
        /// formatted by the caller.
        /// </summary>
        [DispId(0x4f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendRedirect([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string RedirectTo, [MarshalAs(UnmanagedType.BStr), In] string RespCode, [MarshalAs(UnmanagedType.BStr), In] string RespText);
        /// <summary>
        /// Takes three BSTRs in, a source and two key strings, and returns one BSTR. The marshaller
        /// frees the native result after copying it into a managed string.
        /// </summary>
        [DispId(80), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EncryptStr([MarshalAs(UnmanagedType.BStr), In] string SourceStr, [MarshalAs(UnmanagedType.BStr), In] string KeyStr1, [MarshalAs(UnmanagedType.BStr), In] string KeyStr2);
        [DispId(0x51), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void CFGSetValueEx([MarshalAs(UnmanagedType.BStr), In] string sKey, [MarshalAs(UnmanagedType.BStr), In] string sValue);
        /// <summary>
        /// Matches SendPlayAudio with a trailing ByteOffset int, under DispId 0x52 (82).
        /// </summary>
        [DispId(0x52), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendPlayAudioEx([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string AudioFileName, [In] int MaxDigits, [MarshalAs(UnmanagedType.BStr), In] string TermStr, [In] int TimeOut, [In] int ByteOffset);
        [DispId(0x53), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendRecordAudioEx([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string AudioFileName, [In] int MaxDigits, [MarshalAs(UnmanagedType.BStr), In] string TermStr, [In] int TimeOut, [In] int ByteOffset);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x54)]
        public virtual extern void SendAddAudioEx([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string AudioFileName, [In] int ByteOffset);
        /// <summary>
        /// Like FreeProxySites below, this takes no arguments and returns nothing.
        /// </summary>
        [DispId(0x55), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void InitProxySites();
        [DispId(0x56), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void FreeProxySites();
        /// <summary>
        /// Returns an int, unlike the void Send methods. ProxyID and SessionID are both ints, so
        /// misordering them compiles.
        /// </summary>
        [DispId(0x57), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int ProxySetNewCallSessionAddr([In] int ProxyID, [In] int SessionID, [MarshalAs(UnmanagedType.BStr), In] string DestSIPAddr);
        [DispId(0x58), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendSetChanStatus([In] int ChanID, [In] int StatusCode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x59)]
        public virtual extern void SendGetChanStatus([In] int ChanID);
        [DispId(90), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetChanAudioRecordFileName([In] int ChanID);
        /// <summary>
        /// Takes two triples of ProxyID, SessionID and Direction, all ints. Any permutation of the
        /// six arguments compiles, so the positional order has to be kept by hand.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x5b)]
        public virtual extern int ProxyConnectCallSessions([In] int ProxyID1, [In] int SessionID1, [In] int Direction1, [In] int ProxyID2, [In] int SessionID2, [In] int Direction2);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x5c)]
        public virtual extern void SendStartConference([In] int ConfID);
        [DispId(0x5d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendStopConference([In] int ConfID);
        /// <summary>
        /// AddIn is an int passed by position after the conference and channel ids. SetChanInConf
        /// below works on a ConfHandle instead, with an Action int and a bool result.
        /// </summary>
        [DispId(0x5e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendSetChanInConference([In] int ConfID, [In] int ChanID, [In] int AddIn);
        [DispId(0x5f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendRTPDuplexConnect([In] int ChanID1, [In] int ChanID2);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60)]
        public virtual extern void SendRTPDuplexDisconnect([In] int ChanID1, [In] int ChanID2);
        /// <summary>
        /// Has the same parameter shape as SendRecordAudioEx, with StartByte in place of
        /// ByteOffset, but a separate DispId, 0x61 (97), against 0x53 (83).
        /// </summary>
        [DispId(0x61), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendRecordAudio2([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string AudioFileName, [In] int MaxDigit, [MarshalAs(UnmanagedType.BStr), In] string TermStr, [In] int TimeOut, [In] int StartByte);
        [DispId(0x62), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetChanAudioCodec([In] int ChanID, [In] int AudioCodec);
        [DispId(0x63), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool ProxyAddUser([In] int ProxyID, [MarshalAs(UnmanagedType.BStr), In] string UserName);
        [DispId(100), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool ProxyRemoveUser([In] int ProxyID, [MarshalAs(UnmanagedType.BStr), In] string UserName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x65)]
        public virtual extern void ProxyClearUsers([In] int ProxyID);
        [DispId(0x66), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool ProxySetUserPassword([In] int ProxyID, [MarshalAs(UnmanagedType.BStr), In] string UserName, [MarshalAs(UnmanagedType.BStr), In] string Password);
        /// <summary>
        /// These conference audio methods mirror the channel audio ones, with ConfID in place of
        /// ChanID and the same positional string and int layout.
        /// </summary>
        [DispId(0x67), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendConfPlayAudio([In] int ConfID, [MarshalAs(UnmanagedType.BStr), In] string AudioFileName, [In] int MaxDigit, [MarshalAs(UnmanagedType.BStr), In] string TermStr, [In] int TimeOut, [In] int StartByte);
        [DispId(0x68), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendConfRecordAudio([In] int ConfID, [MarshalAs(UnmanagedType.BStr), In] string AudioFileName, [In] int MaxDigit, [MarshalAs(UnmanagedType.BStr), In] string TermStr, [In] int TimeOut, [In] int StartByte);
        [DispId(0x69), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendConfAddAudio([In] int ConfID, [MarshalAs(UnmanagedType.BStr), In] string AudioFileName, [In] int StartByte);
        [DispId(0x6a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendConfClearAudio([In] int ConfID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x6b)]
        public virtual extern void SendConfStopAudio([In] int ConfID);
        [DispId(0x6c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendGetConfAudioStatus([In] int ConfID);
        /// <summary>
        /// Returns an int. DestroyConf, SetChanInConf and GetConfIndex all take a ConfHandle int of
        /// the same type.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x6d)]
        public virtual extern int CreateConf();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(110)]
        public virtual extern void DestroyConf([In] int ConfHandle);
        [DispId(0x6f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool SetChanInConf([In] int ConfHandle, [In] int ChanID, [In] int Action);
        /// <summary>
        /// Turns a ConfHandle into an int index. SendConfSetAudioFormat takes a parameter named
        /// ConfIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x70)]
        public virtual extern int GetConfIndex([In] int ConfHandle);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x71)]
        public virtual extern void SendClearToneList([In] int ChanID);
        /// <summary>
        /// Takes Freq and Duration as two adjacent ints, so swapping them compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x72)]
        public virtual extern void SendAddTone([In] int ChanID, [In] int Freq, [In] int Duration);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x73)]
        public virtual extern void SendStartToneDetection([In] int ChanID);
        [DispId(0x74), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendStopToneDetection([In] int ChanID);
        [DispId(0x75), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendEnableVAD([In] int ChanID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x76)]
        public virtual extern void SendDisableVAD([In] int ChanID);
        /// <summary>
        /// Six BSTR strings are followed by four ints: ExpireInSeconds, RegOnServer,
        /// MaxSimultaneousCalls and RetryInterval. Swapping two adjacent strings or two adjacent
        /// ints compiles. The int result is the kind of value SIPAccountRemove and SIPAccountIndex
        /// take as AccHandle.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x77)]
        public virtual extern int SIPAccountAdd([MarshalAs(UnmanagedType.BStr), In] string DisplayName, [MarshalAs(UnmanagedType.BStr), In] string UserName, [MarshalAs(UnmanagedType.BStr), In] string Domain, [MarshalAs(UnmanagedType.BStr), In] string Proxy, [MarshalAs(UnmanagedType.BStr), In] string Authorization, [MarshalAs(UnmanagedType.BStr), In] string Password, [In] int ExpireInSeconds, [In] int RegOnServer, [In] int MaxSimultaneousCalls, [In] int RetryInterval);
        [DispId(120), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SIPAccountRemove([In] int AccHandle);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x79)]
        public virtual extern int SIPAccountCount();
        /// <summary>
        /// SIPAccountIndex maps an AccHandle to an int index, and SIPAccountHandle maps an index
        /// back. SIPAccountGet is keyed by index, not by handle.
        /// </summary>
        [DispId(0x7a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int SIPAccountIndex([In] int AccHandle);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7b)]
        public virtual extern int SIPAccountHandle([In] int AccIndex);
        /// <summary>
        /// Takes an index and an InfoType int and returns one BSTR per call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SIPAccountGet([In] int AccIndex, [In] int InfoType);
        [DispId(0x7d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetChanCallID([In] int ChanID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetChanCallFromTag([In] int ChanID);
        [DispId(0x7f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetChanCallToTag([In] int ChanID);
        /// <summary>
        /// The mute setters take an int flag, and the getters return an int rather than a bool.
        /// </summary>
        [DispId(0x80), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetSpeakerMuteStatus([In] int EnableMute);
        [DispId(0x81), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetSpeakerMuteStatus();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(130)]
        public virtual extern void SetMicMuteStatus([In] int EnableMute);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x83)]
        public virtual extern int GetMicMuteStatus();
        /// <summary>
        /// The count is paired with GetSoundDeviceName, which takes an int index and returns a
        /// BSTR.
        /// </summary>
        [DispId(0x84), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetSoundDeviceCount();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x85)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSoundDeviceName([In] int DeviceIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x86)]
        public virtual extern void SendMessageText([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string MsgFromAddr, [MarshalAs(UnmanagedType.BStr), In] string MsgToAddr, [MarshalAs(UnmanagedType.BStr), In] string MsgContent);
        /// <summary>
        /// Render and capture devices each come as a count, a name by index and a primary flag by
        /// index. The primary flag returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x87)]
        public virtual extern int GetRenderDeviceCount();
        [DispId(0x88), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetRenderDeviceName([In] int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x89)]
        public virtual extern bool IsRenderDevicePrimary([In] int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x8a)]
        public virtual extern int GetCaptureDeviceCount();
        [DispId(0x8b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCaptureDeviceName([In] int Index);
        [DispId(140), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool IsCaptureDevicePrimary([In] int Index);
        [DispId(0x8d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendTransferEx([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string sTransferTo, [In] int ReplaceChanID);
        /// <summary>
        /// -552 is the standard ActiveX DISPID_ABOUTBOX, the number containers use to ask a control
        /// to show its about box.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        /// <summary>
        /// Stores an unsigned 32-bit value in slot DataIdx of a channel and returns a short.
        /// </summary>
        [DispId(0x8e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short SetChanUserData([In] int ChanID, [In] int DataIdx, [In] uint UserData);
        /// <summary>
        /// UserData is passed by ref, so the caller's variable is sent in and may be overwritten on
        /// return. The short result comes back separately.
        /// </summary>
        [DispId(0x8f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetChanUserData([In] int ChanID, [In] int DataIdx, ref uint UserData);
        /// <summary>
        /// The string counterpart of SetChanUserData also returns a short. GetChanUserStr returns
        /// the string itself as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x90)]
        public virtual extern short SetChanUserStr([In] int ChanID, [In] int DataIdx, [MarshalAs(UnmanagedType.BStr), In] string StrVal);
        [DispId(0x91), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetChanUserStr([In] int ChanID, [In] int DataIdx);
        /// <summary>
        /// Takes four BSTR strings after the channel; FromID, ToID, URI and ContactAddr all share a
        /// type and go by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x92)]
        public virtual extern void SendMakeEx([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string FromID, [MarshalAs(UnmanagedType.BStr), In] string ToID, [MarshalAs(UnmanagedType.BStr), In] string URI, [MarshalAs(UnmanagedType.BStr), In] string ContactAddr);
        /// <summary>
        /// Passes a numeric Code and a description string, which SendHungUp does not.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x93)]
        public virtual extern void SendHangUp([In] int ChanID, [In] int Code, [MarshalAs(UnmanagedType.BStr), In] string Desc);
        /// <summary>
        /// RegTime and RegExpireSec are unsigned 32-bit ints, and NATType comes last as a plain
        /// int.
        /// </summary>
        [DispId(0x94), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ProxySetUserInfo([In] int ProxyID, [MarshalAs(UnmanagedType.BStr), In] string UserName, [MarshalAs(UnmanagedType.BStr), In] string Passwd, [In] uint RegTime, [In] uint RegExpireSec, [MarshalAs(UnmanagedType.BStr), In] string ContactAddr, [MarshalAs(UnmanagedType.BStr), In] string UAName, [In] int NATType);
        /// <summary>
        /// MsgWaiting and Cnt1 to Cnt4 are plain ints set around the MsgSIPAcct string, so the four
        /// counts go by position.
        /// </summary>
        [DispId(0x95), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ProxySetUserMsg([In] int ProxyID, [MarshalAs(UnmanagedType.BStr), In] string UserName, [In] int MsgWaiting, [MarshalAs(UnmanagedType.BStr), In] string MsgSIPAcct, [In] int Cnt1, [In] int Cnt2, [In] int Cnt3, [In] int Cnt4);
        [DispId(0x96), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ProxyDisableAllUsers([In] int ProxyID);
        [DispId(0x97), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SIPAccountEnable([In] int AccHandle, [In] int Enabled);
        /// <summary>
        /// Takes separate float levels for the input and output directions of one channel.
        /// </summary>
        [DispId(0x98), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetChanAudioLevel([In] int ChanID, [In] float InLevel, [In] float OutLevel);
        [DispId(0x99), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendConfSetAudioFormat([In] int ConfIndex, [In] int AudioCode, [In] int SampleRate, [In] int Bits);
        [DispId(0x9a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetChanCallExtraSIPHeader([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string ExtraHeader);
        /// <summary>
        /// Opt is an int and Reason a BSTR. SendConfStopAudioEx has the same shape with its own
        /// DispId, 0x9c (156).
        /// </summary>
        [DispId(0x9b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendStopAudioEx([In] int ChanID, [In] int Opt, [MarshalAs(UnmanagedType.BStr), In] string Reason);
        [DispId(0x9c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SendConfStopAudioEx([In] int ChanID, [In] int Opt, [MarshalAs(UnmanagedType.BStr), In] string Reason);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x9d)]
        public virtual extern void SendWaitForCall([In] int ChanID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x9e)]
        public virtual extern void SetChanDir([In] int ChanID, [In] int Dir);
        [DispId(0x9f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetChanSIPMsg([In] int ChanID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(160)]
        public virtual extern void SendAccept([In] int ChanID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xa1)]
        public virtual extern void SendRing([In] int ChanID);
        /// <summary>
        /// Besides the channel, takes one BSTR named as a WAV audio file.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xa2)]
        public virtual extern void SendSessionProgress([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string WavAudioFile);
        [DispId(0xa3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ProxyUpdateUserState([In] int ProxyID, [MarshalAs(UnmanagedType.BStr), In] string UserName, [MarshalAs(UnmanagedType.BStr), In] string Direction, [MarshalAs(UnmanagedType.BStr), In] string State);
        [DispId(0xa4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPAssertedIdentity([In] int ChanID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xa5)]
        public virtual extern void SetPAssertedIdentity([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string PAssertedIdentity);
        [DispId(0xa6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPChargingVector([In] int ChanID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xa7)]
        public virtual extern void SetPChargingVector([In] int ChanID, [MarshalAs(UnmanagedType.BStr), In] string PChargingVector);
        /// <summary>
        /// Takes three BSTRs and an int channel count and returns a BSTR, which the marshaller
        /// copies and frees.
        /// </summary>
        [DispId(0xa8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLicHWInfo([MarshalAs(UnmanagedType.BStr), In] string AppName, [MarshalAs(UnmanagedType.BStr), In] string LicKey, [In] int ChanNum, [MarshalAs(UnmanagedType.BStr), In] string MACAddr);
        [DispId(0xa9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLicFileName([MarshalAs(UnmanagedType.BStr), In] string AppName);
        [DispId(170), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetChanDTMFType([In] int ChanID, [In] int DTMFType);
        [DispId(0xab), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetChanDTMFType([In] int ChanID);
        /// <summary>
        /// Unlike the short port getters, SrcPort here is an unsigned 16-bit ushort, so it holds
        /// the whole range from 0 to 65535 without any negative reading.
        /// </summary>
        [DispId(0xac), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ProxySetUserInfoEx([In] int ProxyID, [MarshalAs(UnmanagedType.BStr), In] string UserName, [MarshalAs(UnmanagedType.BStr), In] string Passwd, [In] uint RegTime, [In] uint RegExpireSec, [MarshalAs(UnmanagedType.BStr), In] string OrgContact, [MarshalAs(UnmanagedType.BStr), In] string MappedContact, [MarshalAs(UnmanagedType.BStr), In] string UAName, [In] int NATType, [MarshalAs(UnmanagedType.BStr), In] string SrcIP, [In] ushort SrcPort, [MarshalAs(UnmanagedType.BStr), In] string FromID, [MarshalAs(UnmanagedType.BStr), In] string ToID);
        [DispId(0xad), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetChanAudioDir([In] int ChanID, [In] int AudioDir);
        /// <summary>
        /// Each extern event gets its add and remove from the runtime. Subscribing goes through the
        /// _DGTSIPAPIEvents_Event interface this class implements, and the COM object raises the
        /// events through the source interface named in ComSourceInterfaces.
        /// </summary>
        public virtual extern event _DGTSIPAPIEvents_OnCallConnectedEventHandler OnCallConnected;
        public virtual extern event _DGTSIPAPIEvents_OnCallOfferedEventHandler OnCallOffered;
        public virtual extern event _DGTSIPAPIEvents_OnCallDialingEventHandler OnCallDialing;
        public virtual extern event _DGTSIPAPIEvents_OnCallRingingEventHandler OnCallRinging;
        public virtual extern event _DGTSIPAPIEvents_OnCallIdleEventHandler OnCallIdle;
        public virtual extern event _DGTSIPAPIEvents_OnCallHoldingEventHandler OnCallHolding;
        public virtual extern event _DGTSIPAPIEvents_OnCallTransferingEventHandler OnCallTransfering;
        /// <summary>
        /// The play-done, record-done and status events each have a conference counterpart further
        /// down (OnConfAudioPlayDone, OnConfAudioRecordDone, OnConfAudioStatus).
        /// </summary>
        public virtual extern event _DGTSIPAPIEvents_OnAudioPlayDoneEventHandler OnAudioPlayDone;
        public virtual extern event _DGTSIPAPIEvents_OnAudioRecordDoneEventHandler OnAudioRecordDone;
        public virtual extern event _DGTSIPAPIEvents_OnAudioStatusEventHandler OnAudioStatus;
        public virtual extern event _DGTSIPAPIEvents_OnDTMFDoneEventHandler OnDTMFDone;
        public virtual extern event _DGTSIPAPIEvents_OnDTMFKeyDownEventHandler OnDTMFKeyDown;
        public virtual extern event _DGTSIPAPIEvents_OnDTMFKeyUpEventHandler OnDTMFKeyUp;
        public virtual extern event _DGTSIPAPIEvents_OnRecvStatusEventHandler OnRecvStatus;
        public virtual extern event _DGTSIPAPIEvents_OnRecvRegStatusEventHandler OnRecvRegStatus;
        public virtual extern event _DGTSIPAPIEvents_OnRecvErrorEventHandler OnRecvError;
        public virtual extern event _DGTSIPAPIEvents_OnNotifySimpleMsgSummaryEventHandler OnNotifySimpleMsgSummary;
        public virtual extern event _DGTSIPAPIEvents_OnRecvTimerEventHandler OnRecvTimer;
        public virtual extern event _DGTSIPAPIEvents_OnVoiceActivityDetectedEventHandler OnVoiceActivityDetected;
        /// <summary>
        /// OnAudioStatusEx has its own delegate type, separate from OnAudioStatus, so a handler for
        /// one cannot be attached to the other.
        /// </summary>
        public virtual extern event _DGTSIPAPIEvents_OnAudioStatusExEventHandler OnAudioStatusEx;
        public virtual extern event _DGTSIPAPIEvents_OnProxyNewCallSessionEventHandler OnProxyNewCallSession;
        public virtual extern event _DGTSIPAPIEvents_OnProxyCallSessionStatusEventHandler OnProxyCallSessionStatus;
        public virtual extern event _DGTSIPAPIEvents_OnProxyCallTransactionEventHandler OnProxyCallTransaction;
        public virtual extern event _DGTSIPAPIEvents_OnRTPPacketEventHandler OnRTPPacket;
        public virtual extern event _DGTSIPAPIEvents_OnDetectHumanVoiceDoneEventHandler OnDetectHumanVoiceDone;
        public virtual extern event _DGTSIPAPIEvents_OnRecvNoAudioEventHandler OnRecvNoAudio;
        public virtual extern event _DGTSIPAPIEvents_OnProxyUserRegisteredEventHandler OnProxyUserRegistered;
        public virtual extern event _DGTSIPAPIEvents_OnRecvDXAudioStatusEventHandler OnRecvDXAudioStatus;
        public virtual extern event _DGTSIPAPIEvents_OnConfAudioStatusEventHandler OnConfAudioStatus;
        public virtual extern event _DGTSIPAPIEvents_OnConfAudioPlayDoneEventHandler OnConfAudioPlayDone;
        public virtual extern event _DGTSIPAPIEvents_OnConfAudioRecordDoneEventHandler OnConfAudioRecordDone;
        public virtual extern event _DGTSIPAPIEvents_OnCallSessionProgressEventHandler OnCallSessionProgress;
        public virtual extern event _DGTSIPAPIEvents_OnRecvToneDetectedEventHandler OnRecvToneDetected;
        public virtual extern event _DGTSIPAPIEvents_OnRecvNotifyPresenceEventHandler OnRecvNotifyPresence;
        public virtual extern event _DGTSIPAPIEvents_OnRecvMessageTextEventHandler OnRecvMessageText;
        public virtual extern event _DGTSIPAPIEvents_OnRecvMessageTextDeliveredEventHandler OnRecvMessageTextDelivered;
        /// <summary>
        /// OnCallIdleEx and OnCallOfferedEx each sit beside their plain counterparts with distinct
        /// delegate types. Subscribing to one does not subscribe to the other.
        /// </summary>
        public virtual extern event _DGTSIPAPIEvents_OnCallIdleExEventHandler OnCallIdleEx;
        public virtual extern event _DGTSIPAPIEvents_OnProxyUserSubscribedEventHandler OnProxyUserSubscribed;
        public virtual extern event _DGTSIPAPIEvents_OnSIPMsgEventHandler OnSIPMsg;
        /// <summary>
        /// OnProxyUserRegisteredEx likewise uses its own delegate type, separate from
        /// OnProxyUserRegistered.
        /// </summary>
        public virtual extern event _DGTSIPAPIEvents_OnProxyUserRegisteredExEventHandler OnProxyUserRegisteredEx;
        public virtual extern event _DGTSIPAPIEvents_OnCallOfferedExEventHandler OnCallOfferedEx;
    }
}
