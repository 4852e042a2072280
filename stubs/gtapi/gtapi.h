/* gtapi.h - shared declarations of the plain stand-in for the vendor's native SIP and media engine
 * (GTAPI.DLL), built into libgtapi.so from gtapi.c (environment, config, channels, media, timers, TCP
 * commands, the worker thread) and sip.c (SIP over UDP). See gtapi.c for what the stand-in leaves out. */
#ifndef GTAPI_H
#define GTAPI_H

#include <pthread.h>
#include <stdint.h>
#include <netinet/in.h>
#include <sys/socket.h>
#include <arpa/inet.h>

extern pthread_mutex_t g_mu;   /* recursive; guards all state of both files */
extern int g_sip_sock;         /* UDP socket bound by GTAPI_StartServer on all addresses, -1 when stopped */
extern int g_nchan;            /* channel count while running, 0 when stopped */

const char *cfg_get(const char *key, const char *def);   /* config store (CFG_*) */
int cfg_get_int(const char *key, int def);
const char *keep_str(const char *s);  /* copies s into a returned-string buffer valid until the next call */
int chan_is_reserved(int ch);         /* GTAPI_ReserveChan state */

/* Callbacks kept from GTAPI_SetCB_On_<Name>, typed from the C# delegates GTAPI_CB_On_<Name>. */
#define GTAPI_CALLBACKS(X) \
  X(RecvConnected, void, (int ch)) \
  X(RecvOffered, void, (int ch, const char *sCaller, const char *sCallee, const char *sDestAddr, const char *sViaAddr, const char *sFromIP, unsigned short nFromPort)) \
  X(RecvOfferedEx, void, (int ch, const char *sCaller, const char *sCallee, const char *sDestAddr, const char *sViaAddr, const char *sFromIP, unsigned short nFromPort, const char *sOrgSIPTxt, const char *sReserved1, const char *sReserved2, const char *sReserved3)) \
  X(RecvDialing, void, (int ch, const char *sCaller, const char *sCallee)) \
  X(RecvRinging, void, (int ch)) \
  X(RecvSessionProgress, void, (int ch)) \
  X(RecvIdle, void, (int ch, int code, const char *desc)) \
  X(RecvAudioPlayDone, void, (int ch, int doneReason, const char *dtmfBuffer)) \
  X(RecvAudioRecordDone, void, (int ch, int doneReason, const char *dtmfBuffer)) \
  X(RecvAudioStatus, void, (int ch, int resType, int statusCode, unsigned OffsetByte)) \
  X(RecvDTMFDone, void, (int ch, int doneReason, const char *dtmfBuf)) \
  X(RecvDTMFKeyDown, void, (int ch, unsigned char keyValue, unsigned ticks)) \
  X(RecvDTMFKeyUp, void, (int ch, unsigned char keyValue, unsigned ticks)) \
  X(RecvStatus, void, (int chBegin, int chEnd, int chStatus)) \
  X(RecvRegStatus, void, (int user_id, int status, int regtime)) \
  X(RecvError, void, (int ch, int errCode)) \
  X(RecvHolding, void, (int ch, int hold_on)) \
  X(RecvTransfering, void, (int ch, const char *sAddr, const char *sReplaceCallID, const char *sReplaceFromTag, const char *sReplaceToTag)) \
  X(RecvNotifySimpleMsgSummary, void, (const char *sMsgWaiting, const char *sMsgAccount, const char *sVoiceMsg)) \
  X(Timer, void, (int ch)) \
  X(RTPRawPacket, void, (int ch, int dir, void *rawData, int dataLen, const char *senderAddr, unsigned short senderPort, unsigned tick)) \
  X(RecvRTPPacket, void, (int ch, int fmt, void *buf, int buflen, unsigned short seq, unsigned timestamp, void *pSysTime)) \
  X(SentRTPPacket, void, (int ch, int fmt, void *buf, int buflen, unsigned short seq, unsigned timestamp, void *pSysTime)) \
  X(CaptureDXAudio, void, (int ch, int fmt, void *buf, int buflen, unsigned short seq, unsigned timestamp, void *pSysTime)) \
  X(RenderDXAudio, void, (int ch, int fmt, void *buf, int buflen, unsigned short seq, unsigned timestamp, void *pSysTime)) \
  X(ProxyUserRegistered, void, (unsigned pid, const char *username, unsigned long long tnow, unsigned exp_sec, const char *org_contact, const char *mapped_contact, const char *szUAName, int UANatType, const char *from_id, const char *to_id, const char *src_ip, unsigned short src_port)) \
  X(ProxyCallTransaction, void, (unsigned pid, unsigned sid, const char *szFrom, const char *szTo, const char *szUri, const char *szVia, const char *szRealContact, unsigned long long t_start, unsigned long long t_end, int session_status, int result_code, const char *result_txt)) \
  X(ProxyNewCallSession, char *, (unsigned pid, unsigned sid, void *msg, const char *authid, const char *fromid, const char *toid, const char *suri, const char *via, const char *saddr, unsigned short nport, int bCredit)) \
  X(ProxyCallSessionStatus, void, (unsigned pid, unsigned sid, unsigned long long sbegin, unsigned long long send, int status, const char *szFrom, const char *szTo, const char *szURI, const char *szVia, const char *szRealContact)) \
  X(RecvSubscribeStatus, void, (int id, int status, int regtime)) \
  X(RecvNotifyPresence, void, (int id, const char *subscription_state, const char *content_type, const char *content_info)) \
  X(RecvMessageText, void, (int ch, const char *sFrom, const char *sTo, const char *sDestAddr, const char *sViaAddr, const char *sContent)) \
  X(RecvMessageTextDelivered, void, (int ch, int msg_code, const char *msg_txt)) \
  X(VoiceActivityDetected, void, (int ch, int voice_dir, int voice_on, int level, unsigned reserved)) \
  X(DetectHumanVoiceDone, void, (int ch, int result)) \
  X(RecvNoAudio, void, (int ch, int reserved)) \
  X(RecvDXAudioStatus, void, (int ch, int status, const char *fn)) \
  X(RecvConfAudioPlayDone, void, (int conf, int doneReason, const char *dtmfBuffer)) \
  X(RecvConfAudioRecordDone, void, (int conf, int doneReason, const char *dtmfBuffer)) \
  X(RecvConfAudioStatus, void, (int conf, int resType, int statusCode, unsigned OffsetByte)) \
  X(RecvToneDetected, void, (int ch, int freq)) \
  X(SIPMsg, void, (int dir, const char *src_ip, unsigned short src_port, const char *dest_ip, unsigned short dest_port, const char *msg, int len))

#define GTAPI_DECL_CB(name, ret, args) typedef ret (*cb_##name##_t) args; extern cb_##name##_t g_cb_##name;
GTAPI_CALLBACKS(GTAPI_DECL_CB)

/* A callback may be NULL (not set). ProxyNewCallSession returns a string the marshaller allocated
   (call it directly: it returns a value). */
#define RAISE(cb, ...) do { if (g_cb_##cb) g_cb_##cb(__VA_ARGS__); } while (0)

/* implemented in sip.c, called by gtapi.c */
void sip_start(void);   /* StartServer, g_mu held, after the socket is bound and g_nchan set */
void sip_stop(void);    /* StopServer / Destroy_Env, g_mu held, before the socket is closed */
void sip_packet(char *buf, int len, const struct sockaddr_in *from);  /* worker, g_mu held, per datagram (NUL-terminated at len) */
void sip_tick(void);    /* worker, g_mu held, about every 50 ms */

#endif
