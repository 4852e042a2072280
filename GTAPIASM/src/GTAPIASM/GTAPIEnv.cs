/*
 * Wraps the native SIP call library GTAPI.DLL for managed callers. Outgoing requests and queries
 * go straight through P/Invoke. Most native events reach static callbacks, which pack them into
 * GTAPI_Event records with numeric IDs 1 to 37 and put them on m_eventQueue. ProcessGTAPIEvent
 * later drains that queue and raises the matching virtual On_* method, and the base versions of
 * those methods keep per-channel state in the GTAPIChan array. CreateEnv must run first, because
 * it creates the queue, publishes the instance in g_Env and registers the callbacks; StartServer
 * then builds the channel array, and StopServer and DestroyEnv undo both. Volume and device
 * methods use either the native library or a WaveLib mixer, chosen by g_MixerType.
 */
namespace GTAPIASM
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Threading;
    using WaveLib.AudioMixer;

    /// <summary>
    /// Derives from MarshalByRefObject, so code in another application domain reaches an instance
    /// through a proxy instead of receiving a copy. Subclasses react to events by overriding the
    /// virtual On_* methods. Queued events run on whichever thread calls ProcessGTAPIEvent. The RTP
    /// and DX audio handlers are the exception: the static callbacks invoke them directly, on the
    /// thread that made the native callback.
    /// </summary>
    public class GTAPIEnv : MarshalByRefObject
    {
      /// <summary>
      /// Created during type initialization, so the WaveLib mixer object exists even when
      /// g_MixerType keeps every volume and device call on the native path. Each mixer-path method
      /// still tests it for null before use, so setting it to null turns those methods into no-ops
      /// that return zero, false or empty.
      /// </summary>
      public static WaveLib.AudioMixer.Mixers g_Mixer = new WaveLib.AudioMixer.Mixers(true);

      /// <summary>
      /// Chooses the back end for the volume and device methods. A value of 1 sends them to
      /// GTAPI.DLL, and any other value sends them to g_Mixer. Each method reads the field on every
      /// call, so changing it switches back end from the next call on, and nothing is carried over
      /// between the two back ends.
      /// </summary>
      public static int g_MixerType = 1;

      /// <summary>
      /// Each delegate field holds the instance that CreateEnv passes to a GTAPI_SetCB_* import.
      /// Native code keeps only the function pointer the marshaler made from that delegate. The
      /// runtime keeps the pointer valid only while a managed reference keeps the delegate
      /// reachable. These fields are that reference, so they must stay assigned for as long as
      /// GTAPI.DLL may call back.
      /// </summary>
      private GTAPIEnv.GTAPI_CB_On_RecvConnected m_cbOn_RecvConnected;
      private GTAPIEnv.GTAPI_CB_On_RecvOffered m_cbOn_RecvOffered;
      private GTAPIEnv.GTAPI_CB_On_RecvOfferedEx m_cbOn_RecvOfferedEx;
      private GTAPIEnv.GTAPI_CB_On_RecvDialing m_cbOn_RecvDialing;
      private GTAPIEnv.GTAPI_CB_On_RecvRinging m_cbOn_RecvRinging;
      private GTAPIEnv.GTAPI_CB_On_RecvSessionProgress m_cbOn_RecvSessionProgress;
      private GTAPIEnv.GTAPI_CB_On_RecvIdle m_cbOn_RecvIdle;
      private GTAPIEnv.GTAPI_CB_On_RecvAudioPlayDone m_cbOn_RecvAudioPlayDone;
      private GTAPIEnv.GTAPI_CB_On_RecvAudioRecordDone m_cbOn_RecvAudioRecordDone;
      private GTAPIEnv.GTAPI_CB_On_RecvAudioStatus m_cbOn_RecvAudioStatus;
      private GTAPIEnv.GTAPI_CB_On_RecvDTMFDone m_cbOn_RecvDTMFDone;
      private GTAPIEnv.GTAPI_CB_On_RecvDTMFKeyDown m_cbOn_RecvDTMFKeyDown;
      private GTAPIEnv.GTAPI_CB_On_RecvDTMFKeyUp m_cbOn_RecvDTMFKeyUp;
      private GTAPIEnv.GTAPI_CB_On_RecvStatus m_cbOn_RecvStatus;
      private GTAPIEnv.GTAPI_CB_On_RecvRegStatus m_cbOn_RecvRegStatus;
      private GTAPIEnv.GTAPI_CB_On_RecvError m_cbOn_RecvError;
      private GTAPIEnv.GTAPI_CB_On_RecvHolding m_cbOn_RecvHolding;
      private GTAPIEnv.GTAPI_CB_On_RecvTransfering m_cbOn_RecvTransfering;
      private GTAPIEnv.GTAPI_CB_On_RecvNotifySimpleMsgSummary m_cbOn_RecvNotifySimpleMsgSummary;
      private GTAPIEnv.GTAPI_CB_On_Timer m_cbOn_Timer;
      private GTAPIEnv.GTAPI_CB_On_RTPRawPacket m_cbOn_RTPRawPacket;
      private GTAPIEnv.GTAPI_CB_On_RecvRTPPacket m_cbOn_RecvRTPPacket;
      private GTAPIEnv.GTAPI_CB_On_SentRTPPacket m_cbOn_SentRTPPacket;
      private GTAPIEnv.GTAPI_CB_On_CaptureDXAudio m_cbOn_CaptureDXAudio;
      private GTAPIEnv.GTAPI_CB_On_RenderDXAudio m_cbOn_RenderDXAudio;
      private GTAPIEnv.GTAPI_CB_On_ProxyUserRegistered m_cbOn_ProxyUserRegistered;
      private GTAPIEnv.GTAPI_CB_On_ProxyCallTransaction m_cbOn_ProxyCallTransaction;
      private GTAPIEnv.GTAPI_CB_On_ProxyNewCallSession m_cbOn_ProxyNewCallSession;
      private GTAPIEnv.GTAPI_CB_On_ProxyCallSessionStatus m_cbOn_ProxyCallSessionStatus;
      private GTAPIEnv.GTAPI_CB_On_RecvSubscribeStatus m_cbOn_RecvSubscribeStatus;
      private GTAPIEnv.GTAPI_CB_On_RecvNotifyPresence m_cbOn_RecvNotifyPresence;
      private GTAPIEnv.GTAPI_CB_On_RecvMessageText m_cbOn_RecvMessageText;
      private GTAPIEnv.GTAPI_CB_On_RecvMessageTextDelivered m_cbOn_RecvMessageTextDelivered;
      private GTAPIEnv.GTAPI_CB_On_VoiceActivityDetected m_cbOn_VoiceActivityDetected;
      private GTAPIEnv.GTAPI_CB_On_DetectHumanVoiceDone m_cbOn_DetectHumanVoiceDone;
      private GTAPIEnv.GTAPI_CB_On_RecvNoAudio m_cbOn_RecvNoAudio;
      private GTAPIEnv.GTAPI_CB_On_RecvDXAudioStatus m_cbOn_RecvDXAudioStatus;
      private GTAPIEnv.GTAPI_CB_On_RecvConfAudioPlayDone m_cbOn_RecvConfAudioPlayDone;
      private GTAPIEnv.GTAPI_CB_On_RecvConfAudioRecordDone m_cbOn_RecvConfAudioRecordDone;
      private GTAPIEnv.GTAPI_CB_On_RecvConfAudioStatus m_cbOn_RecvConfAudioStatus;
      private GTAPIEnv.GTAPI_CB_On_RecvToneDetected m_cbOn_RecvToneDetected;
      private GTAPIEnv.GTAPI_CB_On_SIPMsg m_cbOn_SIPMsg;
      /// <summary>
      /// Shared between the static callbacks, which enqueue while holding a lock on this object,
      /// and ProcessGTAPIEvent, which drains it under the same lock. CreateEnv creates it and
      /// DestroyEnv sets it to null, and both sides check for null before locking. The field is
      /// public, so any outside code that touches it must take the same lock to keep the two sides
      /// from interleaving.
      /// </summary>
      public Queue<GTAPI_Event> m_eventQueue;
      /// <summary>
      /// The only instance the static callbacks can reach, because native code calls them with no
      /// instance. CreateEnv sets it and DestroyEnv clears it. A later CreateEnv on another
      /// instance overwrites it, after which every queued event and direct packet callback goes to
      /// the newer instance.
      /// </summary>
      public static GTAPIEnv g_Env;
      /// <summary>
      /// Holds one GTAPIChan per native channel, indexed by channel number. StartServer builds it
      /// and StopServer drops it. Reads go through GetChannel, which checks the index against both
      /// the native count and the array length.
      /// </summary>
      public GTAPIChan[] m_pChans;
      /// <summary>
      /// Twenty environment-wide slots for application objects that are not tied to a channel.
      /// StartServer allocates them and StopServer releases them. SetUserObj and GetUserObj check
      /// the index against 20 and treat a null array as a failure.
      /// </summary>
      private object[] m_UserObj;

      /// <summary>
      /// Every import uses the DllImport defaults, so string arguments marshal as ANSI text.
      /// Imports that return IntPtr hand back native string pointers. The wrappers read those with
      /// Marshal.PtrToStringAnsi, which copies the text into a new managed string. Most imports are
      /// private and reached only through the wrappers further down.
      /// </summary>
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Create_Env")]
      private static extern void GTAPI_Create_Env();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Destroy_Env")]
      private static extern void GTAPI_Destroy_Env();
      /// <summary>
      /// Start and stop return an int. The wrappers treat only a result of exactly 1 as success.
      /// </summary>
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_StartServer")]
      private static extern int GTAPI_StartServer();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_StopServer")]
      private static extern int GTAPI_StopServer();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetChannelCount")]
      private static extern uint GTAPI_GetChannelCount();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetLocalSIPPort")]
      private static extern ushort GTAPI_GetLocalSIPPort();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetLocalRTPPort")]
      private static extern ushort GTAPI_GetLocalRTPPort();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetDetectedNATType")]
      private static extern int GTAPI_GetDetectedNATType();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetMappedPublicSIPIPAddress")]
      private static extern IntPtr GTAPI_GetMappedPublicSIPIPAddress();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetLocalNetworkIPAddress")]
      private static extern IntPtr GTAPI_GetLocalNetworkIPAddress();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetMappedPublicSIPIPPort")]
      private static extern ushort GTAPI_GetMappedPublicSIPIPPort();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetLocalIPCount")]
      private static extern int GTAPI_GetLocalIPCount();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetLocalIP")]
      private static extern IntPtr GTAPI_GetLocalIP(int idx);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetSIPAddressInfo")]
      private static extern IntPtr GTAPI_GetSIPAddressInfo(int flag, string sipAddr);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetMicVolume")]
      private static extern void GTAPI_SetMicVolume(float v);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetMicVolume")]
      private static extern float GTAPI_GetMicVolume();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetSpeakerVolume")]
      private static extern void GTAPI_SetSpeakerVolume(float v);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetSpeakerVolume")]
      private static extern float GTAPI_GetSpeakerVolume();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetSpeakerMuteStatus")]
      private static extern void GTAPI_SetSpeakerMuteStatus(uint bMute);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetSpeakerMuteStatus")]
      private static extern uint GTAPI_GetSpeakerMuteStatus();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetMicMuteStatus")]
      private static extern void GTAPI_SetMicMuteStatus(uint bMute);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetMicMuteStatus")]
      private static extern uint GTAPI_GetMicMuteStatus();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetSoundDeviceCount")]
      private static extern uint GTAPI_GetSoundDeviceCount();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetSoundDeviceName")]
      private static extern IntPtr GTAPI_GetSoundDeviceName(int idx);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetRenderDeviceCount")]
      private static extern uint GTAPI_GetRenderDeviceCount();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetRenderDeviceName")]
      private static extern IntPtr GTAPI_GetRenderDeviceName(int idx);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_IsRenderDevicePrimary")]
      private static extern int GTAPI_IsRenderDevicePrimary(int idx);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetCaptureDeviceCount")]
      private static extern uint GTAPI_GetCaptureDeviceCount();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetCaptureDeviceName")]
      private static extern IntPtr GTAPI_GetCaptureDeviceName(int idx);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_IsCaptureDevicePrimary")]
      private static extern int GTAPI_IsCaptureDevicePrimary(int idx);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetLicHWInfo")]
      private static extern IntPtr GTAPI_GetLicHWInfo(string sAppName, string sKey, int nChanNum, string sMAC);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetLicFileName")]
      private static extern IntPtr GTAPI_GetLicFileName(string sAppName);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetChanCallID")]
      private static extern IntPtr GTAPI_GetChanCallID(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetChanCallFromTag")]
      private static extern IntPtr GTAPI_GetChanCallFromTag(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetChanCallToTag")]
      private static extern IntPtr GTAPI_GetChanCallToTag(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetChanCallCredit")]
      private static extern int GTAPI_GetChanCallCredit(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetPAssertedIdentity")]
      private static extern IntPtr GTAPI_GetPAssertedIdentity(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetPAssertedIdentity")]
      private static extern void GTAPI_SetPAssertedIdentity(int ch, string p);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetPChargingVector")]
      private static extern IntPtr GTAPI_GetPChargingVector(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetPChargingVector")]
      private static extern void GTAPI_SetPChargingVector(int ch, string p);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetRemotePartyID")]
      private static extern IntPtr GTAPI_GetRemotePartyID(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetRemotePartyID")]
      private static extern void GTAPI_SetRemotePartyID(int ch, string p);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetChanSIPMsg")]
      private static extern IntPtr GTAPI_GetChanSIPMsg(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetChanDir")]
      private static extern void GTAPI_SetChanDir(int ch, int dir);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetChanAudioDir")]
      private static extern void GTAPI_SetChanAudioDir(int ch, int dir);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetChanConfMask")]
      private static extern void GTAPI_SetChanConfMask(int ch, uint bitMask);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetChanSIPAndRTPAddr")]
      private static extern void GTAPI_SetChanSIPAndRTPAddr(int ch, string SIPAddrAndPort, string RTPAddrAndPort);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetChanAudioCodec")]
      private static extern void GTAPI_SetChanAudioCodec(int ch, int ac);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetChanAudioCodec")]
      private static extern int GTAPI_GetChanAudioCodec(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetChanLastMsgCode")]
      private static extern int GTAPI_GetChanLastMsgCode(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetChanLastMsgText")]
      private static extern IntPtr GTAPI_GetChanLastMsgText(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetChanAudioRecordFileName")]
      private static extern IntPtr GTAPI_GetChanAudioRecordFileName(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_ReserveChan")]
      private static extern int GTAPI_ReserveChan(int ch, int bReserve);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetChanUserData")]
      private static extern int GTAPI_SetChanUserData(int ch, int idx, uint d);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetChanUserData")]
      private static extern int GTAPI_GetChanUserData(int ch, int idx, UIntPtr d);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetChanUserStr")]
      private static extern int GTAPI_SetChanUserStr(int ch, int idx, string val);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetChanUserStr")]
      private static extern IntPtr GTAPI_GetChanUserStr(int ch, int idx);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetChanAudioLevel")]
      private static extern void GTAPI_SetChanAudioLevel(int ch, float inLevel, float outLevel);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetChanCallExtraSIPHeader")]
      private static extern void GTAPI_SetChanCallExtraSIPHeader(int ch, string s);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_StartTimer")]
      private static extern void GTAPI_StartTimer(int ch, uint milli_sec);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_StopTimer")]
      private static extern void GTAPI_StopTimer(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetAppName")]
      private static extern void GTAPI_SetAppName(string sAppName);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetLicTo")]
      private static extern IntPtr GTAPI_GetLicTo();
      /// <summary>
      /// A char argument marshals as one ANSI byte under the default character set, so a digit such
      /// as '5' reaches native code as a single byte.
      /// </summary>
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_PlayNumTone")]
      private static extern int GTAPI_PlayNumTone(char num);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_PlayLocalRingSound")]
      private static extern int GTAPI_PlayLocalRingSound();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_PlayRemoteRingSound")]
      private static extern int GTAPI_PlayRemoteRingSound();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_PlayBusySound")]
      private static extern int GTAPI_PlayBusySound();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_StopSound")]
      private static extern int GTAPI_StopSound();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetPeerSIPIPAddress")]
      private static extern IntPtr GTAPI_GetPeerSIPIPAddress(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetPeerSIPIPPort")]
      private static extern ushort GTAPI_GetPeerSIPIPPort(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetPeerRTPIPAddress")]
      private static extern IntPtr GTAPI_GetPeerRTPIPAddress(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetPeerRTPIPPort")]
      private static extern ushort GTAPI_GetPeerRTPIPPort(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetPeerSIPContactAddress")]
      private static extern IntPtr GTAPI_GetPeerSIPContactAddress(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetChanDTMFType")]
      private static extern void GTAPI_SetChanDTMFType(int ch, uint dtmfType);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetChanDTMFType")]
      private static extern uint GTAPI_GetChanDTMFType(int ch);
      /// <summary>
      /// The Send_* imports return void, so their wrappers give callers no result to check.
      /// </summary>
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_Make")]
      private static extern void GTAPI_Send_Make(int ch, string calledNum, string callerNum);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_MakeEx")]
      private static extern void GTAPI_Send_MakeEx(int ch, string calledNum, string callerNum, string sURI, string sContact, string sAuthName, string sAuthPassword, string sDestIP, ushort nDestPort);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_Answer")]
      private static extern void GTAPI_Send_Answer(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_HangUp")]
      private static extern void GTAPI_Send_HangUp(int ch, int code, string desc);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_Hold")]
      private static extern void GTAPI_Send_Hold(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_Transfer")]
      private static extern void GTAPI_Send_Transfer(int ch, string transTo);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_TransferEx")]
      private static extern void GTAPI_Send_TransferEx(int ch, string transTo, int replace_ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_Accept")]
      private static extern void GTAPI_Send_Accept(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_Ring")]
      private static extern void GTAPI_Send_Ring(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_SessionProgress")]
      private static extern void GTAPI_Send_SessionProgress(int ch, string fn);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_Redirect")]
      private static extern void GTAPI_Send_Redirect(int ch, string redirectTo, string respCode, string respText);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_WaitForCall")]
      private static extern void GTAPI_Send_WaitForCall(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_Handle")]
      private static extern void GTAPI_Send_Handle(int beginCH, int endCH);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_GetStatus")]
      private static extern void GTAPI_Send_GetStatus(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_GetRegStatus")]
      private static extern void GTAPI_Send_GetRegStatus(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_PlayDTMFStr")]
      private static extern void GTAPI_Send_PlayDTMFStr(int ch, string str);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_EnableDTMF")]
      private static extern void GTAPI_Send_EnableDTMF(int ch, int iMaxDigit, string termStr, int iMaxTimer);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_DisableDTMF")]
      private static extern void GTAPI_Send_DisableDTMF(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_ClearToneList")]
      private static extern void GTAPI_Send_ClearToneList(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_AddTone")]
      private static extern void GTAPI_Send_AddTone(int ch, int freq, int duration);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_StartToneDetection")]
      private static extern void GTAPI_Send_StartToneDetection(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_StopToneDetection")]
      private static extern void GTAPI_Send_StopToneDetection(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_EnableVAD")]
      private static extern void GTAPI_Send_EnableVAD(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_DisableVAD")]
      private static extern void GTAPI_Send_DisableVAD(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_DuplexConnect")]
      private static extern void GTAPI_Send_DuplexConnect(int ch1, int ch2);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_DuplexDisconnect")]
      private static extern void GTAPI_Send_DuplexDisconnect(int ch1, int ch2);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_HalfConnect")]
      private static extern void GTAPI_Send_HalfConnect(int chFrom, int chTo);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_HalfDisconnect")]
      private static extern void GTAPI_Send_HalfDisconnect(int chFrom, int chTo);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_RTPDuplexConnect")]
      private static extern void GTAPI_Send_RTPDuplexConnect(int ch1, int ch2);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_RTPDuplexDisconnect")]
      private static extern void GTAPI_Send_RTPDuplexDisconnect(int ch1, int ch2);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_ProxyConnect")]
      private static extern void GTAPI_Send_ProxyConnect(int ch1, int ch2);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_ProxyDisconnect")]
      private static extern void GTAPI_Send_ProxyDisconnect(int ch1, int ch2);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_PlayAudio")]
      private static extern void GTAPI_Send_PlayAudio(int ch, string audioFileName, int iMaxDigit, string termStr, int iMaxTimer, uint OffsetByte);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_RecordAudio")]
      private static extern void GTAPI_Send_RecordAudio(int ch, string audioFileName, int iMaxDigit, string termStr, int iMaxTimer, uint OffsetByte);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_RecordAudio2")]
      private static extern void GTAPI_Send_RecordAudio2(int ch, string audioFileName, int iMaxDigit, string termStr, int iMaxTimer, uint OffsetByte);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_AddAudio")]
      private static extern void GTAPI_Send_AddAudio(int ch, string pAudioName, uint OffsetByte);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_ClearAudio")]
      private static extern void GTAPI_Send_ClearAudio(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_StopAudio")]
      private static extern void GTAPI_Send_StopAudio(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_StopAudioEx")]
      private static extern void GTAPI_Send_StopAudioEx(int ch, int opt, string reason);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_SetAudioFormat")]
      private static extern void GTAPI_Send_SetAudioFormat(int ch, uint audioCode, uint audioSample, uint audioBit);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_GetAudioStatus")]
      private static extern void GTAPI_Send_GetAudioStatus(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_ConfPlayAudio")]
      private static extern void GTAPI_Send_ConfPlayAudio(int conf, string audioFileName, int iMaxDigit, string termStr, int iMaxTimer, uint OffsetByte);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_ConfRecordAudio")]
      private static extern void GTAPI_Send_ConfRecordAudio(int conf, string audioFileName, int iMaxDigit, string termStr, int iMaxTimer, uint OffsetByte);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_ConfRecordAudio2")]
      private static extern void GTAPI_Send_ConfRecordAudio2(int conf, string audioFileName, int iMaxDigit, string termStr, int iMaxTimer, uint OffsetByte);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_ConfAddAudio")]
      private static extern void GTAPI_Send_ConfAddAudio(int conf, string pAudioName, uint OffsetByte);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_ConfClearAudio")]
      private static extern void GTAPI_Send_ConfClearAudio(int conf);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_ConfStopAudio")]
      private static extern void GTAPI_Send_ConfStopAudio(int conf);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_ConfStopAudioEx")]
      private static extern void GTAPI_Send_ConfStopAudioEx(int conf, int opt, string reason);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_GetConfAudioStatus")]
      private static extern void GTAPI_Send_GetConfAudioStatus(int conf);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_ConfSetAudioFormat")]
      private static extern void GTAPI_Send_ConfSetAudioFormat(int conf, uint audioCode, uint audioSample, uint audioBit);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_StartDXAudio")]
      private static extern void GTAPI_Send_StartDXAudio(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_StopDXAudio")]
      private static extern void GTAPI_Send_StopDXAudio(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_SetDXAudioVolume")]
      private static extern void GTAPI_Send_SetDXAudioVolume(int ch, int speaker, int microphone);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_ResetDXAudio")]
      private static extern void GTAPI_Send_ResetDXAudio(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_StartMusicOnHold")]
      private static extern void GTAPI_Send_StartMusicOnHold(int ch, string sRoot, int bRandom, int maxTime);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_StopMusicOnHold")]
      private static extern void GTAPI_Send_StopMusicOnHold(int ch);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_MessageText")]
      private static extern void GTAPI_Send_MessageText(int ch, string msgfrom, string msgto, string content);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_StartConference")]
      private static extern void GTAPI_Send_StartConference(int conf);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_StopConference")]
      private static extern void GTAPI_Send_StopConference(int conf);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_Send_SetChanInConference")]
      private static extern void GTAPI_Send_SetChanInConference(int conf, int ch, int bAdd);
      /// <summary>
      /// A conference created here is named by an IntPtr handle. DestroyConf, SetChanInConf and
      /// GetConfIndex take that handle, while the Send_*Conference and Send_Conf* imports take an
      /// int.
      /// </summary>
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_CreateConf")]
      private static extern IntPtr GTAPI_CreateConf();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_DestroyConf")]
      private static extern void GTAPI_DestroyConf(IntPtr conf);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetChanInConf")]
      private static extern int GTAPI_SetChanInConf(IntPtr conf, int ch, int bAdd);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetConfIndex")]
      private static extern int GTAPI_GetConfIndex(IntPtr conf);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_CFG_KeyExists")]
      private static extern int GTAPI_CFG_KeyExists(string sKey);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_CFG_GetValue")]
      private static extern IntPtr GTAPI_CFG_GetValue(string sKey, string def);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_CFG_GetIntValue")]
      private static extern int GTAPI_CFG_GetIntValue(string sKey, int def);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_CFG_GetLongValue")]
      private static extern long GTAPI_CFG_GetLongValue(string sKey, long def);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_CFG_SetValue")]
      private static extern void GTAPI_CFG_SetValue(string sKey, string val);
      /// <summary>
      /// Trace level 1 is the level this class uses in all its catch blocks and for the
      /// slow-handler line in ProcessGTAPIEvent.
      /// </summary>
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_LOG_Trace")]
      private static extern void GTAPI_LOG_Trace(int nTraceLevel, string info);
      /// <summary>
      /// Returns an account handle. Remove and Enable take that handle, while Get, Set and Register
      /// take an index. SIPAccount_Index and SIPAccount_Handle map between the two forms.
      /// </summary>
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SIPAccount_Add")]
      private static extern IntPtr GTAPI_SIPAccount_Add(string dp_name, string username, string domain, string proxy, string authorization, string password, int expire, int bReg, int maxSimultaneousCalls, int retryInterval, int bEnabled, int Prot);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SIPAccount_Remove")]
      private static extern void GTAPI_SIPAccount_Remove(IntPtr h);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SIPAccount_Count")]
      private static extern int GTAPI_SIPAccount_Count();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SIPAccount_Index")]
      private static extern int GTAPI_SIPAccount_Index(IntPtr h);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SIPAccount_Handle")]
      private static extern IntPtr GTAPI_SIPAccount_Handle(int idx);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SIPAccount_Get")]
      private static extern IntPtr GTAPI_SIPAccount_Get(int idx, int type);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SIPAccount_Set")]
      private static extern void GTAPI_SIPAccount_Set(int idx, int type, string v);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SIPAccount_Enable")]
      private static extern void GTAPI_SIPAccount_Enable(IntPtr h, int b);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SIPAccount_Register")]
      private static extern void GTAPI_SIPAccount_Register(int idx, int b);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_EnableChanVideo")]
      private static extern void GTAPI_EnableChanVideo(int ch, int b);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_ShowCameraWnd")]
      private static extern void GTAPI_ShowCameraWnd(int bShow, int resolution);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_InitProxySites")]
      private static extern void GTAPI_InitProxySites();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_FreeProxySites")]
      private static extern void GTAPI_FreeProxySites();
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_ProxySetUserInfo")]
      private static extern void GTAPI_ProxySetUserInfo(uint pid, string username, string passwd, ulong regt, uint regex, string org_contact, string mapped_contact, string uaname, int nattype, string src_ip, ushort src_port, string from_id, string to_id);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_ProxySetUserAuthType")]
      private static extern void GTAPI_ProxySetUserAuthType(uint pid, string username, int authtype);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_ProxySetUserMsg")]
      private static extern void GTAPI_ProxySetUserMsg(uint pid, string username, int bMsgWait, string sMsgAcct, int cnt1, int cnt2, int cnt3, int cnt4);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_ProxyDisableAllUsers")]
      private static extern void GTAPI_ProxyDisableAllUsers(uint pid);
      /// <summary>
      /// ProcessGTAPIEvent calls this after an On_ProxyNewCallSession handler has run, to pass
      /// native code the address that handler returned. The int result is not read there.
      /// </summary>
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_ProxySetNewCallSessionAddr")]
      private static extern int GTAPI_ProxySetNewCallSessionAddr(uint pid, uint sid, string sAddr);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_ProxyUpdateUserState")]
      private static extern void GTAPI_ProxyUpdateUserState(uint pid, string username, string direction, string state);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_ProxySetUserAttr")]
      private static extern void GTAPI_ProxySetUserAttr(uint pid, string username, int attr, string val);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SaveRegistryKey")]
      private static extern int GTAPI_SaveRegistryKey(uint idx, string subkey, string fn);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_LoadRegistryKey")]
      private static extern int GTAPI_LoadRegistryKey(uint idx, string subkey, string fn);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_IsInPrivateIPAddressRange")]
      private static extern int GTAPI_IsInPrivateIPAddressRange(string requestAddr);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_IsForLocalPrivateIP")]
      private static extern IntPtr GTAPI_IsForLocalPrivateIP(string requestAddr);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_IsOneOfLocalIPAddress")]
      private static extern int GTAPI_IsOneOfLocalIPAddress(string requestAddr);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_DoRegularRoutine1")]
      private static extern void GTAPI_DoRegularRoutine1();
      /// <summary>
      /// These four imports are public and can be called directly, without the instance wrappers. A
      /// direct caller of GTAPI_GetIPFilterItem gets the raw IntPtr and must convert it itself.
      /// </summary>
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_AMULAW2PCM")]
      public static extern int GTAPI_AMULAW2PCM(string srcfn, string dstfn);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetIPFilter")]
      public static extern int GTAPI_SetIPFilter(string s, int type, int act);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetIPFilterCount")]
      public static extern int GTAPI_GetIPFilterCount(int type);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_GetIPFilterItem")]
      public static extern IntPtr GTAPI_GetIPFilterItem(int type, int idx);
      /// <summary>
      /// The registration imports are called only from CreateEnv, after GTAPI_Create_Env, each with
      /// a delegate held in one of the m_cbOn_* fields.
      /// </summary>
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvConnected")]
      private static extern void GTAPI_SetCB_On_RecvConnected(GTAPI_CB_On_RecvConnected callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvOffered")]
      private static extern void GTAPI_SetCB_On_RecvOffered(GTAPI_CB_On_RecvOffered callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvDialing")]
      private static extern void GTAPI_SetCB_On_RecvDialing(GTAPI_CB_On_RecvDialing callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvRinging")]
      private static extern void GTAPI_SetCB_On_RecvRinging(GTAPI_CB_On_RecvRinging callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvIdle")]
      private static extern void GTAPI_SetCB_On_RecvIdle(GTAPI_CB_On_RecvIdle callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvAudioPlayDone")]
      private static extern void GTAPI_SetCB_On_RecvAudioPlayDone(GTAPI_CB_On_RecvAudioPlayDone callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvAudioRecordDone")]
      private static extern void GTAPI_SetCB_On_RecvAudioRecordDone(GTAPI_CB_On_RecvAudioRecordDone callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvAudioStatus")]
      private static extern void GTAPI_SetCB_On_RecvAudioStatus(GTAPI_CB_On_RecvAudioStatus callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvDTMFDone")]
      private static extern void GTAPI_SetCB_On_RecvDTMFDone(GTAPI_CB_On_RecvDTMFDone callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvDTMFKeyDown")]
      private static extern void GTAPI_SetCB_On_RecvDTMFKeyDown(GTAPI_CB_On_RecvDTMFKeyDown callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvDTMFKeyUp")]
      private static extern void GTAPI_SetCB_On_RecvDTMFKeyUp(GTAPI_CB_On_RecvDTMFKeyUp callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvStatus")]
      private static extern void GTAPI_SetCB_On_RecvStatus(GTAPI_CB_On_RecvStatus callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvRegStatus")]
      private static extern void GTAPI_SetCB_On_RecvRegStatus(GTAPI_CB_On_RecvRegStatus callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvError")]
      private static extern void GTAPI_SetCB_On_RecvError(GTAPI_CB_On_RecvError callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvHolding")]
      private static extern void GTAPI_SetCB_On_RecvHolding(GTAPI_CB_On_RecvHolding callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvTransfering")]
      private static extern void GTAPI_SetCB_On_RecvTransfering(GTAPI_CB_On_RecvTransfering callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvNotifySimpleMsgSummary")]
      private static extern void GTAPI_SetCB_On_RecvNotifySimpleMsgSummary(GTAPI_CB_On_RecvNotifySimpleMsgSummary callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_Timer")]
      private static extern void GTAPI_SetCB_On_Timer(GTAPI_CB_On_Timer callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RTPRawPacket")]
      private static extern void GTAPI_SetCB_On_RTPRawPacket(GTAPI_CB_On_RTPRawPacket callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvRTPPacket")]
      private static extern void GTAPI_SetCB_On_RecvRTPPacket(GTAPI_CB_On_RecvRTPPacket callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_SentRTPPacket")]
      private static extern void GTAPI_SetCB_On_SentRTPPacket(GTAPI_CB_On_SentRTPPacket callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_CaptureDXAudio")]
      private static extern void GTAPI_SetCB_On_CaptureDXAudio(GTAPI_CB_On_CaptureDXAudio callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RenderDXAudio")]
      private static extern void GTAPI_SetCB_On_RenderDXAudio(GTAPI_CB_On_RenderDXAudio callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_ProxyUserRegistered")]
      private static extern void GTAPI_SetCB_On_ProxyUserRegistered(GTAPI_CB_On_ProxyUserRegistered callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_ProxyCallTransaction")]
      private static extern void GTAPI_SetCB_On_ProxyCallTransaction(GTAPI_CB_On_ProxyCallTransaction callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_ProxyNewCallSession")]
      private static extern void GTAPI_SetCB_On_ProxyNewCallSession(GTAPI_CB_On_ProxyNewCallSession callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_ProxyCallSessionStatus")]
      private static extern void GTAPI_SetCB_On_ProxyCallSessionStatus(GTAPI_CB_On_ProxyCallSessionStatus callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvSubscribeStatus")]
      private static extern void GTAPI_SetCB_On_RecvSubscribeStatus(GTAPI_CB_On_RecvSubscribeStatus callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvNotifyPresence")]
      private static extern void GTAPI_SetCB_On_RecvNotifyPresence(GTAPI_CB_On_RecvNotifyPresence callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvMessageText")]
      private static extern void GTAPI_SetCB_On_RecvMessageText(GTAPI_CB_On_RecvMessageText callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_VoiceActivityDetected")]
      private static extern void GTAPI_SetCB_On_VoiceActivityDetected(GTAPI_CB_On_VoiceActivityDetected callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_DetectHumanVoiceDone")]
      private static extern void GTAPI_SetCB_On_DetectHumanVoiceDone(GTAPI_CB_On_DetectHumanVoiceDone callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvNoAudio")]
      private static extern void GTAPI_SetCB_On_RecvNoAudio(GTAPI_CB_On_RecvNoAudio callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvDXAudioStatus")]
      private static extern void GTAPI_SetCB_On_RecvDXAudioStatus(GTAPI_CB_On_RecvDXAudioStatus callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvConfAudioPlayDone")]
      private static extern void GTAPI_SetCB_On_RecvConfAudioPlayDone(GTAPI_CB_On_RecvConfAudioPlayDone callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvConfAudioRecordDone")]
      private static extern void GTAPI_SetCB_On_RecvConfAudioRecordDone(GTAPI_CB_On_RecvConfAudioRecordDone callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvConfAudioStatus")]
      private static extern void GTAPI_SetCB_On_RecvConfAudioStatus(GTAPI_CB_On_RecvConfAudioStatus callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvSessionProgress")]
      private static extern void GTAPI_SetCB_On_RecvSessionProgress(GTAPI_CB_On_RecvSessionProgress callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvToneDetected")]
      private static extern void GTAPI_SetCB_On_RecvToneDetected(GTAPI_CB_On_RecvToneDetected callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvMessageTextDelivered")]
      private static extern void GTAPI_SetCB_On_RecvMessageTextDelivered(GTAPI_CB_On_RecvMessageTextDelivered callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_SIPMsg")]
      private static extern void GTAPI_SetCB_On_SIPMsg(GTAPI_CB_On_SIPMsg callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetCB_On_RecvOfferedEx")]
      private static extern void GTAPI_SetCB_On_RecvOfferedEx(GTAPI_CB_On_RecvOfferedEx callback);
      [DllImport("GTAPI.DLL", EntryPoint="GTAPI_SetMainWnd")]
      public static extern void GTAPI_SetMainWnd(IntPtr wnd);

      /// <summary>
      /// Static, like LoadRegistryKey, so no GTAPIEnv instance is needed. The native int result is
      /// returned as is, without the mapping to bool that other wrappers apply.
      /// </summary>
      public static int SaveRegistryKey(uint idx, string subkey, string fn)
      {
        return GTAPIEnv.GTAPI_SaveRegistryKey(idx, subkey, fn);
      }

      public static int LoadRegistryKey(uint idx, string subkey, string fn)
      {
        return GTAPIEnv.GTAPI_LoadRegistryKey(idx, subkey, fn);
      }

      /// <summary>
      /// Instance wrappers for the public IP-filter imports. Results pass through unchanged.
      /// </summary>
      public int SetIPFilter(string s, int type, int act)
      {
        return GTAPIEnv.GTAPI_SetIPFilter(s, type, act);
      }

      public int GetIPFilterCount(int type)
      {
        return GTAPIEnv.GTAPI_GetIPFilterCount(type);
      }

      /// <summary>
      /// Unlike most string getters here, this one has no try block. If native code returns a zero
      /// pointer, PtrToStringAnsi yields null, string.Copy throws ArgumentNullException, and that
      /// exception reaches the caller instead of an empty string.
      /// </summary>
      public string GetIPFilterItem(int type, int idx)
      {
        return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetIPFilterItem(type, idx)));
      }

      /// <summary>
      /// Instance methods log through this wrapper. The static methods call GTAPI_LOG_Trace
      /// directly because they have no instance.
      /// </summary>
      public void LOG_Trace(int nTraceLevel, string info)
      {
        GTAPIEnv.GTAPI_LOG_Trace(nTraceLevel, info);
      }

      public bool CFG_KeyExists(string sKey)
      {
        // Only a native result of exactly 1 counts as true. Zero and any other nonzero value both
        // give false.
        return GTAPIEnv.GTAPI_CFG_KeyExists(sKey) == 1;
      }

      public string CFG_GetValue(string sKey, string def)
      {
        // Native string getters in this class follow one pattern. PtrToStringAnsi copies the text
        // and returns null for a zero pointer. string.Copy(null) then throws. The catch logs the
        // exception at level 1, and the method returns string.Empty. A missing value and an empty
        // value therefore look the same to the caller.
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_CFG_GetValue(sKey, def)));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      /// <summary>
      /// The integer and long lookups have no try block and return the native value unchanged,
      /// including whatever default native code applies.
      /// </summary>
      public int CFG_GetIntValue(string sKey, int def)
      {
        return GTAPIEnv.GTAPI_CFG_GetIntValue(sKey, def);
      }

      public long CFG_GetLongValue(string sKey, long def)
      {
        return GTAPIEnv.GTAPI_CFG_GetLongValue(sKey, def);
      }

      public void CFG_SetValue(string sKey, string val)
      {
        GTAPIEnv.GTAPI_CFG_SetValue(sKey, val);
      }

      public IntPtr SIPAccount_Add(string dp_name, string username, string domain, string proxy, string authorization, string password, int expire, int bReg, int maxSimultaneousCalls, int retryInterval, bool bEnabled, int Prot)
      {
        // bEnabled becomes 1 or 0 for native code. bReg and Prot are already ints and pass through
        // without mapping.
        return GTAPIEnv.GTAPI_SIPAccount_Add(dp_name, username, domain, proxy, authorization, password, expire, bReg, maxSimultaneousCalls, retryInterval, bEnabled ? 1 : 0, Prot);
      }

      public void SIPAccount_Remove(IntPtr h)
      {
        GTAPIEnv.GTAPI_SIPAccount_Remove(h);
      }

      public int SIPAccount_Count()
      {
        return GTAPIEnv.GTAPI_SIPAccount_Count();
      }

      /// <summary>
      /// An account can be named by index or by handle, and these two calls map one to the other.
      /// Use the form that each later call expects.
      /// </summary>
      public int SIPAccount_Index(IntPtr h)
      {
        return GTAPIEnv.GTAPI_SIPAccount_Index(h);
      }

      public IntPtr SIPAccount_Handle(int idx)
      {
        return GTAPIEnv.GTAPI_SIPAccount_Handle(idx);
      }

      /// <summary>
      /// type selects which account field is read. The result follows the null-to-empty rule
      /// described at CFG_GetValue.
      /// </summary>
      public string SIPAccount_Get(int idx, int type)
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_SIPAccount_Get(idx, type)));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      public void SIPAccount_Set(int idx, int type, string v)
      {
        GTAPIEnv.GTAPI_SIPAccount_Set(idx, type, v);
      }

      /// <summary>
      /// Enable takes the account handle and Register takes the index. Both turn their bool into 1
      /// or 0.
      /// </summary>
      public void SIPAccount_Enable(IntPtr h, bool b)
      {
        GTAPIEnv.GTAPI_SIPAccount_Enable(h, b ? 1 : 0);
      }

      public void SIPAccount_Register(int idx, bool b)
      {
        GTAPIEnv.GTAPI_SIPAccount_Register(idx, b ? 1 : 0);
      }

      /// <summary>
      /// The simplest call setup. The two overloads below go through GTAPI_Send_MakeEx instead.
      /// </summary>
      public void Send_Make(int ch, string calledNum, string callerNum)
      {
        GTAPIEnv.GTAPI_Send_Make(ch, calledNum, callerNum);
      }

      public void Send_Make(int ch,
        string calledNum, 
        string callerNum,
        string sURI,
        string sContact,
        string sAuthName,
        string sAuthPassword)
      {
        // Passes an empty destination IP and port 0 to the extended import, so this overload
        // matches the nine-argument one with those two left blank.
        GTAPIEnv.GTAPI_Send_MakeEx(ch, calledNum, callerNum, sURI, sContact, sAuthName, sAuthPassword, "", 0);
      }

      public void Send_Make(int ch,
        string calledNum,
        string callerNum,
        string sURI,
        string sContact,
        string sAuthName,
        string sAuthPassword,
        string sDestIP,
        ushort sDestPort) 
      {
        GTAPIEnv.GTAPI_Send_MakeEx(ch, calledNum, callerNum, sURI, sContact, sAuthName, sAuthPassword, sDestIP, sDestPort);
      }

      public void Send_Answer(int ch)
      {
        GTAPIEnv.GTAPI_Send_Answer(ch);
      }

      public void Send_WaitForCall(int ch)
      {
        GTAPIEnv.GTAPI_Send_WaitForCall(ch);
      }

      /// <summary>
      /// code and desc pass through unchanged. In this class the channel's status becomes IDLE only
      /// in On_RecvIdle, when the idle event comes back through the queue.
      /// </summary>
      public void Send_HangUp(int ch, int code, string desc)
      {
        GTAPIEnv.GTAPI_Send_HangUp(ch, code, desc);
      }

      /// <summary>
      /// Sends the hold request first, then updates local state. Only a CONNECTED channel moves to
      /// HOLDING, and every other state is left as it was. The change does not wait for any reply
      /// event. GetChannel returns null for an unknown channel and the result is used without a
      /// check, so ch must name a valid channel.
      /// </summary>
      public void Send_Hold(int ch)
      {
        GTAPIEnv.GTAPI_Send_Hold(ch);
        GTAPIChan gtapiChan = GetChannel(ch);
        if (gtapiChan.ch_status != GTAPI_CHANNEL_STATE.CONNECTED) 
          return;
        gtapiChan.ch_status = GTAPI_CHANNEL_STATE.HOLDING;
      }

      public void Send_Transfer(int ch, string transTo)
      {
        GTAPIEnv.GTAPI_Send_Transfer(ch, transTo);
      }

      public void Send_TransferEx(int ch, string transTo, int replace_ch)
      {
        GTAPIEnv.GTAPI_Send_TransferEx(ch, transTo, replace_ch);
      }

      public void Send_Accept(int ch)
      {
        GTAPIEnv.GTAPI_Send_Accept(ch);
      }

      public void Send_Ring(int ch)
      {
        GTAPIEnv.GTAPI_Send_Ring(ch);
      }

      public void Send_SessionProgress(int ch, string fn)
      {
        GTAPIEnv.GTAPI_Send_SessionProgress(ch, fn);
      }

      public void Send_Redirect(int ch, string redirectTo, string respCode, string respText)
      {
        GTAPIEnv.GTAPI_Send_Redirect(ch, redirectTo, respCode, respText);
      }

      /// <summary>
      /// Covers a range of channels in one native call, given as beginCH and endCH.
      /// </summary>
      public void Send_Handle(int beginCH, int endCH)
      {
        GTAPIEnv.GTAPI_Send_Handle(beginCH, endCH);
      }

      public void Send_GetStatus(int ch)
      {
        GTAPIEnv.GTAPI_Send_GetStatus(ch);
      }

      public void Send_GetRegStatus(int ch)
      {
        GTAPIEnv.GTAPI_Send_GetRegStatus(ch);
      }

      public void Send_PlayDTMFStr(int ch, string str)
      {
        GTAPIEnv.GTAPI_Send_PlayDTMFStr(ch, str);
      }

      public void Send_EnableDTMF(int ch, int iMaxDigit, string termStr, int iMaxTimer)
      {
        GTAPIEnv.GTAPI_Send_EnableDTMF(ch, iMaxDigit, termStr, iMaxTimer);
      }

      public void Send_DisableDTMF(int ch)
      {
        GTAPIEnv.GTAPI_Send_DisableDTMF(ch);
      }

      public void Send_ClearToneList(int ch)
      {
        GTAPIEnv.GTAPI_Send_ClearToneList(ch);
      }

      public void Send_AddTone(int ch, int freq, int duration)
      {
        GTAPIEnv.GTAPI_Send_AddTone(ch, freq, duration);
      }

      public void Send_StartToneDetection(int ch)
      {
        GTAPIEnv.GTAPI_Send_StartToneDetection(ch);
      }

      public void Send_StopToneDetection(int ch)
      {
        GTAPIEnv.GTAPI_Send_StopToneDetection(ch);
      }

      public void Send_EnableVAD(int ch)
      {
        GTAPIEnv.GTAPI_Send_EnableVAD(ch);
      }

      public void Send_DisableVAD(int ch)
      {
        GTAPIEnv.GTAPI_Send_DisableVAD(ch);
      }

      public void Send_DuplexConnect(int ch1, int ch2)
      {
        GTAPIEnv.GTAPI_Send_DuplexConnect(ch1, ch2);
      }

      public void Send_DuplexDisconnect(int ch1, int ch2)
      {
        GTAPIEnv.GTAPI_Send_DuplexDisconnect(ch1, ch2);
      }

      public void Send_HalfConnect(int chFrom, int chTo)
      {
        GTAPIEnv.GTAPI_Send_HalfConnect(chFrom, chTo);
      }

      public void Send_HalfDisconnect(int chFrom, int chTo)
      {
        GTAPIEnv.GTAPI_Send_HalfDisconnect(chFrom, chTo);
      }

      public void Send_RTPDuplexConnect(int ch1, int ch2)
      {
        GTAPIEnv.GTAPI_Send_RTPDuplexConnect(ch1, ch2);
      }

      public void Send_RTPDuplexDisconnect(int ch1, int ch2)
      {
        GTAPIEnv.GTAPI_Send_RTPDuplexDisconnect(ch1, ch2);
      }

      public void Send_ProxyConnect(int ch1, int ch2)
      {
        GTAPIEnv.GTAPI_Send_ProxyConnect(ch1, ch2);
      }

      public void Send_ProxyDisconnect(int ch1, int ch2)
      {
        GTAPIEnv.GTAPI_Send_ProxyDisconnect(ch1, ch2);
      }

      /// <summary>
      /// iMaxDigit, termStr, iMaxTimer and OffsetByte are forwarded as given. The play-done
      /// callback registered in CreateEnv later reports back as queued event 6, which
      /// ProcessGTAPIEvent raises as On_RecvAudioPlayDone.
      /// </summary>
      public void Send_PlayAudio(int ch, string audioFileName, int iMaxDigit, string termStr, int iMaxTimer, uint OffsetByte)
      {
        GTAPIEnv.GTAPI_Send_PlayAudio(ch, audioFileName, iMaxDigit, termStr, iMaxTimer, OffsetByte);
      }

      /// <summary>
      /// The record-done callback reports back as event 7, and status queries made with
      /// Send_GetAudioStatus come back as event 8.
      /// </summary>
      public void Send_RecordAudio(int ch, string audioFileName, int iMaxDigit, string termStr, int iMaxTimer, uint OffsetByte)
      {
        GTAPIEnv.GTAPI_Send_RecordAudio(ch, audioFileName, iMaxDigit, termStr, iMaxTimer, OffsetByte);
      }

      public void Send_RecordAudio2(int ch, string audioFileName, int iMaxDigit, string termStr, int iMaxTimer, uint OffsetByte)
      {
        GTAPIEnv.GTAPI_Send_RecordAudio2(ch, audioFileName, iMaxDigit, termStr, iMaxTimer, OffsetByte);
      }

      public void Send_AddAudio(int ch, string pAudioName, uint OffsetByte)
      {
        GTAPIEnv.GTAPI_Send_AddAudio(ch, pAudioName, OffsetByte);
      }

      public void Send_ClearAudio(int ch)
      {
        GTAPIEnv.GTAPI_Send_ClearAudio(ch);
      }

      public void Send_StopAudio(int ch)
      {
        GTAPIEnv.GTAPI_Send_StopAudio(ch);
      }

      public void Send_StopAudioEx(int ch, int opt, string reason)
      {
        GTAPIEnv.GTAPI_Send_StopAudioEx(ch, opt, reason);
      }

      public void Send_SetAudioFormat(int ch, uint audioCode, uint audioSample, uint audioBit)
      {
        GTAPIEnv.GTAPI_Send_SetAudioFormat(ch, audioCode, audioSample, audioBit);
      }

      public void Send_GetAudioStatus(int ch)
      {
        GTAPIEnv.GTAPI_Send_GetAudioStatus(ch);
      }

      /// <summary>
      /// The conference versions take a conference number where the channel versions take a
      /// channel. Their done and status callbacks carry that number in ChanID as events 29 to 31.
      /// </summary>
      public void Send_ConfPlayAudio(int conf, string audioFileName, int iMaxDigit, string termStr, int iMaxTimer, uint OffsetByte)
      {
        GTAPIEnv.GTAPI_Send_ConfPlayAudio(conf, audioFileName, iMaxDigit, termStr, iMaxTimer, OffsetByte);
      }

      public void Send_ConfRecordAudio(int conf, string audioFileName, int iMaxDigit, string termStr, int iMaxTimer, uint OffsetByte)
      {
        GTAPIEnv.GTAPI_Send_ConfRecordAudio(conf, audioFileName, iMaxDigit, termStr, iMaxTimer, OffsetByte);
      }

      public void Send_ConfAddAudio(int conf, string pAudioName, uint OffsetByte)
      {
        GTAPIEnv.GTAPI_Send_ConfAddAudio(conf, pAudioName, OffsetByte);
      }

      public void Send_ConfClearAudio(int conf)
      {
        GTAPIEnv.GTAPI_Send_ConfClearAudio(conf);
      }

      public void Send_ConfStopAudio(int conf)
      {
        GTAPIEnv.GTAPI_Send_ConfStopAudio(conf);
      }

      public void Send_ConfStopAudioEx(int conf, int opt, string reason)
      {
        GTAPIEnv.GTAPI_Send_ConfStopAudioEx(conf, opt, reason);
      }

      public void Send_GetConfAudioStatus(int conf)
      {
        GTAPIEnv.GTAPI_Send_GetConfAudioStatus(conf);
      }

      public void Send_ConfSetAudioFormat(int conf, uint audioCode, uint audioSample, uint audioBit)
      {
        GTAPIEnv.GTAPI_Send_ConfSetAudioFormat(conf, audioCode, audioSample, audioBit);
      }

      /// <summary>
      /// Captured and rendered DX audio buffers reach On_CaptureDXAudio and On_RenderDXAudio
      /// directly from the native callbacks, not through the queue. The DX audio status callback is
      /// queued as event 28.
      /// </summary>
      public void Send_StartDXAudio(int ch)
      {
        GTAPIEnv.GTAPI_Send_StartDXAudio(ch);
      }

      public void Send_StopDXAudio(int ch)
      {
        GTAPIEnv.GTAPI_Send_StopDXAudio(ch);
      }

      public void Send_SetDXAudioVolume(int ch, int speaker, int microphone)
      {
        GTAPIEnv.GTAPI_Send_SetDXAudioVolume(ch, speaker, microphone);
      }

      public void Send_ResetDXAudio(int ch)
      {
        GTAPIEnv.GTAPI_Send_ResetDXAudio(ch);
      }

      public void Send_StartMusicOnHold(int ch, string sRoot, int bRandom, int maxTime)
      {
        GTAPIEnv.GTAPI_Send_StartMusicOnHold(ch, sRoot, bRandom, maxTime);
      }

      public void Send_StopMusicOnHold(int ch)
      {
        GTAPIEnv.GTAPI_Send_StopMusicOnHold(ch);
      }

      public void Send_MessageText(int ch, string msgfrom, string msgto, string content)
      {
        GTAPIEnv.GTAPI_Send_MessageText(ch, msgfrom, msgto, content);
      }

      /// <summary>
      /// Order matters here. User-object slots are allocated before the native start, and the
      /// channel wrappers after it, sized by the count native code reports at that point. The
      /// wrappers are built even when GTAPI_StartServer does not return 1; the method then returns
      /// false with the array in place. A second call replaces both arrays and drops any objects
      /// stored in them.
      /// </summary>
      public bool StartServer()
      {
        m_UserObj = new object[20];
        for (int index = 0; index < 20; ++index)
          m_UserObj[index] = null;
        bool started = GTAPIEnv.GTAPI_StartServer() == 1;
        this.m_pChans = new GTAPIChan[this.GetChannelCount()];
        // The count is asked for again on each loop pass. The int index is compared with the
        // unsigned count as long, without a signed/unsigned mismatch.
        for (int index = 0; index < this.GetChannelCount(); ++index)
          this.m_pChans[index] = new GTAPIChan(this, index);
        return started;
      }

      /// <summary>
      /// Drops managed references before asking native code to stop: each channel slot and each of
      /// the 20 user slots is set to null, then both arrays. After this, GetChannel returns null
      /// and the user-object accessors return false or null. The method returns true only when
      /// GTAPI_StopServer returns 1.
      /// </summary>
      public bool StopServer()
      {
        for (int index = 0; index < this.GetChannelCount(); ++index)
          this.m_pChans[index] = null;
        this.m_pChans = null;
        for (int index = 0; index < 20; ++index)
          this.m_UserObj[index] = null;
        this.m_UserObj = null;
        return GTAPIEnv.GTAPI_StopServer() == 1;
      }

      /// <summary>
      /// Asks native code on every call and caches nothing. GetChannel and the loops in StartServer
      /// and StopServer each cross into GTAPI.DLL every time they read it.
      /// </summary>
      public uint GetChannelCount()
      {
        return GTAPIEnv.GTAPI_GetChannelCount();
      }

      public ushort GetLocalSIPPort()
      {
        return GTAPIEnv.GTAPI_GetLocalSIPPort();
      }

      public ushort GetLocalRTPPort()
      {
        return GTAPIEnv.GTAPI_GetLocalRTPPort();
      }

      public int GetDetectedNATType()
      {
        return GTAPIEnv.GTAPI_GetDetectedNATType();
      }

      public string GetMappedPublicSIPIPAddress()
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetMappedPublicSIPIPAddress()));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      public ushort GetMappedPublicSIPIPPort()
      {
        return GTAPIEnv.GTAPI_GetMappedPublicSIPIPPort();
      }

      public string GetLocalNetworkIPAddress()
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetLocalNetworkIPAddress()));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      public static int GetLocalIPCount()
      {
        return GTAPIEnv.GTAPI_GetLocalIPCount();
      }

      /// <summary>
      /// Static, so it logs through GTAPI_LOG_Trace directly. Otherwise it follows the same
      /// null-to-empty rule as CFG_GetValue.
      /// </summary>
      public static string GetLocalIP(int idx)
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetLocalIP(idx)));
        }
        catch (Exception ex)
        {
          GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      /// <summary>
      /// Builds a bare angle-bracketed SIP URI from the user, host and port that GetSIPAddressInfo
      /// extracts, dropping any display name and any ;parameters. Each of the three calls
      /// normalizes the input again. For example, "Desk &lt;sip:100@gw:5060;transport=udp&gt;"
      /// gives user "100", host "gw" and port "5060", and the method returns
      /// "&lt;sip:100@gw:5060&gt;".
      /// </summary>
      public static string MakeSIPAddrByContactInfo(string sipAddr)
      {
        string user = GTAPIEnv.GetSIPAddressInfo(1, sipAddr);
        string host = GTAPIEnv.GetSIPAddressInfo(2, sipAddr);
        string port = GTAPIEnv.GetSIPAddressInfo(3, sipAddr);
        // Without a host nothing can be built, so the result is empty; user and port are each
        // optional. "sip:gw" gives "<sip:gw>". "gw" on its own has neither "sip:" nor '@', so it
        // yields no host and returns an empty string.
        if (host.Length == 0)
          return "";
        if (user.Length > 0)
        {
          if (port.Length > 0)
            return "<sip:" + user + "@" + host + ":" + port + ">";
          return "<sip:" + user + "@" + host + ">";
        }
        if (port.Length > 0)
          return "<sip:" + host + ":" + port + ">";
        return "<sip:" + host + ">";
      }

      /// <summary>
      /// Parses a SIP address in C# and returns one part chosen by flag: 0 is the text before
      /// "&lt;sip:", 1 the user, 2 the host and 3 the port. Any other flag, a null or empty input,
      /// or a missing part gives an empty string. The input is first brought to the
      /// "&lt;sip:...&gt;" form so that every branch can search from "&lt;sip:".
      /// </summary>
      public static string GetSIPAddressInfo(int flag, string sipAddr)
      {
        if (sipAddr == null || sipAddr.Length == 0)
          return "";
        // A bare user@host with no scheme is wrapped whole, so "100@gw:5060" becomes
        // "<sip:100@gw:5060>". Input with neither "sip:" nor '@' is left unchanged, and every flag
        // then yields an empty result for it.
        if (sipAddr.IndexOf("<sip:") == -1 && sipAddr.IndexOf("sip:") == -1 && sipAddr.IndexOf("@") >= 0)
          sipAddr = "<sip:" + sipAddr + ">";
        // A "sip:" without a bracket gets one. "<" is inserted just before the scheme and ">" is
        // added at the very end, so any text in front of the scheme stays in front. "Desk
        // sip:100@gw" becomes "Desk <sip:100@gw>", and "sip:100@gw" becomes "<sip:100@gw>".
        if (sipAddr.IndexOf("<sip:") == -1 && sipAddr.IndexOf("sip:") >= 0)
        {
          int startIndex = sipAddr.IndexOf("sip:");
          sipAddr = startIndex != 0 ? sipAddr.Substring(0, startIndex) + "<" + sipAddr.Substring(startIndex) + ">" : "<" + sipAddr + ">";
        }
        if (flag == 0)
        {
          // The display part is everything before "<sip:", returned as is with quotes and trailing
          // spaces, so "Desk <sip:100@gw>" returns "Desk ". A bracket at position 0 means there is
          // no display part, and the result is empty.
          int schemeIndex = sipAddr.IndexOf("<sip:");
          if (schemeIndex == -1 || schemeIndex == 0)
            return "";
          return sipAddr.Substring(0, schemeIndex);
        }
        if (flag == 1)
        {
          int schemeIndex = sipAddr.IndexOf("<sip:");
          if (schemeIndex == -1)
            return "";
          // Adding 5 skips the characters "<sip:". The user runs from there to the first '@' after
          // it. "<sip:100@gw:5060>" gives "100". Without an '@', as in "<sip:gw>", there is no
          // user and the result is empty.
          int userStart = schemeIndex + 5;
          int atIndex = sipAddr.IndexOf('@', userStart);
          if (atIndex == -1)
            return "";
          return sipAddr.Substring(userStart, atIndex - userStart);
        }
        if (flag == 2)
        {
          // The host starts after the first '@' in the whole string, or right after "<sip:" when
          // there is no '@'. It runs to the next '>' or to the end, and is then cut at the first
          // ';' and after that at the first ':'. "<sip:100@gw:5060;transport=udp>" becomes
          // "gw:5060;transport=udp", then "gw:5060", then "gw".
          int hostStart = sipAddr.IndexOf('@');
          if (hostStart == -1)
          {
            hostStart = sipAddr.IndexOf("<sip:");
            if (hostStart == -1)
              return "";
            hostStart += 5;
          }
          else
            ++hostStart;
          int hostEnd = sipAddr.IndexOf('>', hostStart);
          string host = hostEnd != -1 ? sipAddr.Substring(hostStart, hostEnd - hostStart) : sipAddr.Substring(hostStart);
          int paramIndex = host.IndexOf(';');
          if (paramIndex != -1)
            host = host.Substring(0, paramIndex);
          int portIndex = host.IndexOf(':');
          if (portIndex != -1)
            host = host.Substring(0, portIndex);
          return host;
        }
        // Flag 3 slices the host part the same way but keeps what follows the first ':' once
        // parameters are cut, so the same example returns "5060". A host part with no colon has no
        // port and returns empty. The port comes back as text and is not checked to be numeric.
        if (flag != 3)
          return "";
        int hostPortStart = sipAddr.IndexOf('@');
        if (hostPortStart == -1)
        {
          hostPortStart = sipAddr.IndexOf("<sip:");
          if (hostPortStart == -1)
            return "";
          hostPortStart += 5;
        }
        else
          ++hostPortStart;
        int hostPortEnd = sipAddr.IndexOf('>', hostPortStart);
        string hostPort = hostPortEnd != -1 ? sipAddr.Substring(hostPortStart, hostPortEnd - hostPortStart) : sipAddr.Substring(hostPortStart);
        int semicolonIndex = hostPort.IndexOf(';');
        if (semicolonIndex != -1)
          hostPort = hostPort.Substring(0, semicolonIndex);
        int colonIndex = hostPort.IndexOf(':');
        if (colonIndex == -1)
          return "";
        return hostPort.Substring(colonIndex + 1);
      }

      /// <summary>
      /// v is a fraction of the full range. The native back end receives it unchanged. The mixer
      /// back end maps it linearly onto the microphone line's own range: with VolumeMin 0,
      /// VolumeMax 65535 and v 0.5 the value is 32767.5, which Convert.ToInt32 rounds to the even
      /// 32768. Values outside 0 to 1 are not clamped here. Failures on either path are logged and
      /// not rethrown.
      /// </summary>
      public void SetMicVolume(float v)
      {
        if (GTAPIEnv.g_MixerType == 1)
        {
          try
          {
            GTAPIEnv.GTAPI_SetMicVolume(v);
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        else
        {
          if (GTAPIEnv.g_Mixer == null)
            return;
          try
          {
            // The first recording line of microphone type is looked up again for each property,
            // three times in all. An exception from any of those lookups or from using a line is
            // caught and logged below.
            int vMin = GTAPIEnv.g_Mixer.Recording.Lines.GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE.SRC_MICROPHONE).VolumeMin;
            int val = Convert.ToInt32((double) vMin + (double) v * (double) (GTAPIEnv.g_Mixer.Recording.Lines.GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE.SRC_MICROPHONE).VolumeMax - vMin));
            GTAPIEnv.g_Mixer.Recording.Lines.GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE.SRC_MICROPHONE).Volume = val;
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
      }

      /// <summary>
      /// Reverses SetMicVolume. On the mixer path the raw value becomes a fraction again, so 32768
      /// in a range of 0 to 65535 reads as about 0.50001. If min and max are equal, the float
      /// division gives NaN or infinity instead of throwing. The method returns 0.0 after a logged
      /// failure and when g_Mixer is missing, so zero alone does not mean the microphone is silent.
      /// </summary>
      public float GetMicVolume()
      {
        if (GTAPIEnv.g_MixerType == 1)
        {
          try
          {
            return GTAPIEnv.GTAPI_GetMicVolume();
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        else if (GTAPIEnv.g_Mixer != null)
        {
          try
          {
            int vMin = GTAPIEnv.g_Mixer.Recording.Lines.GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE.SRC_MICROPHONE).VolumeMin;
            int volumeMax = GTAPIEnv.g_Mixer.Recording.Lines.GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE.SRC_MICROPHONE).VolumeMax;
            int volume = GTAPIEnv.g_Mixer.Recording.Lines.GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE.SRC_MICROPHONE).Volume;
            return Convert.ToSingle(volume - vMin) / Convert.ToSingle(volumeMax - vMin);
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        return 0.0f;
      }

      /// <summary>
      /// Uses the same linear mapping as SetMicVolume, but on the first playback line of speaker
      /// destination type.
      /// </summary>
      public void SetSpeakerVolume(float v)
      {
        if (GTAPIEnv.g_MixerType == 1)
        {
          try
          {
            GTAPIEnv.GTAPI_SetSpeakerVolume(v);
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        else
        {
          if (GTAPIEnv.g_Mixer == null)
            return;
          try
          {
            int vMin = GTAPIEnv.g_Mixer.Playback.Lines.GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE.DST_SPEAKERS).VolumeMin;
            int val = Convert.ToInt32((double) vMin + (double) v * (double) (GTAPIEnv.g_Mixer.Playback.Lines.GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE.DST_SPEAKERS).VolumeMax - vMin));
            GTAPIEnv.g_Mixer.Playback.Lines.GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE.DST_SPEAKERS).Volume = val;
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
      }

      /// <summary>
      /// Mirrors GetMicVolume on the speaker line, computing (Volume - VolumeMin) / (VolumeMax -
      /// VolumeMin), and returns 0.0 on failure or when there is no mixer.
      /// </summary>
      public float GetSpeakerVolume()
      {
        if (GTAPIEnv.g_MixerType == 1)
        {
          try
          {
            return GTAPIEnv.GTAPI_GetSpeakerVolume();
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        else if (GTAPIEnv.g_Mixer != null)
        {
          try
          {
            int vMin = GTAPIEnv.g_Mixer.Playback.Lines.GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE.DST_SPEAKERS).VolumeMin;
            int volumeMax = GTAPIEnv.g_Mixer.Playback.Lines.GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE.DST_SPEAKERS).VolumeMax;
            int volume = GTAPIEnv.g_Mixer.Playback.Lines.GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE.DST_SPEAKERS).Volume;
            return Convert.ToSingle(volume - vMin) / Convert.ToSingle(volumeMax - vMin);
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        return 0.0f;
      }

      /// <summary>
      /// Mute state always goes to native code, whatever g_MixerType says. The flag passes as a
      /// uint with no mapping, and the getters return the native value unchanged.
      /// </summary>
      public void SetSpeakerMuteStatus(uint bMute)
      {
        GTAPIEnv.GTAPI_SetSpeakerMuteStatus(bMute);
      }

      public uint GetSpeakerMuteStatus()
      {
        return GTAPIEnv.GTAPI_GetSpeakerMuteStatus();
      }

      public void SetMicMuteStatus(uint bMute)
      {
        GTAPIEnv.GTAPI_SetMicMuteStatus(bMute);
      }

      public uint GetMicMuteStatus()
      {
        return GTAPIEnv.GTAPI_GetMicMuteStatus();
      }

      /// <summary>
      /// The mixer path counts g_Mixer.Devices, while the render and capture counts below use the
      /// Playback and Recording lists. The catch blocks reset the count to zero, so any failure, or
      /// a missing mixer, reports 0.
      /// </summary>
      public static uint GetSoundDeviceCount()
      {
        uint count = 0;
        if (GTAPIEnv.g_MixerType == 1)
        {
          try
          {
            return GTAPIEnv.GTAPI_GetSoundDeviceCount();
          }
          catch (Exception ex)
          {
            count = 0U;
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        else if (GTAPIEnv.g_Mixer != null)
        {
          try
          {
            count = Convert.ToUInt32(GTAPIEnv.g_Mixer.Devices.Count);
          }
          catch (Exception ex)
          {
            count = 0U;
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        return count;
      }

      /// <summary>
      /// The index is range-checked only on the mixer path. The native path passes idx straight
      /// through and relies on the null-to-empty rule when nothing comes back.
      /// </summary>
      public static string GetSoundDeviceName(int idx)
      {
        if (GTAPIEnv.g_MixerType == 1)
        {
          try
          {
            return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetSoundDeviceName(idx)));
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        else if (GTAPIEnv.g_Mixer != null)
        {
          try
          {
            if (idx >= 0 && idx < GTAPIEnv.g_Mixer.Devices.Count)
              return GTAPIEnv.g_Mixer.Devices[idx].MixerName;
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        return string.Empty;
      }

      /// <summary>
      /// Render devices are counted natively or from the mixer's Playback list, with 0 on failure
      /// or when there is no mixer.
      /// </summary>
      public static uint GetRenderDeviceCount()
      {
        if (GTAPIEnv.g_MixerType == 1)
        {
          try
          {
            return GTAPIEnv.GTAPI_GetRenderDeviceCount();
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        else if (GTAPIEnv.g_Mixer != null)
        {
          try
          {
            return Convert.ToUInt32(GTAPIEnv.g_Mixer.Playback.Devices.Count);
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        return 0;
      }

      /// <summary>
      /// On the mixer path the range check is part of the branch condition, so an out-of-range
      /// index skips the try block and returns empty without logging anything.
      /// </summary>
      public static string GetRenderDeviceName(int idx)
      {
        if (GTAPIEnv.g_MixerType == 1)
        {
          try
          {
            return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetRenderDeviceName(idx)));
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        else if (GTAPIEnv.g_Mixer != null && (idx >= 0 && idx < GTAPIEnv.g_Mixer.Playback.Devices.Count))
        {
          try
          {
            return GTAPIEnv.g_Mixer.Playback.Devices[idx].MixerName;
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        return string.Empty;
      }

      /// <summary>
      /// Only the native back end can answer this. With the mixer back end every index reports
      /// false.
      /// </summary>
      public static bool IsRenderDevicePrimary(int idx)
      {
        if (GTAPIEnv.g_MixerType == 1)
        {
          try
          {
            return GTAPIEnv.GTAPI_IsRenderDevicePrimary(idx) == 1;
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        return false;
      }

      /// <summary>
      /// The capture counterpart of GetRenderDeviceCount, using the mixer's Recording list.
      /// </summary>
      public static uint GetCaptureDeviceCount()
      {
        if (GTAPIEnv.g_MixerType == 1)
        {
          try
          {
            return GTAPIEnv.GTAPI_GetCaptureDeviceCount();
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        else if (GTAPIEnv.g_Mixer != null)
        {
          try
          {
            return Convert.ToUInt32(GTAPIEnv.g_Mixer.Recording.Devices.Count);
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        return 0;
      }

      /// <summary>
      /// Same layout as GetRenderDeviceName: on the mixer path an out-of-range index returns empty
      /// without logging.
      /// </summary>
      public static string GetCaptureDeviceName(int idx)
      {
        if (GTAPIEnv.g_MixerType == 1)
        {
          try
          {
            return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetCaptureDeviceName(idx)));
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        else if (GTAPIEnv.g_Mixer != null && (idx >= 0 && idx < GTAPIEnv.g_Mixer.Recording.Devices.Count))
        {
          try
          {
            return GTAPIEnv.g_Mixer.Recording.Devices[idx].MixerName;
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        return string.Empty;
      }

      /// <summary>
      /// Like IsRenderDevicePrimary, this is false for every index unless the native back end is
      /// selected.
      /// </summary>
      public static bool IsCaptureDevicePrimary(int idx)
      {
        if (GTAPIEnv.g_MixerType == 1)
        {
          try
          {
            return GTAPIEnv.GTAPI_IsCaptureDevicePrimary(idx) == 1;
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        return false;
      }

      /// <summary>
      /// Works only with the mixer back end; with the native back end or no mixer it returns at
      /// once. Names are compared with String.Equals, which is exact and case-sensitive. The loop
      /// does not stop at a match, so when two playback devices share a name the later one's
      /// DeviceId is the one kept, and an unknown name changes nothing.
      /// </summary>
      public static void SetDefaultRenderDevice(string sDeviceName)
      {
        if (GTAPIEnv.g_MixerType == 1 || GTAPIEnv.g_Mixer == null)
          return;
        try
        {
          foreach (MixerDetail device in GTAPIEnv.g_Mixer.Playback.Devices)
          {
            if (!device.MixerName.Equals(sDeviceName))
              continue;
            GTAPIEnv.g_Mixer.Playback.DeviceId = device.DeviceId;
          }
        }
        catch (Exception ex)
        {
          GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
        }
      }

      /// <summary>
      /// Returns empty on the native back end, because here only the mixer tracks a current device.
      /// </summary>
      public static string GetDefaultRenderDevice()
      {
        if (GTAPIEnv.g_MixerType != 1 && GTAPIEnv.g_Mixer != null)
        {
          try
          {
            return GTAPIEnv.g_Mixer.Playback.DeviceDetail.MixerName;
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        return string.Empty;
      }

      /// <summary>
      /// The capture counterpart of SetDefaultRenderDevice, with the same exact-name matching and
      /// last-match-wins loop over the Recording list.
      /// </summary>
      public static void SetDefaultCaptureDevice(string sDeviceName)
      {
        if (GTAPIEnv.g_MixerType == 1 || GTAPIEnv.g_Mixer == null)
          return;
        try
        {
          foreach (MixerDetail device in GTAPIEnv.g_Mixer.Recording.Devices)
          {
            if (!device.MixerName.Equals(sDeviceName))
              continue;
            GTAPIEnv.g_Mixer.Recording.DeviceId = device.DeviceId;
          }
        }
        catch (Exception ex)
        {
          GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
        }
      }

      /// <summary>
      /// Returns the mixer's current recording device name, or empty on the native back end or
      /// after a logged failure.
      /// </summary>
      public static string GetDefaultCaptureDevice()
      {
        if (GTAPIEnv.g_MixerType != 1 && GTAPIEnv.g_Mixer != null)
        {
          try
          {
            return GTAPIEnv.g_Mixer.Recording.DeviceDetail.MixerName;
          }
          catch (Exception ex)
          {
            GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
          }
        }
        return string.Empty;
      }

      /// <summary>
      /// Static license helpers that follow the null-to-empty rule and log through GTAPI_LOG_Trace.
      /// </summary>
      public static string GetLicHWInfo(string sAppName, string sKey, int nChanNum, string sMAC)
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetLicHWInfo(sAppName, sKey, nChanNum, sMAC)));
        }
        catch (Exception ex)
        {
          GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      public static string GetLicFileName(string sAppName)
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetLicFileName(sAppName)));
        }
        catch (Exception ex)
        {
          GTAPIEnv.GTAPI_LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      /// <summary>
      /// The per-channel string getters from here on pass ch straight to native code without a
      /// range check. Their results follow the null-to-empty rule described at CFG_GetValue.
      /// </summary>
      public string GetChanCallID(int ch)
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetChanCallID(ch)));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      public string GetChanCallFromTag(int ch)
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetChanCallFromTag(ch)));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      public string GetChanCallToTag(int ch)
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetChanCallToTag(ch)));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      /// <summary>
      /// The credit value is returned exactly as native code reports it.
      /// </summary>
      public int GetChanCallCredit(int ch)
      {
        return GTAPIEnv.GTAPI_GetChanCallCredit(ch);
      }

      public string GetPAssertedIdentity(int ch)
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetPAssertedIdentity(ch)));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      /// <summary>
      /// The P-Asserted-Identity, P-Charging-Vector and Remote-Party-ID setters pass the channel
      /// and text through unchanged, and each getter reads its value back under the null-to-empty
      /// rule.
      /// </summary>
      public void SetPAssertedIdentity(int ch, string p)
      {
        GTAPIEnv.GTAPI_SetPAssertedIdentity(ch, p);
      }

      public string GetPChargingVector(int ch)
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetPChargingVector(ch)));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      public void SetPChargingVector(int ch, string p)
      {
        GTAPIEnv.GTAPI_SetPChargingVector(ch, p);
      }

      public string GetRemotePartyID(int ch)
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetRemotePartyID(ch)));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      public void SetRemotePartyID(int ch, string p)
      {
        GTAPIEnv.GTAPI_SetRemotePartyID(ch, p);
      }

      public string GetChanSIPMsg(int ch)
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetChanSIPMsg(ch)));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      public void SetChanDir(int ch, int dir)
      {
        GTAPIEnv.GTAPI_SetChanDir(ch, dir);
      }

      public void SetChanAudioDir(int ch, int dir)
      {
        GTAPIEnv.GTAPI_SetChanAudioDir(ch, dir);
      }

      /// <summary>
      /// bitMask passes as a uint, and no bits are checked here.
      /// </summary>
      public void SetChanConfMask(int ch, uint bitMask)
      {
        GTAPIEnv.GTAPI_SetChanConfMask(ch, bitMask);
      }

      public void SetChanSIPAndRTPAddr(int ch, string SIPAddrAndPort, string RTPAddrAndPort)
      {
        GTAPIEnv.GTAPI_SetChanSIPAndRTPAddr(ch, SIPAddrAndPort, RTPAddrAndPort);
      }

      public void SetChanAudioCodec(int ch, int ac)
      {
        GTAPIEnv.GTAPI_SetChanAudioCodec(ch, ac);
      }

      public int GetChanAudioCodec(int ch)
      {
        return GTAPIEnv.GTAPI_GetChanAudioCodec(ch);
      }

      /// <summary>
      /// The last message code and text are separate native queries. Read both for the same event
      /// before another message can replace them.
      /// </summary>
      public int GetChanLastMsgCode(int ch)
      {
        return GTAPIEnv.GTAPI_GetChanLastMsgCode(ch);
      }

      public string GetChanLastMsgText(int ch)
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetChanLastMsgText(ch)));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      public string GetChanAudioRecordFileName(int ch)
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetChanAudioRecordFileName(ch)));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      /// <summary>
      /// Static, so it needs no instance. b becomes 1 or 0, and success means a native result of
      /// exactly 1.
      /// </summary>
      public static bool ReserveChan(int ch, bool b)
      {
        return GTAPIEnv.GTAPI_ReserveChan(ch, b ? 1 : 0) == 1;
      }

      /// <summary>
      /// SetChanUserData stores its value through native code. SetChanUserObj and SetChanUserStr
      /// below keep theirs in the managed GTAPIChan arrays instead, so the two kinds of storage
      /// never see each other's values.
      /// </summary>
      public bool SetChanUserData(int ch, int idx, uint d)
      {
        return GTAPIEnv.GTAPI_SetChanUserData(ch, idx, d) == 1;
      }

      public bool GetChanUserData(int ch, int idx, UIntPtr d)
      {
        return GTAPIEnv.GTAPI_GetChanUserData(ch, idx, d) == 1;
      }

      /// <summary>
      /// Valid slots are 0 to 19. An unknown channel, which includes every channel after
      /// StopServer, or an index outside that range returns false without storing anything. Values
      /// live in the GTAPIChan object, so they are lost when StopServer drops the channels or
      /// StartServer rebuilds them.
      /// </summary>
      public bool SetChanUserObj(int ch, int idx, object obj)
      {
        GTAPIChan gtapiChan = GetChannel(ch);
        if (gtapiChan == null || idx < 0 || idx >= 20)
          return false;
        gtapiChan.UserObj[idx] = obj;
        return true;
      }

      /// <summary>
      /// Uses the same checks. It returns null both for a bad channel or index and for an empty
      /// slot, so null alone does not tell these cases apart.
      /// </summary>
      public object GetChanUserObj(int ch, int idx)
      {
        GTAPIChan gtapiChan = GetChannel(ch);
        if (gtapiChan == null || idx < 0 || idx >= 20)
          return null;
        return gtapiChan.UserObj[idx];
      }

      /// <summary>
      /// m_UserObj is null before StartServer and after StopServer, and the call then returns false
      /// instead of storing.
      /// </summary>
      public bool SetUserObj(int idx, object obj)
      {
        if (this.m_UserObj == null || idx < 0 || idx >= 20)
          return false;
        this.m_UserObj[idx] = obj;
        return true;
      }

      /// <summary>
      /// Returns null for a missing array, an out-of-range index or an empty slot.
      /// </summary>
      public object GetUserObj(int idx)
      {
        if (this.m_UserObj == null || idx < 0 || idx >= 20)
          return null;
        return this.m_UserObj[idx];
      }

      /// <summary>
      /// Same bounds as SetChanUserObj. The text is stored in the channel's managed UserStr array.
      /// </summary>
      public bool SetChanUserStr(int ch, int idx, string val)
      {
        GTAPIChan gtapiChan = this.GetChannel(ch);
        if (gtapiChan == null || idx < 0 || idx >= 20)
          return false;
        gtapiChan.UserStr[idx] = val;
        return true;
      }

      /// <summary>
      /// A bad channel or index returns an empty string rather than null.
      /// </summary>
      public string GetChanUserStr(int ch, int idx)
      {
        GTAPIChan gtapiChan = this.GetChannel(ch);
        if (gtapiChan == null || idx < 0 || idx >= 20)
          return "";
        return gtapiChan.UserStr[idx];
      }

      public void SetChanAudioLevel(int ch, float inLevel, float outLevel)
      {
        GTAPIEnv.GTAPI_SetChanAudioLevel(ch, inLevel, outLevel);
      }

      public void SetChanCallExtraSIPHeader(int ch, string s)
      {
        GTAPIEnv.GTAPI_SetChanCallExtraSIPHeader(ch, s);
      }

      /// <summary>
      /// When the timer fires, the timer callback queues event 18 for the same channel, and
      /// ProcessGTAPIEvent raises it as On_Timer.
      /// </summary>
      public void StartTimer(int ch, uint milli_sec)
      {
        GTAPIEnv.GTAPI_StartTimer(ch, milli_sec);
      }

      public void StopTimer(int ch)
      {
        GTAPIEnv.GTAPI_StopTimer(ch);
      }

      public void SetAppName(string sAppName)
      {
        GTAPIEnv.GTAPI_SetAppName(sAppName);
      }

      public string GetLicTo()
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetLicTo()));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      /// <summary>
      /// These local sound calls report success only when native code returns exactly 1.
      /// </summary>
      public bool PlayNumTone(char num)
      {
        return GTAPIEnv.GTAPI_PlayNumTone(num) == 1;
      }

      public bool PlayLocalRingSound()
      {
        return GTAPIEnv.GTAPI_PlayLocalRingSound() == 1;
      }

      public bool PlayRemoteRingSound()
      {
        return GTAPIEnv.GTAPI_PlayRemoteRingSound() == 1;
      }

      public bool PlayBusySound()
      {
        return GTAPIEnv.GTAPI_PlayBusySound() == 1;
      }

      public bool StopSound()
      {
        return GTAPIEnv.GTAPI_StopSound() == 1;
      }

      public string GetPeerSIPIPAddress(int ch)
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetPeerSIPIPAddress(ch)));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      /// <summary>
      /// Peer ports come back as ushort from native code, and the peer addresses as strings under
      /// the null-to-empty rule.
      /// </summary>
      public ushort GetPeerSIPIPPort(int ch)
      {
        return GTAPIEnv.GTAPI_GetPeerSIPIPPort(ch);
      }

      public string GetPeerRTPIPAddress(int ch)
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetPeerRTPIPAddress(ch)));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      public ushort GetPeerRTPIPPort(int ch)
      {
        return GTAPIEnv.GTAPI_GetPeerRTPIPPort(ch);
      }

      public string GetPeerSIPContactAddress(int ch)
      {
        try
        {
          return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_GetPeerSIPContactAddress(ch)));
        }
        catch (Exception ex)
        {
          LOG_Trace(1, ex.ToString());
        }
        return string.Empty;
      }

      public void SetChanDTMFType(int ch, uint dtmfType)
      {
        GTAPIEnv.GTAPI_SetChanDTMFType(ch, dtmfType);
      }

      public uint GetChanDTMFType(int ch)
      {
        return GTAPIEnv.GTAPI_GetChanDTMFType(ch);
      }

      /// <summary>
      /// Conference start, stop and membership use the int conference number and return nothing to
      /// check.
      /// </summary>
      public void Send_StartConference(int conf)
      {
        GTAPIEnv.GTAPI_Send_StartConference(conf);
      }

      public void Send_StopConference(int conf)
      {
        GTAPIEnv.GTAPI_Send_StopConference(conf);
      }

      public void Send_SetChanInConference(int conf, int ch, int bAdd)
      {
        GTAPIEnv.GTAPI_Send_SetChanInConference(conf, ch, bAdd);
      }

      /// <summary>
      /// The handle returned here is what DestroyConf, SetChanInConf and GetConfIndex take.
      /// </summary>
      public IntPtr CreateConf()
      {
        return GTAPIEnv.GTAPI_CreateConf();
      }

      public void DestroyConf(IntPtr conf)
      {
        GTAPIEnv.GTAPI_DestroyConf(conf);
      }

      public int SetChanInConf(IntPtr conf, int ch, int bAdd)
      {
        return GTAPIEnv.GTAPI_SetChanInConf(conf, ch, bAdd);
      }

      public int GetConfIndex(IntPtr conf)
      {
        return GTAPIEnv.GTAPI_GetConfIndex(conf);
      }

      /// <summary>
      /// Both bools become 1 or 0 for native code. resolution passes through unchanged.
      /// </summary>
      public void EnableChanVideo(int ch, bool b)
      {
        GTAPIEnv.GTAPI_EnableChanVideo(ch, b ? 1 : 0);
      }

      public void ShowCameraWnd(bool bShow, int resolution)
      {
        GTAPIEnv.GTAPI_ShowCameraWnd(bShow ? 1 : 0, resolution);
      }

      /// <summary>
      /// Here and in IsOneOfLocalIPAddress any nonzero native result counts as true, unlike the
      /// wrappers that need exactly 1.
      /// </summary>
      public static bool IsInPrivateIPAddressRange(string requestAddr)
      {
        return GTAPIEnv.GTAPI_IsInPrivateIPAddressRange(requestAddr) != 0;
      }

      /// <summary>
      /// There is no try block. A zero native pointer makes string.Copy throw ArgumentNullException
      /// to the caller instead of returning empty.
      /// </summary>
      public static string IsForLocalPrivateIP(string requestAddr)
      {
        return string.Copy(Marshal.PtrToStringAnsi(GTAPIEnv.GTAPI_IsForLocalPrivateIP(requestAddr)));
      }

      public static bool IsOneOfLocalIPAddress(string requestAddr)
      {
        return GTAPIEnv.GTAPI_IsOneOfLocalIPAddress(requestAddr) != 0;
      }

      public static void DoRegularRoutine1()
      {
        GTAPIEnv.GTAPI_DoRegularRoutine1();
      }

      /// <summary>
      /// InitProxySites and FreeProxySites pass straight to native code and touch no managed state.
      /// </summary>
      public void InitProxySites()
      {
        GTAPIEnv.GTAPI_InitProxySites();
      }

      public void FreeProxySites()
      {
        GTAPIEnv.GTAPI_FreeProxySites();
      }

      public void ProxySetUserInfo(uint pid, string username, string passwd, ulong regt, uint regex, string org_contact, string mapped_contact, string uaname, int nattype, string src_ip, ushort src_port, string from_id, string to_id)
      {
        GTAPIEnv.GTAPI_ProxySetUserInfo(pid, username, passwd, regt, regex, org_contact, mapped_contact, uaname, nattype, src_ip, src_port, from_id, to_id);
      }

      public void ProxySetUserAttr(uint pid, string username, int attr, string val)
      {
        GTAPIEnv.GTAPI_ProxySetUserAttr(pid, username, attr, val);
      }

      public void ProxySetUserAuthType(uint pid, string username, int authtype)
      {
        GTAPIEnv.GTAPI_ProxySetUserAuthType(pid, username, authtype);
      }

      /// <summary>
      /// bMsgWait becomes 1 or 0. The four counters pass through unchanged.
      /// </summary>
      public void ProxySetUserMsg(uint pid, string username, bool bMsgWait, string sMsgAcct, int cnt1, int cnt2, int cnt3, int cnt4)
      {
        GTAPIEnv.GTAPI_ProxySetUserMsg(pid, username, bMsgWait ? 1 : 0, sMsgAcct, cnt1, cnt2, cnt3, cnt4);
      }

      public void ProxyDisableAllUsers(uint pid)
      {
        GTAPIEnv.GTAPI_ProxyDisableAllUsers(pid);
      }

      public void ProxyUpdateUserState(uint pid, string username, string direction, string state)
      {
        GTAPIEnv.GTAPI_ProxyUpdateUserState(pid, username, direction, state);
      }

      /// <summary>
      /// The base handlers that keep GTAPIChan state, such as this one, only work if overrides call
      /// base; otherwise ch_status and the call times stay as they were. Here the start time is
      /// reset at connection, so the duration counts from answer, not offer. A call offered at t,
      /// connected at t+5 s and idle at t+65 s ends with call_end_time minus call_start_time equal
      /// to 60 s. The channel is used without a null check.
      /// </summary>
      public virtual void On_RecvConnected(int ch)
      {
        GTAPIChan gtapiChan = this.GetChannel(ch);
        gtapiChan.ch_status = GTAPI_CHANNEL_STATE.CONNECTED;
        gtapiChan.call_start_time = DateTime.Now;
      }

      /// <summary>
      /// Records the numbers of an incoming call, marks it OFFERED and not originated here, and
      /// sets start and end to the same moment so the duration reads zero until later events move
      /// them. The extra Ex arguments are accepted but not stored.
      /// </summary>
      public virtual void On_RecvOfferedEx(int ch, string sCaller, string sCallee, string sDestAddr, string sViaAddr, string sFromIP, ushort nFromPort, string sOrgSIPTxt, string sReserved1, string sReserved2, string sReserved3)
      {
        GTAPIChan gtapiChan = this.GetChannel(ch);
        gtapiChan.caller_num = sCaller;
        gtapiChan.callee_num = sCallee;
        gtapiChan.ch_status = GTAPI_CHANNEL_STATE.OFFERED;
        gtapiChan.originate = false;
        gtapiChan.call_end_time = gtapiChan.call_start_time = DateTime.Now;
      }

      /// <summary>
      /// Makes the same state changes as On_RecvOfferedEx. Which of the two runs depends on which
      /// native callback fires, event 2 or event 37.
      /// </summary>
      public virtual void On_RecvOffered(int ch, string sCaller, string sCallee, string sDestAddr, string sViaAddr, string sFromIP, ushort nFromPort)
      {
        GTAPIChan gtapiChan = this.GetChannel(ch);
        gtapiChan.caller_num = sCaller;
        gtapiChan.callee_num = sCallee;
        gtapiChan.ch_status = GTAPI_CHANNEL_STATE.OFFERED;
        gtapiChan.originate = false;
        gtapiChan.call_end_time = gtapiChan.call_start_time = DateTime.Now;
      }

      /// <summary>
      /// The outgoing counterpart of the offered handlers. It marks the channel DIALING with
      /// originate set to true, and sets start and end times equal.
      /// </summary>
      public virtual void On_RecvDialing(int ch, string sCaller, string sCallee)
      {
        GTAPIChan gtapiChan = this.GetChannel(ch);
        gtapiChan.caller_num = sCaller;
        gtapiChan.callee_num = sCallee;
        gtapiChan.ch_status = GTAPI_CHANNEL_STATE.DIALING;
        gtapiChan.originate = true;
        gtapiChan.call_end_time = gtapiChan.call_start_time = DateTime.Now;
      }

      /// <summary>
      /// Empty base handlers like this one change no state, so an override has no base call to
      /// keep.
      /// </summary>
      public virtual void On_RecvRinging(int ch)
      {
      }

      public virtual void On_RecvSessionProgress(int ch)
      {
      }

      /// <summary>
      /// Stamps the end of the call and returns the channel to IDLE. The base version does not
      /// store code or desc.
      /// </summary>
      public virtual void On_RecvIdle(int ch, int code, string desc)
      {
        GTAPIChan gtapiChan = this.GetChannel(ch);
        gtapiChan.call_end_time = DateTime.Now;
        gtapiChan.ch_status = GTAPI_CHANNEL_STATE.IDLE;
      }

      public virtual void On_RecvAudioPlayDone(int ch, int doneReason, string dtmfBuffer)
      {
      }

      public virtual void On_RecvAudioRecordDone(int ch, int doneReason, string dtmfBuffer)
      {
      }

      public virtual void On_RecvAudioStatus(int ch, int resType, int statusCode, uint OffsetByte)
      {
      }

      public virtual void On_RecvConfAudioPlayDone(int ch, int doneReason, string dtmfBuffer)
      {
      }

      public virtual void On_RecvConfAudioRecordDone(int ch, int doneReason, string dtmfBuffer)
      {
      }

      public virtual void On_RecvConfAudioStatus(int ch, int resType, int statusCode, uint OffsetByte)
      {
      }

      public virtual void On_RecvDTMFDone(int ch, int doneReason, string dtmfBuf)
      {
      }

      public virtual void On_RecvDTMFKeyDown(int ch, byte keyValue, uint ticks)
      {
      }

      public virtual void On_RecvDTMFKeyUp(int ch, byte keyValue, uint ticks)
      {
      }

      public virtual void On_RecvToneDetected(int ch, int freq)
      {
      }

      /// <summary>
      /// Called with a channel range and a status rather than a single channel. The queued event
      /// keeps ChanID at 0 and carries all three numbers in its parameters.
      /// </summary>
      public virtual void On_RecvStatus(int chBegin, int chEnd, int chStatus)
      {
      }

      /// <summary>
      /// user_id travels in the queued event's ChanID slot.
      /// </summary>
      public virtual void On_RecvRegStatus(int user_id, int status, int regtime)
      {
      }

      public virtual void On_RecvError(int ch, int errCode)
      {
      }

      /// <summary>
      /// A hold_on of 1 marks a CONNECTED channel as BE_HOLDED and leaves any other state alone.
      /// Any other hold_on value sets CONNECTED whatever the prior state was, which also replaces
      /// the HOLDING state that Send_Hold sets.
      /// </summary>
      public virtual void On_RecvHolding(int ch, int hold_on)
      {
        GTAPIChan gtapiChan = this.GetChannel(ch);
        if (hold_on == 1)
        {
          if (gtapiChan.ch_status != GTAPI_CHANNEL_STATE.CONNECTED) 
            return;
          gtapiChan.ch_status = GTAPI_CHANNEL_STATE.BE_HOLDED;
        }
        else
          gtapiChan.ch_status = GTAPI_CHANNEL_STATE.CONNECTED;
      }

      public virtual void On_RecvTransfering(int ch, string sAddr, string sReplaceCallID, string sReplaceFromTag, string sReplaceToTag)
      {
      }

      public virtual void On_RecvNotifySimpleMsgSummary(string sMsgWaiting, string sMsgAccount, string sVoiceMsg)
      {
      }

      public virtual void On_Timer(int ch)
      {
      }

      /// <summary>
      /// Called straight from the native callback, not from ProcessGTAPIEvent, so it runs on the
      /// callback's thread before that callback returns. rawData is the native pointer to dataLen
      /// bytes, passed on without a managed copy.
      /// </summary>
      public virtual void On_RTPRawPacket(int ch, int dir, IntPtr rawData, int dataLen, string senderAddr, ushort senderPort, uint tick)
      {
      }

      /// <summary>
      /// Called directly from the native callback like On_RTPRawPacket. buf and pSysTime are native
      /// pointers passed on as received.
      /// </summary>
      public virtual void On_RecvRTPPacket(int ch, int fmt, IntPtr buf, int buflen, ushort seq, uint timestamp, IntPtr pSysTime)
      {
      }

      /// <summary>
      /// Takes the same direct, unqueued path as On_RecvRTPPacket, for sent packets.
      /// </summary>
      public virtual void On_SentRTPPacket(int ch, int fmt, IntPtr buf, int buflen, ushort seq, uint timestamp, IntPtr pSysTime)
      {
      }

      /// <summary>
      /// Takes the same direct path, for captured DX audio buffers.
      /// </summary>
      public virtual void On_CaptureDXAudio(int ch, int fmt, IntPtr buf, int buflen, ushort seq, uint timestamp, IntPtr pSysTime)
      {
      }

      /// <summary>
      /// Takes the same direct path, for rendered DX audio buffers.
      /// </summary>
      public virtual void On_RenderDXAudio(int ch, int fmt, IntPtr buf, int buflen, ushort seq, uint timestamp, IntPtr pSysTime)
      {
      }

      public virtual void On_VoiceActivityDetected(int ch, int voice_dir, int voice_on, int level, uint reserved)
      {
      }

      public virtual void On_DetectHumanVoiceDone(int ch, int result)
      {
      }

      public virtual void On_RecvNoAudio(int ch, int reserved)
      {
      }

      public virtual void On_RecvDXAudioStatus(int ch, int status, string fn)
      {
      }

      /// <summary>
      /// Raised from queued event 19. Its fields are packed into different slots on the way; see
      /// cb_On_ProxyUserRegistered for the layout.
      /// </summary>
      public virtual void On_ProxyUserRegistered(uint pid, string username, ulong tnow, uint exp_sec, string org_contact, string mapped_contact, string szUAName, int UANatType, string from_id, string to_id, string src_ip, ushort src_port)
      {
      }

      public virtual void On_ProxyCallTransaction(uint pid, uint sid, string szFrom, string szTo, string szUri, string szVia, string szRealContact, ulong t_start, ulong t_end, int session_status, int result_code, string result_txt)
      {
      }

      /// <summary>
      /// Unlike the other handlers, this one returns a value. After it runs, ProcessGTAPIEvent
      /// passes the returned string to GTAPI_ProxySetNewCallSessionAddr for the same pid and sid.
      /// The base version returns "channel". msg is the pointer captured when the callback ran,
      /// handed over only once the queue is drained.
      /// </summary>
      public virtual string On_ProxyNewCallSession(uint pid, uint sid, IntPtr msg, string authid, string fromid, string toid, string suri, string via, string saddr, ushort nport, bool bCredit)
      {
        return "channel";
      }

      public virtual void On_ProxyCallSessionStatus(uint pid, uint sid, ulong sbegin, ulong send, int status, string szFrom, string szTo, string szURI, string szVia, string szRealContact)
      {
      }

      public virtual void On_RecvSubscribeStatus(int id, int status, int regtime)
      {
      }

      public virtual void On_RecvNotifyPresence(int id, string subscription_state, string content_type, string content_info)
      {
      }

      public virtual void On_RecvMessageText(int ch, string sFrom, string sTo, string sDestAddr, string sViaAddr, string sContent)
      {
      }

      public virtual void On_RecvMessageTextDelivered(int ch, int msg_code, string msg_txt)
      {
      }

      /// <summary>
      /// dir comes from the queued event's ChanID slot, and len is text parsed back to int.
      /// </summary>
      public virtual void On_SIPMsg(int dir, string src_ip, ushort src_port, string dest_ip, ushort dest_port, string sip_msg, int len)
      {
      }

      /// <summary>
      /// Static entry point that native code calls for connection events. Like the other queued
      /// callbacks, it builds the event before checking g_Env and drops it when no environment
      /// exists, so events raised before CreateEnv or after DestroyEnv are lost. Event ID 1 selects
      /// On_RecvConnected in ProcessGTAPIEvent.
      /// </summary>
      private static void cb_On_RecvConnected(int ch)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 1,
          ChanID = ch
        };
        if (GTAPIEnv.g_Env == null)
          return;
        // lock takes the queue reference once, so it releases the same object even if the field
        // is reassigned in between.
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 2 puts caller, callee, destination, via and source IP into Param0 to Param4, and the
      /// port as text into Param5. ProcessGTAPIEvent turns Param5 back into a ushort.
      /// </summary>
      private static void cb_On_RecvOffered(int ch, string sCaller, string sCallee, string sDestAddr, string sViaAddr, string sFromIP, ushort nFromPort)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 2,
          ChanID = ch,
          Param0 = sCaller,
          Param1 = sCallee,
          Param2 = sDestAddr,
          Param3 = sViaAddr,
          Param4 = sFromIP,
          Param5 = Convert.ToString(nFromPort)
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 3 carries caller and callee in Param0 and Param1.
      /// </summary>
      private static void cb_On_RecvDialing(int ch, string sCaller, string sCallee)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 3,
          ChanID = ch,
          Param0 = sCaller,
          Param1 = sCallee
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 4 carries only the channel.
      /// </summary>
      private static void cb_On_RecvRinging(int ch)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 4,
          ChanID = ch
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 5 carries the numeric code as text in Param0, so a code of 3 is queued as "3" and
      /// parsed back with Convert.ToInt32. The description goes in Param1.
      /// </summary>
      private static void cb_On_RecvIdle(int ch, int code, string desc)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 5,
          ChanID = ch,
          Param0 = Convert.ToString(code),
          Param1 = desc
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 6 carries doneReason as text in Param0 and the DTMF buffer string in Param1.
      /// </summary>
      private static void cb_On_RecvAudioPlayDone(int ch, int doneReason, string dtmfBuffer)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 6,
          ChanID = ch,
          Param0 = Convert.ToString(doneReason),
          Param1 = dtmfBuffer
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 7 uses the same layout as event 6, for recording.
      /// </summary>
      private static void cb_On_RecvAudioRecordDone(int ch, int doneReason, string dtmfBuffer)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 7,
          ChanID = ch,
          Param0 = Convert.ToString(doneReason),
          Param1 = dtmfBuffer
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 8 stores resType, statusCode and the byte offset all as text. The dispatcher parses
      /// the offset back as UInt32.
      /// </summary>
      private static void cb_On_RecvAudioStatus(int ch, int resType, int statusCode, uint OffsetByte)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 8,
          ChanID = ch,
          Param0 = Convert.ToString(resType),
          Param1 = Convert.ToString(statusCode),
          Param2 = Convert.ToString(OffsetByte)
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 9 carries the done reason as text and the DTMF buffer as received.
      /// </summary>
      private static void cb_On_RecvDTMFDone(int ch, int doneReason, string dtmfBuf)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 9,
          ChanID = ch,
          Param0 = Convert.ToString(doneReason),
          Param1 = dtmfBuf
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 10 stores the key byte as its decimal value, so 49 becomes "49". Convert.ToByte
      /// restores it on dispatch, and the tick count travels as text too.
      /// </summary>
      private static void cb_On_RecvDTMFKeyDown(int ch, byte keyValue, uint ticks)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 10,
          ChanID = ch,
          Param0 = Convert.ToString((int) keyValue),
          Param1 = Convert.ToString(ticks)
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 11 uses the same layout as event 10, for key release.
      /// </summary>
      private static void cb_On_RecvDTMFKeyUp(int ch, byte keyValue, uint ticks)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 11,
          ChanID = ch,
          Param0 = Convert.ToString((int) keyValue),
          Param1 = Convert.ToString(ticks)
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 12 has no single channel. ChanID is fixed at 0, and the range and status go into
      /// Param0 to Param2, which the dispatcher passes on in that order.
      /// </summary>
      private static void cb_On_RecvStatus(int chBegin, int chEnd, int chStatus)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 12,
          ChanID = 0,
          Param0 = Convert.ToString(chBegin),
          Param1 = Convert.ToString(chEnd),
          Param2 = Convert.ToString(chStatus)
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 13 reuses ChanID for user_id and carries status and regtime as text.
      /// </summary>
      private static void cb_On_RecvRegStatus(int user_id, int status, int regtime)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 13,
          ChanID = user_id,
          Param0 = Convert.ToString(status),
          Param1 = Convert.ToString(regtime)
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 14 carries the error code as text in Param0.
      /// </summary>
      private static void cb_On_RecvError(int ch, int errCode)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 14,
          ChanID = ch,
          Param0 = Convert.ToString(errCode)
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 15 carries hold_on as text. It is decoded before On_RecvHolding applies its state
      /// rule.
      /// </summary>
      private static void cb_On_RecvHolding(int ch, int hold_on)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 15,
          ChanID = ch,
          Param0 = Convert.ToString(hold_on)
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 16 carries the transfer address and the three replace strings in Param0 to Param3.
      /// </summary>
      private static void cb_On_RecvTransfering(int ch, string sAddr, string sReplaceCallID, string sReplaceFromTag, string sReplaceToTag)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 16,
          ChanID = ch,
          Param0 = sAddr,
          Param1 = sReplaceCallID,
          Param2 = sReplaceFromTag,
          Param3 = sReplaceToTag
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 17 is not tied to a channel. ChanID is 0, and the three summary strings pass through
      /// untouched.
      /// </summary>
      private static void cb_On_RecvNotifySimpleMsgSummary(string sMsgWaiting, string sMsgAccount, string sVoiceMsg)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 17,
          ChanID = 0,
          Param0 = sMsgWaiting,
          Param1 = sMsgAccount,
          Param2 = sVoiceMsg
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 18 carries only the channel.
      /// </summary>
      private static void cb_On_Timer(int ch)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 18,
          ChanID = ch
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// The packet and DX audio callbacks skip the queue and call the override at once, on the
      /// native caller's thread, passing pointers and lengths as received. Nothing here takes a
      /// lock, so an override that shares data with the queued handlers has to synchronize on its
      /// own.
      /// </summary>
      private static void cb_On_RTPRawPacket(int ch, int dir, IntPtr rawData, int dataLen, string senderAddr, ushort senderPort, uint tick)
      {
        if (GTAPIEnv.g_Env == null)
          return;
        GTAPIEnv.g_Env.On_RTPRawPacket(ch, dir, rawData, dataLen, senderAddr, senderPort, tick);
      }

      /// <summary>
      /// Received RTP packets take the same direct path, guarded only by the g_Env null check.
      /// </summary>
      private static void cb_On_RecvRTPPacket(int ch, int fmt, IntPtr buf, int buflen, ushort seq, uint timestamp, IntPtr pSysTime)
      {
        if (GTAPIEnv.g_Env == null)
          return;
        GTAPIEnv.g_Env.On_RecvRTPPacket(ch, fmt, buf, buflen, seq, timestamp, pSysTime);
      }

      /// <summary>
      /// Sent RTP packets take the same direct path.
      /// </summary>
      private static void cb_On_SentRTPPacket(int ch, int fmt, IntPtr buf, int buflen, ushort seq, uint timestamp, IntPtr pSysTime)
      {
        if (GTAPIEnv.g_Env == null)
          return;
        GTAPIEnv.g_Env.On_SentRTPPacket(ch, fmt, buf, buflen, seq, timestamp, pSysTime);
      }

      /// <summary>
      /// Captured DX audio takes the same direct path.
      /// </summary>
      private static void cb_On_CaptureDXAudio(int ch, int fmt, IntPtr buf, int buflen, ushort seq, uint timestamp, IntPtr pSysTime)
      {
        if (GTAPIEnv.g_Env == null)
          return;
        GTAPIEnv.g_Env.On_CaptureDXAudio(ch, fmt, buf, buflen, seq, timestamp, pSysTime);
      }

      /// <summary>
      /// Rendered DX audio takes the same direct path.
      /// </summary>
      private static void cb_On_RenderDXAudio(int ch, int fmt, IntPtr buf, int buflen, ushort seq, uint timestamp, IntPtr pSysTime)
      {
        if (GTAPIEnv.g_Env == null)
          return;
        GTAPIEnv.g_Env.On_RenderDXAudio(ch, fmt, buf, buflen, seq, timestamp, pSysTime);
      }

      /// <summary>
      /// Event 19 fills eleven string slots and also ChanID, which holds src_port. Param5 holds
      /// szUAName and Param9 holds mapped_contact, and the dispatcher restores the handler's
      /// parameter order by passing Param4, Param9 and then Param5. pid, tnow, exp_sec and
      /// UANatType travel as text.
      /// </summary>
      private static void cb_On_ProxyUserRegistered(uint pid, string username, ulong tnow, uint exp_sec, string org_contact, string mapped_contact, string szUAName, int UANatType, string from_id, string to_id, string src_ip, ushort src_port)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 19,
          Param0 = Convert.ToString(pid),
          Param1 = username,
          Param2 = Convert.ToString(tnow),
          Param3 = Convert.ToString(exp_sec),
          Param4 = org_contact,
          Param5 = szUAName,
          Param6 = Convert.ToString(UANatType),
          Param7 = from_id,
          Param8 = to_id,
          Param9 = mapped_contact,
          Param10 = src_ip,
          ChanID = src_port
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 20 puts result_code in ChanID and the result text in Param10. The start and end
      /// times go as text into Param7 and Param8.
      /// </summary>
      private static void cb_On_ProxyCallTransaction(uint pid, uint sid, string szFrom, string szTo, string szUri, string szVia, string szRealContact, ulong t_start, ulong t_end, int session_status, int result_code, string result_txt)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 20,
          Param0 = Convert.ToString(pid),
          Param1 = Convert.ToString(sid),
          Param2 = szFrom,
          Param3 = szTo,
          Param4 = szUri,
          Param5 = szVia,
          Param6 = szRealContact,
          Param7 = Convert.ToString(t_start),
          Param8 = Convert.ToString(t_end),
          Param9 = Convert.ToString(session_status),
          ChanID = result_code,
          Param10 = result_txt
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 35 keeps the raw msg pointer in Ptr0 and the credit flag as "1" or "0", and leaves
      /// Param2 unset. The native caller gets "sip:undefined" back at once. The address chosen by
      /// On_ProxyNewCallSession reaches native code only later, when ProcessGTAPIEvent dispatches
      /// this event and calls GTAPI_ProxySetNewCallSessionAddr.
      /// </summary>
      private static string cb_On_ProxyNewCallSession(uint pid, uint sid, IntPtr msg, string authid, string fromid, string toid, string suri, string via, string saddr, ushort nport, int bCredit)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 35,
          Param0 = Convert.ToString(pid),
          Param1 = Convert.ToString(sid),
          Ptr0 = msg,
          Param3 = authid,
          Param4 = fromid,
          Param5 = toid,
          Param6 = suri,
          Param7 = via,
          Param8 = saddr,
          Param9 = nport.ToString(),
          Param10 = bCredit == 1 ? "1" : "0"
        };
        // The event is queued only when an environment exists, but the fixed reply below is
        // returned either way.
        if (GTAPIEnv.g_Env != null)
        {
          lock (GTAPIEnv.g_Env.m_eventQueue)
          {
            GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
          }
        }
        return "sip:undefined";
      }

      /// <summary>
      /// Event 21 carries pid, sid, both session times and the status as text in Param0 to Param4,
      /// and the five address strings in Param5 to Param9.
      /// </summary>
      private static void cb_On_ProxyCallSessionStatus(uint pid, uint sid, ulong sbegin, ulong send, int status, string szFrom, string szTo, string szURI, string szVia, string szRealContact)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 21,
          Param0 = Convert.ToString(pid),
          Param1 = Convert.ToString(sid),
          Param2 = Convert.ToString(sbegin),
          Param3 = Convert.ToString(send),
          Param4 = Convert.ToString(status),
          Param5 = szFrom,
          Param6 = szTo,
          Param7 = szURI,
          Param8 = szVia,
          Param9 = szRealContact
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 22 has the same shape with plain property assignments. id goes in ChanID, and status
      /// and regtime as text.
      /// </summary>
      private static void cb_On_RecvSubscribeStatus(int id, int status, int regtime)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event();
        gtapiEvent.EventID = 22;
        gtapiEvent.ChanID = id;
        gtapiEvent.Param0 = status.ToString();
        gtapiEvent.Param1 = regtime.ToString();
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 23 puts id in ChanID and the subscription state, content type and content in Param0
      /// to Param2.
      /// </summary>
      private static void cb_On_RecvNotifyPresence(int id, string subscription_state, string content_type, string content_info)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 23,
          ChanID = id,
          Param0 = subscription_state,
          Param1 = content_type,
          Param2 = content_info
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 24 carries from, to, destination, via and the message content in Param0 to Param4.
      /// </summary>
      private static void cb_On_RecvMessageText(int ch, string sFrom, string sTo, string sDestAddr, string sViaAddr, string sContent)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 24,
          ChanID = ch,
          Param0 = sFrom,
          Param1 = sTo,
          Param2 = sDestAddr,
          Param3 = sViaAddr,
          Param4 = sContent
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 25 stores direction, on flag, level and the reserved value as text, and the
      /// dispatcher parses the last one back as UInt32.
      /// </summary>
      private static void cb_On_VoiceActivityDetected(int ch, int voice_dir, int voice_on, int level, uint reserved)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 25,
          ChanID = ch,
          Param0 = Convert.ToString(voice_dir),
          Param1 = Convert.ToString(voice_on),
          Param2 = Convert.ToString(level),
          Param3 = Convert.ToString(reserved)
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 26 carries the detection result as text.
      /// </summary>
      private static void cb_On_DetectHumanVoiceDone(int ch, int result)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 26,
          ChanID = ch,
          Param0 = Convert.ToString(result)
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 27 carries the reserved value as text.
      /// </summary>
      private static void cb_On_RecvNoAudio(int ch, int reserved)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 27,
          ChanID = ch,
          Param0 = Convert.ToString(reserved)
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 28 carries the status as text and the file name as received.
      /// </summary>
      private static void cb_On_RecvDXAudioStatus(int ch, int status, string fn)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event();
        gtapiEvent.EventID = 28;
        gtapiEvent.ChanID = ch;
        gtapiEvent.Param0 = status.ToString();
        gtapiEvent.Param1 = fn;
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Conference events 29 to 31 put the conference number in ChanID, with the same parameter
      /// layout as channel events 6 to 8.
      /// </summary>
      private static void cb_On_RecvConfAudioPlayDone(int conf, int doneReason, string dtmfBuffer)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 29,
          ChanID = conf,
          Param0 = Convert.ToString(doneReason),
          Param1 = dtmfBuffer
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 30 is the conference record-done counterpart of event 7.
      /// </summary>
      private static void cb_On_RecvConfAudioRecordDone(int conf, int doneReason, string dtmfBuffer)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 30,
          ChanID = conf,
          Param0 = Convert.ToString(doneReason),
          Param1 = dtmfBuffer
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 31 is the conference status counterpart of event 8, with the offset as text in
      /// Param2.
      /// </summary>
      private static void cb_On_RecvConfAudioStatus(int conf, int resType, int statusCode, uint OffsetByte)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 31,
          ChanID = conf,
          Param0 = Convert.ToString(resType),
          Param1 = Convert.ToString(statusCode),
          Param2 = Convert.ToString(OffsetByte)
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 32 carries only the channel.
      /// </summary>
      private static void cb_On_RecvSessionProgress(int ch)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 32,
          ChanID = ch
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 33 carries the detected frequency as text.
      /// </summary>
      private static void cb_On_RecvToneDetected(int ch, int freq)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event();
        gtapiEvent.EventID = 33;
        gtapiEvent.ChanID = ch;
        gtapiEvent.Param0 = freq.ToString();
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 34 carries the message code as text and the text unchanged.
      /// </summary>
      private static void cb_On_RecvMessageTextDelivered(int ch, int msg_code, string msg_txt)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event();
        gtapiEvent.EventID = 34;
        gtapiEvent.ChanID = ch;
        gtapiEvent.Param0 = msg_code.ToString();
        gtapiEvent.Param1 = msg_txt;
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 36 stores the direction in ChanID, and the ports and length as text. The SIP message
      /// itself passes as the string received.
      /// </summary>
      private static void cb_On_SIPMsg(int dir, string src_ip, ushort src_port, string dest_ip, ushort dest_port, string msg, int len)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event();
        gtapiEvent.EventID = 36;
        gtapiEvent.ChanID = dir;
        gtapiEvent.Param0 = src_ip;
        gtapiEvent.Param1 = src_port.ToString();
        gtapiEvent.Param2 = dest_ip;
        gtapiEvent.Param3 = dest_port.ToString();
        gtapiEvent.Param4 = msg;
        gtapiEvent.Param5 = len.ToString();
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Event 37 is the extended offer. Param0 to Param5 match event 2, and the original SIP text
      /// and the three reserved strings fill Param6 to Param9.
      /// </summary>
      private static void cb_On_RecvOfferedEx(int ch, string sCaller, string sCallee, string sDestAddr, string sViaAddr, string sFromIP, ushort nFromPort, string sOrgSIPTxt, string sReserved1, string sReserved2, string sReserved3)
      {
        GTAPI_Event gtapiEvent = new GTAPI_Event
        {
          EventID = 37,
          ChanID = ch,
          Param0 = sCaller,
          Param1 = sCallee,
          Param2 = sDestAddr,
          Param3 = sViaAddr,
          Param4 = sFromIP,
          Param5 = Convert.ToString(nFromPort),
          Param6 = sOrgSIPTxt,
          Param7 = sReserved1,
          Param8 = sReserved2,
          Param9 = sReserved3
        };
        if (GTAPIEnv.g_Env == null)
          return;
        lock (GTAPIEnv.g_Env.m_eventQueue)
        {
          GTAPIEnv.g_Env.m_eventQueue.Enqueue(gtapiEvent);
        }
      }

      /// <summary>
      /// Order matters here. All delegates and the queue exist before g_Env is published, and g_Env
      /// is set before GTAPI_Create_Env, so a callback that fires during creation or registration
      /// finds a usable queue. Calling this again builds new delegates and a new, empty queue, so
      /// events still waiting in the old queue are never dispatched.
      /// </summary>
      public void CreateEnv()
      {
        this.m_cbOn_RecvConnected = new GTAPIEnv.GTAPI_CB_On_RecvConnected(GTAPIEnv.cb_On_RecvConnected);
        this.m_cbOn_RecvOffered = new GTAPIEnv.GTAPI_CB_On_RecvOffered(GTAPIEnv.cb_On_RecvOffered);
        this.m_cbOn_RecvOfferedEx = new GTAPIEnv.GTAPI_CB_On_RecvOfferedEx(GTAPIEnv.cb_On_RecvOfferedEx);
        this.m_cbOn_RecvDialing = new GTAPIEnv.GTAPI_CB_On_RecvDialing(GTAPIEnv.cb_On_RecvDialing);
        this.m_cbOn_RecvRinging = new GTAPIEnv.GTAPI_CB_On_RecvRinging(GTAPIEnv.cb_On_RecvRinging);
        this.m_cbOn_RecvIdle = new GTAPIEnv.GTAPI_CB_On_RecvIdle(GTAPIEnv.cb_On_RecvIdle);
        this.m_cbOn_RecvSessionProgress = new GTAPIEnv.GTAPI_CB_On_RecvSessionProgress(GTAPIEnv.cb_On_RecvSessionProgress);
        this.m_cbOn_RecvAudioPlayDone = new GTAPIEnv.GTAPI_CB_On_RecvAudioPlayDone(GTAPIEnv.cb_On_RecvAudioPlayDone);
        this.m_cbOn_RecvAudioRecordDone = new GTAPIEnv.GTAPI_CB_On_RecvAudioRecordDone(GTAPIEnv.cb_On_RecvAudioRecordDone);
        this.m_cbOn_RecvAudioStatus = new GTAPIEnv.GTAPI_CB_On_RecvAudioStatus(GTAPIEnv.cb_On_RecvAudioStatus);
        this.m_cbOn_RecvDTMFDone = new GTAPIEnv.GTAPI_CB_On_RecvDTMFDone(GTAPIEnv.cb_On_RecvDTMFDone);
        this.m_cbOn_RecvDTMFKeyDown = new GTAPIEnv.GTAPI_CB_On_RecvDTMFKeyDown(GTAPIEnv.cb_On_RecvDTMFKeyDown);
        this.m_cbOn_RecvDTMFKeyUp = new GTAPIEnv.GTAPI_CB_On_RecvDTMFKeyUp(GTAPIEnv.cb_On_RecvDTMFKeyUp);
        this.m_cbOn_RecvStatus = new GTAPIEnv.GTAPI_CB_On_RecvStatus(GTAPIEnv.cb_On_RecvStatus);
        this.m_cbOn_RecvRegStatus = new GTAPIEnv.GTAPI_CB_On_RecvRegStatus(GTAPIEnv.cb_On_RecvRegStatus);
        this.m_cbOn_RecvError = new GTAPIEnv.GTAPI_CB_On_RecvError(GTAPIEnv.cb_On_RecvError);
        this.m_cbOn_RecvHolding = new GTAPIEnv.GTAPI_CB_On_RecvHolding(GTAPIEnv.cb_On_RecvHolding);
        this.m_cbOn_RecvTransfering = new GTAPIEnv.GTAPI_CB_On_RecvTransfering(GTAPIEnv.cb_On_RecvTransfering);
        this.m_cbOn_RecvNotifySimpleMsgSummary = new GTAPIEnv.GTAPI_CB_On_RecvNotifySimpleMsgSummary(GTAPIEnv.cb_On_RecvNotifySimpleMsgSummary);
        this.m_cbOn_Timer = new GTAPIEnv.GTAPI_CB_On_Timer(GTAPIEnv.cb_On_Timer);
        this.m_cbOn_RTPRawPacket = new GTAPIEnv.GTAPI_CB_On_RTPRawPacket(GTAPIEnv.cb_On_RTPRawPacket);
        this.m_cbOn_RecvRTPPacket = new GTAPIEnv.GTAPI_CB_On_RecvRTPPacket(GTAPIEnv.cb_On_RecvRTPPacket);
        this.m_cbOn_SentRTPPacket = new GTAPIEnv.GTAPI_CB_On_SentRTPPacket(GTAPIEnv.cb_On_SentRTPPacket);
        this.m_cbOn_CaptureDXAudio = new GTAPIEnv.GTAPI_CB_On_CaptureDXAudio(GTAPIEnv.cb_On_CaptureDXAudio);
        this.m_cbOn_RenderDXAudio = new GTAPIEnv.GTAPI_CB_On_RenderDXAudio(GTAPIEnv.cb_On_RenderDXAudio);
        this.m_cbOn_ProxyUserRegistered = new GTAPIEnv.GTAPI_CB_On_ProxyUserRegistered(GTAPIEnv.cb_On_ProxyUserRegistered);
        this.m_cbOn_ProxyCallTransaction = new GTAPIEnv.GTAPI_CB_On_ProxyCallTransaction(GTAPIEnv.cb_On_ProxyCallTransaction);
        this.m_cbOn_ProxyNewCallSession = new GTAPIEnv.GTAPI_CB_On_ProxyNewCallSession(GTAPIEnv.cb_On_ProxyNewCallSession);
        this.m_cbOn_ProxyCallSessionStatus = new GTAPIEnv.GTAPI_CB_On_ProxyCallSessionStatus(GTAPIEnv.cb_On_ProxyCallSessionStatus);
        this.m_cbOn_RecvSubscribeStatus = new GTAPIEnv.GTAPI_CB_On_RecvSubscribeStatus(GTAPIEnv.cb_On_RecvSubscribeStatus);
        this.m_cbOn_RecvNotifyPresence = new GTAPIEnv.GTAPI_CB_On_RecvNotifyPresence(GTAPIEnv.cb_On_RecvNotifyPresence);
        this.m_cbOn_RecvMessageText = new GTAPIEnv.GTAPI_CB_On_RecvMessageText(GTAPIEnv.cb_On_RecvMessageText);
        this.m_cbOn_RecvMessageTextDelivered = new GTAPIEnv.GTAPI_CB_On_RecvMessageTextDelivered(GTAPIEnv.cb_On_RecvMessageTextDelivered);
        this.m_cbOn_VoiceActivityDetected = new GTAPIEnv.GTAPI_CB_On_VoiceActivityDetected(GTAPIEnv.cb_On_VoiceActivityDetected);
        this.m_cbOn_DetectHumanVoiceDone = new GTAPIEnv.GTAPI_CB_On_DetectHumanVoiceDone(GTAPIEnv.cb_On_DetectHumanVoiceDone);
        this.m_cbOn_RecvNoAudio = new GTAPIEnv.GTAPI_CB_On_RecvNoAudio(GTAPIEnv.cb_On_RecvNoAudio);
        this.m_cbOn_RecvDXAudioStatus = new GTAPIEnv.GTAPI_CB_On_RecvDXAudioStatus(GTAPIEnv.cb_On_RecvDXAudioStatus);
        this.m_cbOn_RecvConfAudioPlayDone = new GTAPIEnv.GTAPI_CB_On_RecvConfAudioPlayDone(GTAPIEnv.cb_On_RecvConfAudioPlayDone);
        this.m_cbOn_RecvConfAudioRecordDone = new GTAPIEnv.GTAPI_CB_On_RecvConfAudioRecordDone(GTAPIEnv.cb_On_RecvConfAudioRecordDone);
        this.m_cbOn_RecvConfAudioStatus = new GTAPIEnv.GTAPI_CB_On_RecvConfAudioStatus(GTAPIEnv.cb_On_RecvConfAudioStatus);
        this.m_cbOn_RecvToneDetected = new GTAPIEnv.GTAPI_CB_On_RecvToneDetected(GTAPIEnv.cb_On_RecvToneDetected);
        this.m_cbOn_SIPMsg = new GTAPIEnv.GTAPI_CB_On_SIPMsg(GTAPIEnv.cb_On_SIPMsg);
        // The queue must exist before g_Env points here. The callbacks lock on g_Env.m_eventQueue,
        // and locking on a null reference throws ArgumentNullException inside the callback.
        this.m_eventQueue = new Queue<GTAPI_Event>();
        GTAPIEnv.g_Env = this;
        GTAPIEnv.GTAPI_Create_Env();
        // Registration follows GTAPI_Create_Env. Every field passed here was assigned above, so no
        // null delegate reaches native code.
        GTAPIEnv.GTAPI_SetCB_On_RecvConnected(this.m_cbOn_RecvConnected);
        GTAPIEnv.GTAPI_SetCB_On_RecvOffered(this.m_cbOn_RecvOffered);
        GTAPIEnv.GTAPI_SetCB_On_RecvOfferedEx(this.m_cbOn_RecvOfferedEx);
        GTAPIEnv.GTAPI_SetCB_On_RecvDialing(this.m_cbOn_RecvDialing);
        GTAPIEnv.GTAPI_SetCB_On_RecvRinging(this.m_cbOn_RecvRinging);
        GTAPIEnv.GTAPI_SetCB_On_RecvSessionProgress(this.m_cbOn_RecvSessionProgress);
        GTAPIEnv.GTAPI_SetCB_On_RecvIdle(this.m_cbOn_RecvIdle);
        GTAPIEnv.GTAPI_SetCB_On_RecvAudioPlayDone(this.m_cbOn_RecvAudioPlayDone);
        GTAPIEnv.GTAPI_SetCB_On_RecvAudioRecordDone(this.m_cbOn_RecvAudioRecordDone);
        GTAPIEnv.GTAPI_SetCB_On_RecvAudioStatus(this.m_cbOn_RecvAudioStatus);
        GTAPIEnv.GTAPI_SetCB_On_RecvDTMFDone(this.m_cbOn_RecvDTMFDone);
        GTAPIEnv.GTAPI_SetCB_On_RecvDTMFKeyDown(this.m_cbOn_RecvDTMFKeyDown);
        GTAPIEnv.GTAPI_SetCB_On_RecvDTMFKeyUp(this.m_cbOn_RecvDTMFKeyUp);
        GTAPIEnv.GTAPI_SetCB_On_RecvStatus(this.m_cbOn_RecvStatus);
        GTAPIEnv.GTAPI_SetCB_On_RecvRegStatus(this.m_cbOn_RecvRegStatus);
        GTAPIEnv.GTAPI_SetCB_On_RecvError(this.m_cbOn_RecvError);
        GTAPIEnv.GTAPI_SetCB_On_RecvHolding(this.m_cbOn_RecvHolding);
        GTAPIEnv.GTAPI_SetCB_On_RecvTransfering(this.m_cbOn_RecvTransfering);
        GTAPIEnv.GTAPI_SetCB_On_RecvNotifySimpleMsgSummary(this.m_cbOn_RecvNotifySimpleMsgSummary);
        GTAPIEnv.GTAPI_SetCB_On_Timer(this.m_cbOn_Timer);
        GTAPIEnv.GTAPI_SetCB_On_RTPRawPacket(this.m_cbOn_RTPRawPacket);
        GTAPIEnv.GTAPI_SetCB_On_RecvRTPPacket(this.m_cbOn_RecvRTPPacket);
        GTAPIEnv.GTAPI_SetCB_On_SentRTPPacket(this.m_cbOn_SentRTPPacket);
        GTAPIEnv.GTAPI_SetCB_On_CaptureDXAudio(this.m_cbOn_CaptureDXAudio);
        GTAPIEnv.GTAPI_SetCB_On_RenderDXAudio(this.m_cbOn_RenderDXAudio);
        GTAPIEnv.GTAPI_SetCB_On_ProxyUserRegistered(this.m_cbOn_ProxyUserRegistered);
        GTAPIEnv.GTAPI_SetCB_On_ProxyCallTransaction(this.m_cbOn_ProxyCallTransaction);
        GTAPIEnv.GTAPI_SetCB_On_ProxyNewCallSession(this.m_cbOn_ProxyNewCallSession);
        GTAPIEnv.GTAPI_SetCB_On_ProxyCallSessionStatus(this.m_cbOn_ProxyCallSessionStatus);
        GTAPIEnv.GTAPI_SetCB_On_RecvSubscribeStatus(this.m_cbOn_RecvSubscribeStatus);
        GTAPIEnv.GTAPI_SetCB_On_RecvNotifyPresence(this.m_cbOn_RecvNotifyPresence);
        GTAPIEnv.GTAPI_SetCB_On_RecvMessageText(this.m_cbOn_RecvMessageText);
        GTAPIEnv.GTAPI_SetCB_On_RecvMessageTextDelivered(this.m_cbOn_RecvMessageTextDelivered);
        GTAPIEnv.GTAPI_SetCB_On_VoiceActivityDetected(this.m_cbOn_VoiceActivityDetected);
        GTAPIEnv.GTAPI_SetCB_On_DetectHumanVoiceDone(this.m_cbOn_DetectHumanVoiceDone);
        GTAPIEnv.GTAPI_SetCB_On_RecvNoAudio(this.m_cbOn_RecvNoAudio);
        GTAPIEnv.GTAPI_SetCB_On_RecvDXAudioStatus(this.m_cbOn_RecvDXAudioStatus);
        GTAPIEnv.GTAPI_SetCB_On_RecvConfAudioPlayDone(this.m_cbOn_RecvConfAudioPlayDone);
        GTAPIEnv.GTAPI_SetCB_On_RecvConfAudioRecordDone(this.m_cbOn_RecvConfAudioRecordDone);
        GTAPIEnv.GTAPI_SetCB_On_RecvConfAudioStatus(this.m_cbOn_RecvConfAudioStatus);
        GTAPIEnv.GTAPI_SetCB_On_RecvToneDetected(this.m_cbOn_RecvToneDetected);
        GTAPIEnv.GTAPI_SetCB_On_SIPMsg(this.m_cbOn_SIPMsg);
      }

      /// <summary>
      /// Native teardown comes first. Then g_Env is cleared so later callbacks drop their events,
      /// and the queue reference is released, discarding anything not yet processed.
      /// ProcessGTAPIEvent returns at once after this because its null checks fail. The m_cbOn_*
      /// fields stay assigned, so the delegates remain reachable.
      /// </summary>
      public void DestroyEnv()
      {
        GTAPIEnv.GTAPI_Destroy_Env();
        GTAPIEnv.g_Env = null;
        this.m_eventQueue = null;
      }

      /// <summary>
      /// Instance wrapper for the public static import of the same name.
      /// </summary>
      public void SetMainWnd(IntPtr wnd)
      {
        GTAPIEnv.GTAPI_SetMainWnd(wnd);
      }

      /// <summary>
      /// Each call handles only the events that were queued when it took the lock; events that
      /// arrive during dispatch wait for the next call, so callers need to call it repeatedly.
      /// Handlers run on the calling thread and through g_Env, not necessarily this instance. A
      /// handler that takes over two seconds is logged with its event ID and channel.
      /// </summary>
      public void ProcessGTAPIEvent()
      {
        // Returns at once before CreateEnv or after DestroyEnv, when the queue or g_Env is null.
        if (this.m_eventQueue == null || GTAPIEnv.g_Env == null)
          return;
        GTAPI_Event gtapiEvent = null;
        Queue<GTAPI_Event> localQueue = new Queue<GTAPI_Event>();
        Queue<GTAPI_Event> eventQueue = this.m_eventQueue;
        // The lock is held only while events move into localQueue, so native callbacks can keep
        // enqueueing while handlers run instead of blocking on them. Null entries are skipped.
        lock (eventQueue)
        {
          while (this.m_eventQueue.Count > 0)
          {
            gtapiEvent = this.m_eventQueue.Dequeue();
            if (gtapiEvent != null)
              localQueue.Enqueue(gtapiEvent);
          }
        }
        try
        {
        while (localQueue.Count > 0)
        {
          gtapiEvent = localQueue.Dequeue();
          if (gtapiEvent != null)
          {
            DateTime handlerStart = DateTime.Now;
            // Dispatch is by EventID. Numeric fields stored as text are parsed back with Convert,
            // which throws on text that does not parse, and that exception takes the catch path
            // below. An ID with no case is dropped without any trace.
            switch (gtapiEvent.EventID)
            {
              case 1:
                GTAPIEnv.g_Env.On_RecvConnected(gtapiEvent.ChanID);
                break;
              // The port goes back from text to ushort. A null Param5 gives 0, because
              // Convert.ToUInt16 treats a null string as zero.
              case 2:
                GTAPIEnv.g_Env.On_RecvOffered(gtapiEvent.ChanID, gtapiEvent.Param0, gtapiEvent.Param1, gtapiEvent.Param2, gtapiEvent.Param3, gtapiEvent.Param4, Convert.ToUInt16(gtapiEvent.Param5));
                break;
              // Listed out of numeric order. A switch matches by value, so the position of a case
              // has no effect.
              case 37:
                GTAPIEnv.g_Env.On_RecvOfferedEx(gtapiEvent.ChanID, gtapiEvent.Param0, gtapiEvent.Param1, gtapiEvent.Param2, gtapiEvent.Param3, gtapiEvent.Param4, Convert.ToUInt16(gtapiEvent.Param5), gtapiEvent.Param6, gtapiEvent.Param7, gtapiEvent.Param8, gtapiEvent.Param9);
                break;
              case 3:
                GTAPIEnv.g_Env.On_RecvDialing(gtapiEvent.ChanID, gtapiEvent.Param0, gtapiEvent.Param1);
                break;
              case 4:
                GTAPIEnv.g_Env.On_RecvRinging(gtapiEvent.ChanID);
                break;
              case 5:
                GTAPIEnv.g_Env.On_RecvIdle(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0), gtapiEvent.Param1);
                break;
              case 6:
                GTAPIEnv.g_Env.On_RecvAudioPlayDone(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0), gtapiEvent.Param1);
                break;
              case 7:
                GTAPIEnv.g_Env.On_RecvAudioRecordDone(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0), gtapiEvent.Param1);
                break;
              case 8:
                GTAPIEnv.g_Env.On_RecvAudioStatus(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0), Convert.ToInt32(gtapiEvent.Param1), Convert.ToUInt32(gtapiEvent.Param2));
                break;
              case 9:
                GTAPIEnv.g_Env.On_RecvDTMFDone(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0), gtapiEvent.Param1);
                break;
              case 10:
                GTAPIEnv.g_Env.On_RecvDTMFKeyDown(gtapiEvent.ChanID, Convert.ToByte(gtapiEvent.Param0), Convert.ToUInt32(gtapiEvent.Param1));
                break;
              case 11:
                GTAPIEnv.g_Env.On_RecvDTMFKeyUp(gtapiEvent.ChanID, Convert.ToByte(gtapiEvent.Param0), Convert.ToUInt32(gtapiEvent.Param1));
                break;
              // ChanID is not used here. The range and status come from Param0 to Param2.
              case 12:
                GTAPIEnv.g_Env.On_RecvStatus(Convert.ToInt32(gtapiEvent.Param0), Convert.ToInt32(gtapiEvent.Param1), Convert.ToInt32(gtapiEvent.Param2));
                break;
              case 13:
                GTAPIEnv.g_Env.On_RecvRegStatus(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0), Convert.ToInt32(gtapiEvent.Param1));
                break;
              case 14:
                GTAPIEnv.g_Env.On_RecvError(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0));
                break;
              case 15:
                GTAPIEnv.g_Env.On_RecvHolding(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0));
                break;
              case 16:
                GTAPIEnv.g_Env.On_RecvTransfering(gtapiEvent.ChanID, gtapiEvent.Param0, gtapiEvent.Param1, gtapiEvent.Param2, gtapiEvent.Param3);
                break;
              case 17:
                GTAPIEnv.g_Env.On_RecvNotifySimpleMsgSummary(gtapiEvent.Param0, gtapiEvent.Param1, gtapiEvent.Param2);
                break;
              case 18:
                GTAPIEnv.g_Env.On_Timer(gtapiEvent.ChanID);
                break;
              // The slots go back in handler order: Param4 is org_contact, Param9 is
              // mapped_contact and Param5 is the user agent name, and ChanID is converted back to
              // the source port as the last argument.
              case 19:
                GTAPIEnv.g_Env.On_ProxyUserRegistered(Convert.ToUInt32(gtapiEvent.Param0), gtapiEvent.Param1, Convert.ToUInt32(gtapiEvent.Param2), Convert.ToUInt32(gtapiEvent.Param3), gtapiEvent.Param4, gtapiEvent.Param9, gtapiEvent.Param5, Convert.ToInt32(gtapiEvent.Param6), gtapiEvent.Param7, gtapiEvent.Param8, gtapiEvent.Param10, Convert.ToUInt16(gtapiEvent.ChanID));
                break;
              // ChanID is passed as result_code, the second-to-last argument, with the result text
              // after it.
              case 20:
                GTAPIEnv.g_Env.On_ProxyCallTransaction(Convert.ToUInt32(gtapiEvent.Param0), Convert.ToUInt32(gtapiEvent.Param1), gtapiEvent.Param2, gtapiEvent.Param3, gtapiEvent.Param4, gtapiEvent.Param5, gtapiEvent.Param6, Convert.ToUInt32(gtapiEvent.Param7), Convert.ToUInt32(gtapiEvent.Param8), Convert.ToInt32(gtapiEvent.Param9), gtapiEvent.ChanID, gtapiEvent.Param10);
                break;
              case 21:
                GTAPIEnv.g_Env.On_ProxyCallSessionStatus(Convert.ToUInt32(gtapiEvent.Param0), Convert.ToUInt32(gtapiEvent.Param1), Convert.ToUInt32(gtapiEvent.Param2), Convert.ToUInt32(gtapiEvent.Param3), Convert.ToInt32(gtapiEvent.Param4), gtapiEvent.Param5, gtapiEvent.Param6, gtapiEvent.Param7, gtapiEvent.Param8, gtapiEvent.Param9);
                break;
              case 22:
                GTAPIEnv.g_Env.On_RecvSubscribeStatus(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0), Convert.ToInt32(gtapiEvent.Param1));
                break;
              case 23:
                GTAPIEnv.g_Env.On_RecvNotifyPresence(gtapiEvent.ChanID, gtapiEvent.Param0, gtapiEvent.Param1, gtapiEvent.Param2);
                break;
              case 24:
                GTAPIEnv.g_Env.On_RecvMessageText(gtapiEvent.ChanID, gtapiEvent.Param0, gtapiEvent.Param1, gtapiEvent.Param2, gtapiEvent.Param3, gtapiEvent.Param4);
                break;
              case 25:
                GTAPIEnv.g_Env.On_VoiceActivityDetected(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0), Convert.ToInt32(gtapiEvent.Param1), Convert.ToInt32(gtapiEvent.Param2), Convert.ToUInt32(gtapiEvent.Param3));
                break;
              case 26:
                GTAPIEnv.g_Env.On_DetectHumanVoiceDone(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0));
                break;
              case 27:
                GTAPIEnv.g_Env.On_RecvNoAudio(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0));
                break;
              case 28:
                GTAPIEnv.g_Env.On_RecvDXAudioStatus(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0), gtapiEvent.Param1);
                break;
              case 29:
                GTAPIEnv.g_Env.On_RecvConfAudioPlayDone(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0), gtapiEvent.Param1);
                break;
              case 30:
                GTAPIEnv.g_Env.On_RecvConfAudioRecordDone(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0), gtapiEvent.Param1);
                break;
              case 31:
                GTAPIEnv.g_Env.On_RecvConfAudioStatus(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0), Convert.ToInt32(gtapiEvent.Param1), Convert.ToUInt32(gtapiEvent.Param2));
                break;
              case 32:
                GTAPIEnv.g_Env.On_RecvSessionProgress(gtapiEvent.ChanID);
                break;
              case 33:
                GTAPIEnv.g_Env.On_RecvToneDetected(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0));
                break;
              case 34:
                GTAPIEnv.g_Env.On_RecvMessageTextDelivered(gtapiEvent.ChanID, Convert.ToInt32(gtapiEvent.Param0), gtapiEvent.Param1);
                break;
              // The address the handler returns is sent to native code with the same pid and sid,
              // parsed again from Param0 and Param1.
              case 35:
                string sessionAddr = GTAPIEnv.g_Env.On_ProxyNewCallSession(Convert.ToUInt32(gtapiEvent.Param0), Convert.ToUInt32(gtapiEvent.Param1), gtapiEvent.Ptr0, gtapiEvent.Param3, gtapiEvent.Param4, gtapiEvent.Param5, gtapiEvent.Param6, gtapiEvent.Param7, gtapiEvent.Param8, Convert.ToUInt16(gtapiEvent.Param9), gtapiEvent.Param10 == "1");
                GTAPIEnv.GTAPI_ProxySetNewCallSessionAddr(Convert.ToUInt32(gtapiEvent.Param0), Convert.ToUInt32(gtapiEvent.Param1), sessionAddr);
                break;
              // ChanID is passed back as the direction, and the ports and length are parsed from
              // text.
              case 36:
                GTAPIEnv.g_Env.On_SIPMsg(gtapiEvent.ChanID, gtapiEvent.Param0, Convert.ToUInt16(gtapiEvent.Param1), gtapiEvent.Param2, Convert.ToUInt16(gtapiEvent.Param3), gtapiEvent.Param4, Convert.ToInt32(gtapiEvent.Param5));
                break;
            }
            // The elapsed time covers only this event's handler. Above 2.0 seconds a trace line is
            // written, and the handler's result is unaffected.
            TimeSpan timeSpan = DateTime.Now - handlerStart;
            if (timeSpan.TotalSeconds > 2.0)
              this.LOG_Trace(1, "GTAPIASM::ProcessGTAPIEvent spent " + timeSpan.TotalSeconds.ToString() + " seconds on event " + gtapiEvent.EventID.ToString() + " channel id " + gtapiEvent.ChanID.ToString());
          }
        }
        }
        catch
        {
          // A handler threw. The events drained with it but not yet raised go back to the front of
          // the shared queue, so the next call raises them, and the exception goes on to the caller.
          lock (eventQueue)
          {
            // New events that arrived in the meantime are first moved behind the unprocessed ones,
            // so after the swap the shared queue holds the older events in front, in their
            // original order. The event whose handler threw was already dequeued and is not put
            // back.
            while (eventQueue.Count > 0)
              localQueue.Enqueue(eventQueue.Dequeue());
            while (localQueue.Count > 0)
              eventQueue.Enqueue(localQueue.Dequeue());
          }
          throw;
        }
      }

      /// <summary>
      /// Returns null for a negative index, for an index at or beyond the native channel count, for
      /// an index past the current array, or when StopServer has dropped the array. Callers that
      /// dereference the result must pass a valid channel.
      /// </summary>
      public GTAPIChan GetChannel(int idx)
      {
        // GetChannelCount is called on each lookup, so every channel access crosses into native
        // code before the array itself is checked.
        if (idx < 0 || idx >= this.GetChannelCount() || this.m_pChans == null || idx >= this.m_pChans.Length)
          return null;
        return this.m_pChans[idx];
      }

      /// <summary>
      /// These delegate types mirror the native callback signatures. They carry no
      /// calling-convention attribute, so the marshaler uses the platform default, and string
      /// parameters arrive as ANSI text copied into managed strings.
      /// </summary>
      private delegate void GTAPI_CB_On_CaptureDXAudio(int ch, int fmt, IntPtr buf, int buflen, ushort seq, uint timestamp, IntPtr pSysTime);

      private delegate void GTAPI_CB_On_DetectHumanVoiceDone(int ch, int result);

      private delegate void GTAPI_CB_On_ProxyCallSessionStatus(uint pid, uint sid, ulong sbegin, ulong send, int status, string szFrom, string szTo, string szURI, string szVia, string szRealContact);

      private delegate void GTAPI_CB_On_ProxyCallTransaction(uint pid, uint sid, string szFrom, string szTo, string szUri, string szVia, string szRealContact, ulong t_start, ulong t_end, int session_status, int result_code, string result_txt);

      /// <summary>
      /// The only callback type with a result. The returned string is marshaled back to native code
      /// as ANSI text. bCredit is an int here, which the callback turns into "1" or "0" and the
      /// dispatcher turns into a bool.
      /// </summary>
      private delegate string GTAPI_CB_On_ProxyNewCallSession(uint pid, uint sid, IntPtr msg, string authid, string fromid, string toid, string suri, string via, string saddr, ushort nport, int bCredit);

      private delegate void GTAPI_CB_On_ProxyUserRegistered(uint pid, string username, ulong tnow, uint exp_sec, string org_contact, string mapped_contact, string szUAName, int UANatType, string from_id, string to_id, string src_ip, ushort src_port);

      private delegate void GTAPI_CB_On_RTPRawPacket(int ch, int dir, IntPtr rawData, int dataLen, string senderAddr, ushort senderPort, uint tick);

      private delegate void GTAPI_CB_On_RecvAudioPlayDone(int ch, int doneReason, string dtmfBuffer);

      private delegate void GTAPI_CB_On_RecvAudioRecordDone(int ch, int doneReason, string dtmfBuffer);

      private delegate void GTAPI_CB_On_RecvAudioStatus(int ch, int resType, int statusCode, uint OffsetByte);

      private delegate void GTAPI_CB_On_RecvConfAudioPlayDone(int conf, int doneReason, string dtmfBuffer);

      private delegate void GTAPI_CB_On_RecvConfAudioRecordDone(int conf, int doneReason, string dtmfBuffer);

      private delegate void GTAPI_CB_On_RecvConfAudioStatus(int conf, int resType, int statusCode, uint OffsetByte);

      private delegate void GTAPI_CB_On_RecvConnected(int ch);

      private delegate void GTAPI_CB_On_RecvDTMFDone(int ch, int doneReason, string dtmfBuf);

      private delegate void GTAPI_CB_On_RecvDTMFKeyDown(int ch, byte keyValue, uint ticks);

      private delegate void GTAPI_CB_On_RecvDTMFKeyUp(int ch, byte keyValue, uint ticks);

      private delegate void GTAPI_CB_On_RecvDXAudioStatus(int ch, int status, string fn);

      private delegate void GTAPI_CB_On_RecvDialing(int ch, string sCaller, string sCallee);

      private delegate void GTAPI_CB_On_RecvError(int ch, int errCode);

      private delegate void GTAPI_CB_On_RecvHolding(int ch, int hold_on);

      private delegate void GTAPI_CB_On_RecvIdle(int ch, int code, string desc);

      private delegate void GTAPI_CB_On_RecvMessageText(int ch, string sFrom, string sTo, string sDestAddr, string sViaAddr, string sContent);

      private delegate void GTAPI_CB_On_RecvMessageTextDelivered(int ch, int msg_code, string msg_txt);

      private delegate void GTAPI_CB_On_RecvNoAudio(int ch, int reserved);

      private delegate void GTAPI_CB_On_RecvNotifyPresence(int id, string subscription_state, string content_type, string content_info);

      private delegate void GTAPI_CB_On_RecvNotifySimpleMsgSummary(string sMsgWaiting, string sMsgAccount, string sVoiceMsg);

      private delegate void GTAPI_CB_On_RecvOffered(int ch, string sCaller, string sCallee, string sDestAddr, string sViaAddr, string sFromIP, ushort nFromPort);

      private delegate void GTAPI_CB_On_RecvOfferedEx(int ch, string sCaller, string sCallee, string sDestAddr, string sViaAddr, string sFromIP, ushort nFromPort, string sOrgSIPTxt, string sReserved1, string sReserved2, string sReserved3);

      private delegate void GTAPI_CB_On_RecvRTPPacket(int ch, int fmt, IntPtr buf, int buflen, ushort seq, uint timestamp, IntPtr pSysTime);

      private delegate void GTAPI_CB_On_RecvRegStatus(int user_id, int status, int regtime);

      private delegate void GTAPI_CB_On_RecvRinging(int ch);

      private delegate void GTAPI_CB_On_RecvSessionProgress(int ch);

      private delegate void GTAPI_CB_On_RecvStatus(int chBegin, int chEnd, int chStatus);

      private delegate void GTAPI_CB_On_RecvSubscribeStatus(int id, int status, int regtime);

      private delegate void GTAPI_CB_On_RecvToneDetected(int ch, int freq);

      private delegate void GTAPI_CB_On_RecvTransfering(int ch, string sAddr, string sReplaceCallID, string sReplaceFromTag, string sReplaceToTag);

      private delegate void GTAPI_CB_On_RenderDXAudio(int ch, int fmt, IntPtr buf, int buflen, ushort seq, uint timestamp, IntPtr pSysTime);

      private delegate void GTAPI_CB_On_SIPMsg(int dir, string src_ip, ushort src_port, string dest_ip, ushort dest_port, string msg, int len);

      private delegate void GTAPI_CB_On_SentRTPPacket(int ch, int fmt, IntPtr buf, int buflen, ushort seq, uint timestamp, IntPtr pSysTime);

      private delegate void GTAPI_CB_On_Timer(int ch);

      private delegate void GTAPI_CB_On_VoiceActivityDetected(int ch, int voice_dir, int voice_on, int level, uint reserved);
    }
}
