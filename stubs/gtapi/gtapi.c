/* gtapi.c - a plain stand-in for the vendor's native SIP and media engine GTAPI.DLL, which can't be had
 * here. Mono loads it as libgtapi.so for DllImport("GTAPI.DLL") (dllmap in GTAPIASM.dll.config).
 * This file holds the environment, the config store, the trace file, the worker thread, channels and
 * their stored values, media, devices, timers, IP filters, registry save/load, mu-law/A-law to PCM,
 * licence calls and the TCP command server and client; sip.c holds SIP over UDP.
 * What it leaves out: there is no audio at all (no RTP, no mixing, no tone, DTMF or voice detection;
 * its one render and one capture device, "Stand-in Speaker" and "Stand-in Microphone", are silent).
 * A request that the engine pairs with a completion or status event (play, record, DTMF collection,
 * audio status, conference audio, DX audio, channel status) raises that event at once with the
 * request's own channel and values; a recording is a valid WAV file with no samples. No STUN:
 * the mapped public address is the local network address and the NAT type is 0. No licence: the
 * licence calls report none and make no key. Windows paths given by callers have '\' read as '/'. */
#define _GNU_SOURCE
#include "gtapi.h"
#include <stdio.h>
#include <stdlib.h>
#include <stddef.h>
#include <string.h>
#include <strings.h>
#include <time.h>
#include <unistd.h>
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <netinet/tcp.h>

pthread_mutex_t g_mu = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;
int g_sip_sock = -1;
int g_nchan = 0;

#define LOCK() pthread_mutex_lock(&g_mu)
#define UNLOCK() pthread_mutex_unlock(&g_mu)

/* ---- callbacks ---- */
#define GTAPI_DEF_CB(name, ret, args) cb_##name##_t g_cb_##name;
GTAPI_CALLBACKS(GTAPI_DEF_CB)

/* ---- returned strings: a small ring, so a string stays valid until the next calls ---- */
const char *keep_str(const char *s)
{
  static char *ring[8];
  static int next;
  char *p = strdup(s ? s : "");
  LOCK();
  free(ring[next]);
  ring[next] = p;
  next = (next + 1) % 8;
  UNLOCK();
  return p;
}

static char *dup_str(char *old, const char *s)
{
  free(old);
  return strdup(s ? s : "");
}

static long long now_ms(void)
{
  struct timespec ts;
  clock_gettime(CLOCK_MONOTONIC, &ts);
  return (long long)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

/* callers are Windows programs: their paths may use '\' */
static const char *fix_path(const char *p, char *buf, size_t n)
{
  size_t i;
  if (!p)
    p = "";
  for (i = 0; p[i] && i + 1 < n; i++)
    buf[i] = p[i] == '\\' ? '/' : p[i];
  buf[i] = 0;
  return buf;
}

/* ---- config store ---- */
struct kv { char *key, *val; };
static struct kv *g_cfg;
static int g_ncfg;

static struct kv *cfg_find(const char *key)
{
  int i;
  for (i = 0; key && i < g_ncfg; i++)
    if (strcasecmp(g_cfg[i].key, key) == 0)
      return &g_cfg[i];
  return NULL;
}

const char *cfg_get(const char *key, const char *def)
{
  struct kv *e;
  LOCK();
  e = cfg_find(key);
  UNLOCK();
  return e ? e->val : def;
}

int cfg_get_int(const char *key, int def)
{
  const char *v;
  int r;
  LOCK();
  v = cfg_get(key, NULL);
  r = v ? atoi(v) : def;
  UNLOCK();
  return r;
}

static void cfg_set(const char *key, const char *val)
{
  struct kv *e;
  if (!key)
    return;
  e = cfg_find(key);
  if (!e) {
    g_cfg = realloc(g_cfg, (g_ncfg + 1) * sizeof *g_cfg);
    e = &g_cfg[g_ncfg++];
    e->key = strdup(key);
    e->val = NULL;
  }
  e->val = dup_str(e->val, val);
}

static void cfg_clear(void)
{
  int i;
  for (i = 0; i < g_ncfg; i++) {
    free(g_cfg[i].key);
    free(g_cfg[i].val);
  }
  free(g_cfg);
  g_cfg = NULL;
  g_ncfg = 0;
}

void GTAPI_CFG_SetValue(const char *sKey, const char *val) { LOCK(); cfg_set(sKey, val); UNLOCK(); }

const char *GTAPI_CFG_GetValue(const char *sKey, const char *def)
{
  const char *r;
  LOCK();
  r = keep_str(cfg_get(sKey, def));
  UNLOCK();
  return r;
}

int GTAPI_CFG_GetIntValue(const char *sKey, int def) { return cfg_get_int(sKey, def); }

long long GTAPI_CFG_GetLongValue(const char *sKey, long long def)
{
  long long r;
  const char *v;
  LOCK();
  v = cfg_get(sKey, NULL);
  r = v ? strtoll(v, NULL, 10) : def;
  UNLOCK();
  return r;
}

int GTAPI_CFG_KeyExists(const char *sKey)
{
  int r;
  LOCK();
  r = cfg_find(sKey) != NULL;
  UNLOCK();
  return r;
}

void GTAPI_LOG_Trace(int nTraceLevel, const char *info)
{
  char path[4096], stamp[32];
  const char *fn;
  time_t t = time(NULL);
  FILE *f;
  LOCK();
  fn = cfg_get("gtsrv.log.filename", "");
  if (*fn && nTraceLevel <= cfg_get_int("gtsrv.log.level", 0) && (f = fopen(fix_path(fn, path, sizeof path), "a"))) {
    strftime(stamp, sizeof stamp, "%Y-%m-%d %H:%M:%S", localtime(&t));
    fprintf(f, "%s [%d] %s\n", stamp, nTraceLevel, info ? info : "");
    fclose(f);
  }
  UNLOCK();
}

static char *g_app_name;
static void *g_main_wnd;

void GTAPI_SetAppName(const char *sAppName) { LOCK(); g_app_name = dup_str(g_app_name, sAppName); UNLOCK(); }
void GTAPI_SetMainWnd(void *wnd) { LOCK(); g_main_wnd = wnd; UNLOCK(); }

/* ---- channels ---- */
#define NUSER 20
/* channel states as GTAPI_CHANNEL_STATE numbers them */
enum { ST_IDLE = 0, ST_DIALING, ST_OFFERED, ST_CONNECTED, ST_BE_HOLDED, ST_HOLDING, ST_DISCONNECTING, ST_RESERVED };

struct chan {
  int reserved, state;
  unsigned udata[NUSER];
  char *pai, *pcv, *rpid, *extra_hdr, *sip_addr, *rtp_addr, *rec_fn, *moh_root;
  int dir, audio_dir, codec, video, dx_on, dx_spk, dx_mic;
  unsigned conf_mask, dtmf_type, fmt_code, fmt_sample, fmt_bit;
  float in_level, out_level;
  long long timer_due; /* monotonic ms, 0 when no timer */
};
static struct chan *g_chans;

static struct chan *chan_get(int ch) { return ch >= 0 && ch < g_nchan ? &g_chans[ch] : NULL; }

int chan_is_reserved(int ch)
{
  struct chan *c;
  int r;
  LOCK();
  c = chan_get(ch);
  r = c && c->reserved;
  UNLOCK();
  return r;
}

static void chans_free(void)
{
  int i;
  for (i = 0; i < g_nchan; i++) {
    struct chan *c = &g_chans[i];
    free(c->pai); free(c->pcv); free(c->rpid); free(c->extra_hdr);
    free(c->sip_addr); free(c->rtp_addr); free(c->rec_fn); free(c->moh_root);
  }
  free(g_chans);
  g_chans = NULL;
  g_nchan = 0;
}

/* The call events pass through here on their way to the program, so that the channel status that
   Send_GetStatus reports follows them. */
static cb_RecvConnected_t u_RecvConnected;
static cb_RecvOffered_t u_RecvOffered;
static cb_RecvOfferedEx_t u_RecvOfferedEx;
static cb_RecvDialing_t u_RecvDialing;
static cb_RecvHolding_t u_RecvHolding;
static cb_RecvIdle_t u_RecvIdle;

static void set_state(int ch, int st) { struct chan *c = chan_get(ch); if (c) c->state = st; }

static void t_RecvConnected(int ch) { set_state(ch, ST_CONNECTED); if (u_RecvConnected) u_RecvConnected(ch); }
static void t_RecvOffered(int ch, const char *a, const char *b, const char *c, const char *d, const char *e, unsigned short p)
{ set_state(ch, ST_OFFERED); if (u_RecvOffered) u_RecvOffered(ch, a, b, c, d, e, p); }
static void t_RecvOfferedEx(int ch, const char *a, const char *b, const char *c, const char *d, const char *e, unsigned short p, const char *f, const char *g, const char *h, const char *i)
{ set_state(ch, ST_OFFERED); if (u_RecvOfferedEx) u_RecvOfferedEx(ch, a, b, c, d, e, p, f, g, h, i); }
static void t_RecvDialing(int ch, const char *a, const char *b) { set_state(ch, ST_DIALING); if (u_RecvDialing) u_RecvDialing(ch, a, b); }
static void t_RecvHolding(int ch, int hold_on)
{
  struct chan *c = chan_get(ch);
  if (c && (hold_on != 1 || c->state == ST_CONNECTED))
    c->state = hold_on == 1 ? ST_BE_HOLDED : ST_CONNECTED;
  if (u_RecvHolding) u_RecvHolding(ch, hold_on);
}
static void t_RecvIdle(int ch, int code, const char *desc) { set_state(ch, ST_IDLE); if (u_RecvIdle) u_RecvIdle(ch, code, desc); }

#define SETCB_TRACKED(name) \
  void GTAPI_SetCB_On_##name(cb_##name##_t cb) { LOCK(); u_##name = cb; g_cb_##name = cb ? t_##name : NULL; UNLOCK(); }
SETCB_TRACKED(RecvConnected)
SETCB_TRACKED(RecvOffered)
SETCB_TRACKED(RecvOfferedEx)
SETCB_TRACKED(RecvDialing)
SETCB_TRACKED(RecvHolding)
SETCB_TRACKED(RecvIdle)

/* every other callback is kept as given */
#define SETCB(name) void GTAPI_SetCB_On_##name(cb_##name##_t cb) { LOCK(); g_cb_##name = cb; UNLOCK(); }
SETCB(RecvRinging) SETCB(RecvSessionProgress) SETCB(RecvAudioPlayDone) SETCB(RecvAudioRecordDone)
SETCB(RecvAudioStatus) SETCB(RecvDTMFDone) SETCB(RecvDTMFKeyDown) SETCB(RecvDTMFKeyUp)
SETCB(RecvStatus) SETCB(RecvRegStatus) SETCB(RecvError) SETCB(RecvTransfering)
SETCB(RecvNotifySimpleMsgSummary) SETCB(Timer) SETCB(RTPRawPacket) SETCB(RecvRTPPacket)
SETCB(SentRTPPacket) SETCB(CaptureDXAudio) SETCB(RenderDXAudio) SETCB(ProxyUserRegistered)
SETCB(ProxyCallTransaction) SETCB(ProxyNewCallSession) SETCB(ProxyCallSessionStatus)
SETCB(RecvSubscribeStatus) SETCB(RecvNotifyPresence) SETCB(RecvMessageText)
SETCB(RecvMessageTextDelivered) SETCB(VoiceActivityDetected) SETCB(DetectHumanVoiceDone)
SETCB(RecvNoAudio) SETCB(RecvDXAudioStatus) SETCB(RecvConfAudioPlayDone)
SETCB(RecvConfAudioRecordDone) SETCB(RecvConfAudioStatus) SETCB(RecvToneDetected) SETCB(SIPMsg)

static void clear_callbacks(void)
{
#define GTAPI_CLEAR_CB(name, ret, args) g_cb_##name = NULL;
  GTAPI_CALLBACKS(GTAPI_CLEAR_CB)
  u_RecvConnected = NULL; u_RecvOffered = NULL; u_RecvOfferedEx = NULL;
  u_RecvDialing = NULL; u_RecvHolding = NULL; u_RecvIdle = NULL;
}

/* ---- the worker: SIP datagrams, timers and the SIP tick ---- */
static pthread_t g_worker;
static volatile int g_worker_quit;

static void fire_timers(void)
{
  long long now = now_ms();
  int i;
  for (i = 0; i < g_nchan; i++)
    if (g_chans[i].timer_due && g_chans[i].timer_due <= now) {
      g_chans[i].timer_due = 0;
      RAISE(Timer, i);
    }
}

static void *worker_main(void *arg)
{
  static char buf[65536];
  long long last_tick = now_ms(), due;
  (void)arg;
  for (;;) {
    struct pollfd pfd;
    int timeout = 50, i;
    LOCK();
    pfd.fd = g_sip_sock;
    pfd.events = POLLIN;
    for (i = 0; i < g_nchan; i++)
      if ((due = g_chans[i].timer_due) && due - now_ms() < timeout)
        timeout = due - now_ms() < 0 ? 0 : (int)(due - now_ms());
    UNLOCK();
    if (poll(&pfd, 1, timeout) < 0 && errno != EINTR)
      usleep(10000);
    LOCK();
    if (g_worker_quit) {
      UNLOCK();
      break;
    }
    for (;;) {
      struct sockaddr_in from;
      socklen_t fl = sizeof from;
      int n = recvfrom(g_sip_sock, buf, sizeof buf - 1, MSG_DONTWAIT, (struct sockaddr *)&from, &fl);
      if (n < 0)
        break;
      buf[n] = 0;
      sip_packet(buf, n, &from);
    }
    fire_timers();
    if (now_ms() - last_tick >= 50) {
      last_tick = now_ms();
      sip_tick();
    }
    UNLOCK();
  }
  return NULL;
}

static void stop_server(void)
{
  if (g_sip_sock < 0)
    return;
  g_worker_quit = 1;
  UNLOCK();
  pthread_join(g_worker, NULL);
  LOCK();
  sip_stop();
  close(g_sip_sock);
  g_sip_sock = -1;
  chans_free();
}

int GTAPI_StartServer(void)
{
  struct sockaddr_in a;
  int s, n;
  LOCK();
  if (g_sip_sock >= 0) {
    UNLOCK();
    return 1;
  }
  memset(&a, 0, sizeof a);
  a.sin_family = AF_INET;
  a.sin_addr.s_addr = htonl(INADDR_ANY);
  a.sin_port = htons((unsigned short)cfg_get_int("gtsrv.sip.ip.port", 5060));
  s = socket(AF_INET, SOCK_DGRAM, 0);
  if (s < 0 || bind(s, (struct sockaddr *)&a, sizeof a) < 0) {
    if (s >= 0)
      close(s);
    UNLOCK();
    return 0;
  }
  fcntl(s, F_SETFD, FD_CLOEXEC);
  n = cfg_get_int("gtsrv.sip.boardnum.per.server", 1) * cfg_get_int("gtsrv.sip.spannum.per.board", 1) * cfg_get_int("gtsrv.sip.channum.per.span", 1);
  g_chans = calloc(n > 0 ? n : 1, sizeof *g_chans);
  g_nchan = n > 0 ? n : 0;
  g_sip_sock = s;
  sip_start();
  g_worker_quit = 0;
  pthread_create(&g_worker, NULL, worker_main, NULL);
  UNLOCK();
  return 1;
}

int GTAPI_StopServer(void)
{
  int r;
  LOCK();
  r = g_sip_sock >= 0;
  stop_server();
  UNLOCK();
  return r;
}

/* ---- IP filters, conferences, volumes (declared here so that Create/Destroy can reset them) ---- */
struct filt { int type; char *addr; };
static struct filt *g_filt;
static int g_nfilt;

#define NCONF 32
struct conf { int created, started; unsigned char member[1024]; };
static struct conf g_conf[NCONF];

static float g_mic_vol = 1.0f, g_spk_vol = 1.0f;
static unsigned g_mic_mute, g_spk_mute;

void GTAPI_Create_Env(void)
{
  LOCK();
  stop_server();
  clear_callbacks();
  cfg_clear();
  UNLOCK();
}

void GTAPI_Destroy_Env(void)
{
  int i;
  LOCK();
  stop_server();
  clear_callbacks();
  cfg_clear();
  for (i = 0; i < g_nfilt; i++)
    free(g_filt[i].addr);
  free(g_filt);
  g_filt = NULL;
  g_nfilt = 0;
  memset(g_conf, 0, sizeof g_conf);
  UNLOCK();
}

unsigned GTAPI_GetChannelCount(void) { return (unsigned)g_nchan; }

/* ---- local network ---- */
/* IPv4 addresses of the interfaces that are up, loopback included, in the system's order;
   masks[i] is the netmask of addrs[i] */
static int local_ips(struct in_addr *addrs, struct in_addr *masks, int max)
{
  struct ifaddrs *ifa, *p;
  int n = 0;
  if (getifaddrs(&ifa) < 0)
    return 0;
  for (p = ifa; p && n < max; p = p->ifa_next)
    if (p->ifa_addr && p->ifa_addr->sa_family == AF_INET && (p->ifa_flags & IFF_UP)) {
      addrs[n] = ((struct sockaddr_in *)p->ifa_addr)->sin_addr;
      masks[n].s_addr = p->ifa_netmask ? ((struct sockaddr_in *)p->ifa_netmask)->sin_addr.s_addr : 0xffffffff;
      n++;
    }
  freeifaddrs(ifa);
  return n;
}

int GTAPI_GetLocalIPCount(void)
{
  struct in_addr a[64], m[64];
  return local_ips(a, m, 64);
}

const char *GTAPI_GetLocalIP(int idx)
{
  struct in_addr a[64], m[64];
  int n = local_ips(a, m, 64);
  return idx >= 0 && idx < n ? keep_str(inet_ntoa(a[idx])) : NULL;
}

/* the first address that is not loopback, else loopback */
const char *GTAPI_GetLocalNetworkIPAddress(void)
{
  struct in_addr a[64], m[64];
  int n = local_ips(a, m, 64), i;
  for (i = 0; i < n; i++)
    if ((ntohl(a[i].s_addr) >> 24) != 127)
      return keep_str(inet_ntoa(a[i]));
  return keep_str("127.0.0.1");
}

const char *GTAPI_GetMappedPublicSIPIPAddress(void) { return GTAPI_GetLocalNetworkIPAddress(); }

unsigned short GTAPI_GetLocalSIPPort(void)
{
  struct sockaddr_in a;
  socklen_t l = sizeof a;
  unsigned short r;
  LOCK();
  if (g_sip_sock >= 0 && getsockname(g_sip_sock, (struct sockaddr *)&a, &l) == 0)
    r = ntohs(a.sin_port);
  else
    r = (unsigned short)cfg_get_int("gtsrv.sip.ip.port", 5060);
  UNLOCK();
  return r;
}

unsigned short GTAPI_GetMappedPublicSIPIPPort(void) { return GTAPI_GetLocalSIPPort(); }
unsigned short GTAPI_GetLocalRTPPort(void) { return (unsigned short)cfg_get_int("gtsrv.sip.rtpstartrange", 8000); }
int GTAPI_GetDetectedNATType(void) { return 0; }

int GTAPI_IsInPrivateIPAddressRange(const char *requestAddr)
{
  struct in_addr a;
  unsigned h;
  if (!requestAddr || inet_pton(AF_INET, requestAddr, &a) != 1)
    return 0;
  h = ntohl(a.s_addr);
  return (h >> 24) == 10 || (h >> 20) == 0xac1 || (h >> 16) == 0xc0a8;
}

/* the local address whose network holds requestAddr, "" when none does */
const char *GTAPI_IsForLocalPrivateIP(const char *requestAddr)
{
  struct in_addr a[64], m[64], r;
  int n = local_ips(a, m, 64), i;
  if (requestAddr && inet_pton(AF_INET, requestAddr, &r) == 1)
    for (i = 0; i < n; i++)
      if ((a[i].s_addr & m[i].s_addr) == (r.s_addr & m[i].s_addr))
        return keep_str(inet_ntoa(a[i]));
  return keep_str("");
}

int GTAPI_IsOneOfLocalIPAddress(const char *requestAddr)
{
  struct in_addr a[64], m[64], r;
  int n = local_ips(a, m, 64), i;
  if (requestAddr && inet_pton(AF_INET, requestAddr, &r) == 1)
    for (i = 0; i < n; i++)
      if (a[i].s_addr == r.s_addr)
        return 1;
  return 0;
}

void GTAPI_DoRegularRoutine1(void) {}

/* ---- sound devices (one named render and one capture device, both silent) and volumes ---- */
void GTAPI_SetMicVolume(float v) { LOCK(); g_mic_vol = v; UNLOCK(); }
float GTAPI_GetMicVolume(void) { return g_mic_vol; }
void GTAPI_SetSpeakerVolume(float v) { LOCK(); g_spk_vol = v; UNLOCK(); }
float GTAPI_GetSpeakerVolume(void) { return g_spk_vol; }
void GTAPI_SetSpeakerMuteStatus(unsigned b) { LOCK(); g_spk_mute = b; UNLOCK(); }
unsigned GTAPI_GetSpeakerMuteStatus(void) { return g_spk_mute; }
void GTAPI_SetMicMuteStatus(unsigned b) { LOCK(); g_mic_mute = b; UNLOCK(); }
unsigned GTAPI_GetMicMuteStatus(void) { return g_mic_mute; }
unsigned GTAPI_GetSoundDeviceCount(void) { return 0; }
const char *GTAPI_GetSoundDeviceName(int idx) { (void)idx; return NULL; }
unsigned GTAPI_GetRenderDeviceCount(void) { return 1; }
const char *GTAPI_GetRenderDeviceName(int idx) { return idx == 0 ? "Stand-in Speaker" : NULL; }
int GTAPI_IsRenderDevicePrimary(int idx) { return idx == 0; }
unsigned GTAPI_GetCaptureDeviceCount(void) { return 1; }
const char *GTAPI_GetCaptureDeviceName(int idx) { return idx == 0 ? "Stand-in Microphone" : NULL; }
int GTAPI_IsCaptureDevicePrimary(int idx) { return idx == 0; }
/* local sounds: nothing to play them on, started at once */
int GTAPI_PlayNumTone(char num) { (void)num; return 1; }
int GTAPI_PlayLocalRingSound(void) { return 1; }
int GTAPI_PlayRemoteRingSound(void) { return 1; }
int GTAPI_PlayBusySound(void) { return 1; }
int GTAPI_StopSound(void) { return 1; }

/* ---- licence: none ---- */
const char *GTAPI_GetLicHWInfo(const char *sAppName, const char *sKey, int nChanNum, const char *sMAC)
{ (void)sAppName; (void)sKey; (void)nChanNum; (void)sMAC; return keep_str(""); }
const char *GTAPI_GetLicFileName(const char *sAppName) { (void)sAppName; return keep_str(""); }
const char *GTAPI_GetLicTo(void) { return keep_str(""); }

/* ---- per-channel values ---- */
#define CHAN_SET(stmt) do { struct chan *c; LOCK(); if ((c = chan_get(ch))) { stmt; } UNLOCK(); } while (0)

static const char *chan_str(int ch, size_t off)
{
  const char *r = NULL;
  struct chan *c;
  LOCK();
  if ((c = chan_get(ch)))
    r = keep_str(*(char **)((char *)c + off));
  UNLOCK();
  return r;
}
#define CHAN_STR(field) chan_str(ch, offsetof(struct chan, field))

const char *GTAPI_GetPAssertedIdentity(int ch) { return CHAN_STR(pai); }
void GTAPI_SetPAssertedIdentity(int ch, const char *p) { CHAN_SET(c->pai = dup_str(c->pai, p)); }
const char *GTAPI_GetPChargingVector(int ch) { return CHAN_STR(pcv); }
void GTAPI_SetPChargingVector(int ch, const char *p) { CHAN_SET(c->pcv = dup_str(c->pcv, p)); }
const char *GTAPI_GetRemotePartyID(int ch) { return CHAN_STR(rpid); }
void GTAPI_SetRemotePartyID(int ch, const char *p) { CHAN_SET(c->rpid = dup_str(c->rpid, p)); }
void GTAPI_SetChanCallExtraSIPHeader(int ch, const char *s) { CHAN_SET(c->extra_hdr = dup_str(c->extra_hdr, s)); }
void GTAPI_SetChanSIPAndRTPAddr(int ch, const char *sip, const char *rtp)
{ CHAN_SET(c->sip_addr = dup_str(c->sip_addr, sip); c->rtp_addr = dup_str(c->rtp_addr, rtp)); }
int GTAPI_GetChanCallCredit(int ch) { (void)ch; return 0; }
void GTAPI_SetChanDir(int ch, int dir) { CHAN_SET(c->dir = dir); }
void GTAPI_SetChanAudioDir(int ch, int dir) { CHAN_SET(c->audio_dir = dir); }
void GTAPI_SetChanConfMask(int ch, unsigned bitMask) { CHAN_SET(c->conf_mask = bitMask); }
void GTAPI_SetChanAudioCodec(int ch, int ac) { CHAN_SET(c->codec = ac); }
int GTAPI_GetChanAudioCodec(int ch) { int r = 0; CHAN_SET(r = c->codec); return r; }
void GTAPI_SetChanDTMFType(int ch, unsigned t) { CHAN_SET(c->dtmf_type = t); }
unsigned GTAPI_GetChanDTMFType(int ch) { unsigned r = 0; CHAN_SET(r = c->dtmf_type); return r; }
void GTAPI_SetChanAudioLevel(int ch, float inLevel, float outLevel) { CHAN_SET(c->in_level = inLevel; c->out_level = outLevel); }
void GTAPI_EnableChanVideo(int ch, int b) { CHAN_SET(c->video = b); }
void GTAPI_ShowCameraWnd(int bShow, int resolution) { (void)bShow; (void)resolution; }
const char *GTAPI_GetChanAudioRecordFileName(int ch) { return CHAN_STR(rec_fn); }

int GTAPI_ReserveChan(int ch, int bReserve) { int r = 0; CHAN_SET(c->reserved = bReserve != 0; r = 1); return r; }

int GTAPI_SetChanUserData(int ch, int idx, unsigned d)
{
  int r = 0;
  CHAN_SET(if (idx >= 0 && idx < NUSER) { c->udata[idx] = d; r = 1; });
  return r;
}

/* d is the address of a 32-bit variable that receives the value */
int GTAPI_GetChanUserData(int ch, int idx, uintptr_t d)
{
  int r = 0;
  CHAN_SET(if (idx >= 0 && idx < NUSER && d) { *(unsigned *)d = c->udata[idx]; r = 1; });
  return r;
}

void GTAPI_StartTimer(int ch, unsigned milli_sec) { CHAN_SET(c->timer_due = now_ms() + milli_sec; if (!c->timer_due) c->timer_due = 1); }
void GTAPI_StopTimer(int ch) { CHAN_SET(c->timer_due = 0); }

/* ---- channel status ---- */
void GTAPI_Send_WaitForCall(int ch) { (void)ch; }
void GTAPI_Send_Handle(int beginCH, int endCH) { (void)beginCH; (void)endCH; }

void GTAPI_Send_GetStatus(int ch)
{
  CHAN_SET(RAISE(RecvStatus, ch, ch, c->state == ST_IDLE && c->reserved ? ST_RESERVED : c->state));
}

/* ---- media: no audio ---- */
enum { DONE_FINISHED = 0 };

/* a WAV file with no samples */
static int write_empty_wav(const char *fn, unsigned rate, unsigned bits)
{
  char path[4096];
  unsigned char h[44];
  unsigned ba = bits / 8, br = rate * ba;
  FILE *f = fopen(fix_path(fn, path, sizeof path), "wb");
  if (!f)
    return 0;
  memcpy(h, "RIFF\x24\0\0\0WAVEfmt \x10\0\0\0\x01\0\x01\0", 24);
  h[24] = rate; h[25] = rate >> 8; h[26] = rate >> 16; h[27] = rate >> 24;
  h[28] = br; h[29] = br >> 8; h[30] = br >> 16; h[31] = br >> 24;
  h[32] = ba; h[33] = 0; h[34] = bits; h[35] = 0;
  memcpy(h + 36, "data\0\0\0\0", 8);
  fwrite(h, 1, 44, f);
  fclose(f);
  return 1;
}

void GTAPI_Send_PlayAudio(int ch, const char *fn, int iMaxDigit, const char *termStr, int iMaxTimer, unsigned OffsetByte)
{
  (void)fn; (void)iMaxDigit; (void)termStr; (void)iMaxTimer; (void)OffsetByte;
  CHAN_SET(RAISE(RecvAudioPlayDone, ch, DONE_FINISHED, ""));
}

static void record(int ch, const char *fn)
{
  CHAN_SET(c->rec_fn = dup_str(c->rec_fn, fn);
           write_empty_wav(fn, c->fmt_sample ? c->fmt_sample : 8000, c->fmt_bit ? c->fmt_bit : 16);
           RAISE(RecvAudioRecordDone, ch, DONE_FINISHED, ""));
}

void GTAPI_Send_RecordAudio(int ch, const char *fn, int iMaxDigit, const char *termStr, int iMaxTimer, unsigned OffsetByte)
{ (void)iMaxDigit; (void)termStr; (void)iMaxTimer; (void)OffsetByte; record(ch, fn); }
void GTAPI_Send_RecordAudio2(int ch, const char *fn, int iMaxDigit, const char *termStr, int iMaxTimer, unsigned OffsetByte)
{ (void)iMaxDigit; (void)termStr; (void)iMaxTimer; (void)OffsetByte; record(ch, fn); }
void GTAPI_Send_AddAudio(int ch, const char *pAudioName, unsigned OffsetByte) { (void)ch; (void)pAudioName; (void)OffsetByte; }
void GTAPI_Send_ClearAudio(int ch) { (void)ch; }
void GTAPI_Send_StopAudio(int ch) { (void)ch; }
void GTAPI_Send_StopAudioEx(int ch, int opt, const char *reason) { (void)ch; (void)opt; (void)reason; }
void GTAPI_Send_SetAudioFormat(int ch, unsigned code, unsigned sample, unsigned bit)
{ CHAN_SET(c->fmt_code = code; c->fmt_sample = sample; c->fmt_bit = bit); }
void GTAPI_Send_GetAudioStatus(int ch) { CHAN_SET(RAISE(RecvAudioStatus, ch, 0, 0, 0)); }

void GTAPI_Send_PlayDTMFStr(int ch, const char *str) { (void)ch; (void)str; }
/* no audio, so no digit comes: the collection ends at once with none */
void GTAPI_Send_EnableDTMF(int ch, int iMaxDigit, const char *termStr, int iMaxTimer)
{ (void)iMaxDigit; (void)termStr; (void)iMaxTimer; CHAN_SET(RAISE(RecvDTMFDone, ch, DONE_FINISHED, "")); }
void GTAPI_Send_DisableDTMF(int ch) { (void)ch; }
void GTAPI_Send_ClearToneList(int ch) { (void)ch; }
void GTAPI_Send_AddTone(int ch, int freq, int duration) { (void)ch; (void)freq; (void)duration; }
/* tone and voice detection: no audio, so nothing is ever detected */
void GTAPI_Send_StartToneDetection(int ch) { (void)ch; }
void GTAPI_Send_StopToneDetection(int ch) { (void)ch; }
void GTAPI_Send_EnableVAD(int ch) { (void)ch; }
void GTAPI_Send_DisableVAD(int ch) { (void)ch; }

/* bridging: no audio to carry */
void GTAPI_Send_DuplexConnect(int ch1, int ch2) { (void)ch1; (void)ch2; }
void GTAPI_Send_DuplexDisconnect(int ch1, int ch2) { (void)ch1; (void)ch2; }
void GTAPI_Send_HalfConnect(int chFrom, int chTo) { (void)chFrom; (void)chTo; }
void GTAPI_Send_HalfDisconnect(int chFrom, int chTo) { (void)chFrom; (void)chTo; }
void GTAPI_Send_RTPDuplexConnect(int ch1, int ch2) { (void)ch1; (void)ch2; }
void GTAPI_Send_RTPDuplexDisconnect(int ch1, int ch2) { (void)ch1; (void)ch2; }
void GTAPI_Send_ProxyConnect(int ch1, int ch2) { (void)ch1; (void)ch2; }
void GTAPI_Send_ProxyDisconnect(int ch1, int ch2) { (void)ch1; (void)ch2; }

/* DX audio (the sound card on a channel): status 1 started, 0 stopped */
void GTAPI_Send_StartDXAudio(int ch) { CHAN_SET(c->dx_on = 1; RAISE(RecvDXAudioStatus, ch, 1, "")); }
void GTAPI_Send_StopDXAudio(int ch) { CHAN_SET(c->dx_on = 0; RAISE(RecvDXAudioStatus, ch, 0, "")); }
void GTAPI_Send_ResetDXAudio(int ch) { CHAN_SET(RAISE(RecvDXAudioStatus, ch, c->dx_on, "")); }
void GTAPI_Send_SetDXAudioVolume(int ch, int speaker, int microphone) { CHAN_SET(c->dx_spk = speaker; c->dx_mic = microphone); }

void GTAPI_Send_StartMusicOnHold(int ch, const char *sRoot, int bRandom, int maxTime)
{ (void)bRandom; (void)maxTime; CHAN_SET(c->moh_root = dup_str(c->moh_root, sRoot)); }
void GTAPI_Send_StopMusicOnHold(int ch) { (void)ch; }

/* ---- conferences ---- */
#define CONF_DO(stmt) do { LOCK(); if (conf >= 0 && conf < NCONF) { stmt; } UNLOCK(); } while (0)

void GTAPI_Send_StartConference(int conf) { CONF_DO(g_conf[conf].started = 1); }
void GTAPI_Send_StopConference(int conf) { CONF_DO(g_conf[conf].started = 0); }
void GTAPI_Send_SetChanInConference(int conf, int ch, int bAdd)
{ CONF_DO(if (ch >= 0 && ch < (int)sizeof g_conf[0].member) g_conf[conf].member[ch] = bAdd != 0); }

void *GTAPI_CreateConf(void)
{
  void *r = NULL;
  int i;
  LOCK();
  for (i = 0; i < NCONF && !r; i++)
    if (!g_conf[i].created && !g_conf[i].started) {
      memset(&g_conf[i], 0, sizeof g_conf[i]);
      g_conf[i].created = 1;
      r = &g_conf[i];
    }
  UNLOCK();
  return r;
}

static int conf_index(void *h)
{
  struct conf *c = h;
  return c >= g_conf && c < g_conf + NCONF && c->created ? (int)(c - g_conf) : -1;
}

void GTAPI_DestroyConf(void *h)
{
  int i;
  LOCK();
  if ((i = conf_index(h)) >= 0)
    memset(&g_conf[i], 0, sizeof g_conf[i]);
  UNLOCK();
}

int GTAPI_SetChanInConf(void *h, int ch, int bAdd)
{
  int i, r = 0;
  LOCK();
  if ((i = conf_index(h)) >= 0 && ch >= 0 && ch < (int)sizeof g_conf[0].member) {
    g_conf[i].member[ch] = bAdd != 0;
    r = 1;
  }
  UNLOCK();
  return r;
}

int GTAPI_GetConfIndex(void *h)
{
  int r;
  LOCK();
  r = conf_index(h);
  UNLOCK();
  return r;
}

void GTAPI_Send_ConfPlayAudio(int conf, const char *fn, int iMaxDigit, const char *termStr, int iMaxTimer, unsigned OffsetByte)
{ (void)fn; (void)iMaxDigit; (void)termStr; (void)iMaxTimer; (void)OffsetByte; CONF_DO(RAISE(RecvConfAudioPlayDone, conf, DONE_FINISHED, "")); }
void GTAPI_Send_ConfRecordAudio(int conf, const char *fn, int iMaxDigit, const char *termStr, int iMaxTimer, unsigned OffsetByte)
{ (void)iMaxDigit; (void)termStr; (void)iMaxTimer; (void)OffsetByte; CONF_DO(write_empty_wav(fn, 8000, 16); RAISE(RecvConfAudioRecordDone, conf, DONE_FINISHED, "")); }
void GTAPI_Send_ConfAddAudio(int conf, const char *pAudioName, unsigned OffsetByte) { (void)conf; (void)pAudioName; (void)OffsetByte; }
void GTAPI_Send_ConfClearAudio(int conf) { (void)conf; }
void GTAPI_Send_ConfStopAudio(int conf) { (void)conf; }
void GTAPI_Send_ConfStopAudioEx(int conf, int opt, const char *reason) { (void)conf; (void)opt; (void)reason; }
void GTAPI_Send_GetConfAudioStatus(int conf) { CONF_DO(RAISE(RecvConfAudioStatus, conf, 0, 0, 0)); }
void GTAPI_Send_ConfSetAudioFormat(int conf, unsigned code, unsigned sample, unsigned bit) { (void)conf; (void)code; (void)sample; (void)bit; }

/* ---- IP filter lists, one per type: act nonzero adds s to the list, 0 removes it ---- */
int GTAPI_SetIPFilter(const char *s, int type, int act)
{
  int i, r = 0;
  if (!s)
    return 0;
  LOCK();
  for (i = 0; i < g_nfilt; i++)
    if (g_filt[i].type == type && strcmp(g_filt[i].addr, s) == 0)
      break;
  if (act && i == g_nfilt) {
    g_filt = realloc(g_filt, (g_nfilt + 1) * sizeof *g_filt);
    g_filt[g_nfilt].type = type;
    g_filt[g_nfilt++].addr = strdup(s);
    r = 1;
  } else if (!act && i < g_nfilt) {
    free(g_filt[i].addr);
    memmove(&g_filt[i], &g_filt[i + 1], (g_nfilt - i - 1) * sizeof *g_filt);
    g_nfilt--;
    r = 1;
  }
  UNLOCK();
  return r;
}

int GTAPI_GetIPFilterCount(int type)
{
  int i, n = 0;
  LOCK();
  for (i = 0; i < g_nfilt; i++)
    n += g_filt[i].type == type;
  UNLOCK();
  return n;
}

const char *GTAPI_GetIPFilterItem(int type, int idx)
{
  const char *r = NULL;
  int i;
  LOCK();
  for (i = 0; i < g_nfilt && !r; i++)
    if (g_filt[i].type == type && idx-- == 0)
      r = keep_str(g_filt[i].addr);
  UNLOCK();
  return r;
}

/* ---- registry: the config store stands for it; saved as "[subkey]" and key=value lines ---- */
int GTAPI_SaveRegistryKey(unsigned idx, const char *subkey, const char *fn)
{
  char path[4096];
  FILE *f;
  int i;
  (void)idx;
  LOCK();
  f = fopen(fix_path(fn, path, sizeof path), "w");
  if (f) {
    fprintf(f, "[%s]\n", subkey ? subkey : "");
    for (i = 0; i < g_ncfg; i++)
      fprintf(f, "%s=%s\n", g_cfg[i].key, g_cfg[i].val);
    fclose(f);
  }
  UNLOCK();
  return f != NULL;
}

int GTAPI_LoadRegistryKey(unsigned idx, const char *subkey, const char *fn)
{
  char path[4096], line[8192], *eq;
  FILE *f;
  (void)idx; (void)subkey;
  LOCK();
  f = fopen(fix_path(fn, path, sizeof path), "r");
  while (f && fgets(line, sizeof line, f)) {
    line[strcspn(line, "\r\n")] = 0;
    if (line[0] != '[' && (eq = strchr(line, '='))) {
      *eq = 0;
      cfg_set(line, eq + 1);
    }
  }
  if (f)
    fclose(f);
  UNLOCK();
  return f != NULL;
}

/* ---- mu-law / A-law WAV to 16-bit PCM WAV ---- */
static short ulaw2lin(unsigned char u)
{
  int t;
  u = ~u;
  t = (((u & 0x0f) << 3) + 0x84) << ((u & 0x70) >> 4);
  return (short)((u & 0x80) ? 0x84 - t : t - 0x84);
}

static short alaw2lin(unsigned char a)
{
  int t, seg;
  a ^= 0x55;
  t = (a & 0x0f) << 4;
  seg = (a & 0x70) >> 4;
  if (seg == 0)
    t += 8;
  else if (seg == 1)
    t += 0x108;
  else
    t = (t + 0x108) << (seg - 1);
  return (short)((a & 0x80) ? t : -t);
}

static unsigned rd16(const unsigned char *p) { return p[0] | p[1] << 8; }
static unsigned rd32(const unsigned char *p) { return p[0] | p[1] << 8 | p[2] << 16 | (unsigned)p[3] << 24; }
static void wr16(unsigned char *p, unsigned v) { p[0] = v; p[1] = v >> 8; }
static void wr32(unsigned char *p, unsigned v) { p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24; }

int GTAPI_AMULAW2PCM(const char *srcfn, const char *dstfn)
{
  char path[4096];
  unsigned char *in = NULL, *fmt = NULL, *data = NULL, h[44];
  unsigned long len = 0, pos, datalen = 0, i;
  unsigned tag, nch, rate;
  FILE *f = fopen(fix_path(srcfn, path, sizeof path), "rb");
  int ok = 0;
  if (!f)
    return 0;
  fseek(f, 0, SEEK_END);
  len = ftell(f);
  fseek(f, 0, SEEK_SET);
  in = malloc(len ? len : 1);
  if (fread(in, 1, len, f) != len)
    len = 0;
  fclose(f);
  if (len >= 12 && memcmp(in, "RIFF", 4) == 0 && memcmp(in + 8, "WAVE", 4) == 0)
    for (pos = 12; pos + 8 <= len; pos += 8 + ((rd32(in + pos + 4) + 1) & ~1u)) {
      unsigned long n = rd32(in + pos + 4);
      if (memcmp(in + pos, "fmt ", 4) == 0 && n >= 16 && pos + 8 + n <= len)
        fmt = in + pos + 8;
      else if (memcmp(in + pos, "data", 4) == 0) {
        data = in + pos + 8;
        datalen = n < len - pos - 8 ? n : len - pos - 8;
        break;
      }
    }
  if (fmt && data && ((tag = rd16(fmt)) == 6 || tag == 7) && rd16(fmt + 14) == 8) {
    nch = rd16(fmt + 2);
    rate = rd32(fmt + 4);
    f = fopen(fix_path(dstfn, path, sizeof path), "wb");
    if (f) {
      memcpy(h, "RIFF", 4); wr32(h + 4, 36 + datalen * 2); memcpy(h + 8, "WAVEfmt ", 8);
      wr32(h + 16, 16); wr16(h + 20, 1); wr16(h + 22, nch); wr32(h + 24, rate);
      wr32(h + 28, rate * nch * 2); wr16(h + 32, nch * 2); wr16(h + 34, 16);
      memcpy(h + 36, "data", 4); wr32(h + 40, datalen * 2);
      fwrite(h, 1, 44, f);
      for (i = 0; i < datalen; i++) {
        unsigned char s[2];
        wr16(s, (unsigned short)(tag == 7 ? ulaw2lin(data[i]) : alaw2lin(data[i])));
        fwrite(s, 1, 2, f);
      }
      ok = fclose(f) == 0;
    }
  }
  free(in);
  return ok;
}

/* ---- TCP command server and client: a thread of their own each, so they need no StartServer.
   Events: 0 accepted/connected, 1 closed, 2 data received, 3 sent, 4 error. ---- */
typedef void (*cmd_cb_t)(int EvtID, void *hSocket, const char *sCmd, int nSize, void *pData);
struct cmd_conn { int fd; intptr_t id; };
struct cmd {
  cmd_cb_t cb;
  void *data;
  int lfd, maxc, nconn;   /* lfd: the listening socket of a server, -1 for a client */
  struct cmd_conn *conn;
  pthread_t th;
  volatile int quit;
};
static intptr_t g_next_sock_id = 1;

#define CMD_EVT(m, evt, id, s, n) do { if ((m)->cb) (m)->cb(evt, (void *)(id), s, n, (m)->data); } while (0)

static void cmd_add(struct cmd *m, int fd)
{
  m->conn = realloc(m->conn, (m->nconn + 1) * sizeof *m->conn);
  m->conn[m->nconn].fd = fd;
  m->conn[m->nconn].id = g_next_sock_id++;
  CMD_EVT(m, 0, m->conn[m->nconn++].id, "", 0);
}

static void cmd_drop(struct cmd *m, int i)
{
  intptr_t id = m->conn[i].id;
  close(m->conn[i].fd);
  memmove(&m->conn[i], &m->conn[i + 1], (m->nconn - i - 1) * sizeof *m->conn);
  m->nconn--;
  CMD_EVT(m, 1, id, "", 0);
}

static void *cmd_main(void *arg)
{
  static __thread char buf[65536];
  struct cmd *m = arg;
  for (;;) {
    struct pollfd pfd[257];
    int n = 0, i, j;
    LOCK();
    if (m->lfd >= 0) {
      pfd[n].fd = m->lfd;
      pfd[n++].events = POLLIN;
    }
    for (i = 0; i < m->nconn && n < 257; i++) {
      pfd[n].fd = m->conn[i].fd;
      pfd[n++].events = POLLIN;
    }
    UNLOCK();
    poll(pfd, n, 50);
    LOCK();
    if (m->quit) {
      UNLOCK();
      break;
    }
    for (j = 0; j < n; j++) {
      if (!pfd[j].revents)
        continue;
      if (pfd[j].fd == m->lfd) {
        int fd = accept(m->lfd, NULL, NULL);
        if (fd >= 0 && m->nconn >= m->maxc)
          close(fd);
        else if (fd >= 0)
          cmd_add(m, fd);
        continue;
      }
      for (i = 0; i < m->nconn && m->conn[i].fd != pfd[j].fd; i++)
        ;
      if (i < m->nconn) {
        int r = recv(m->conn[i].fd, buf, sizeof buf - 1, MSG_DONTWAIT);
        if (r > 0) {
          buf[r] = 0;
          CMD_EVT(m, 2, m->conn[i].id, buf, r);
        } else if (r == 0 || (errno != EAGAIN && errno != EINTR)) {
          if (r < 0)
            CMD_EVT(m, 4, m->conn[i].id, "", 0);
          cmd_drop(m, i);
        }
      }
    }
    UNLOCK();
  }
  return NULL;
}

static struct cmd *cmd_new(cmd_cb_t cb, void *data, int lfd, int maxc)
{
  struct cmd *m = calloc(1, sizeof *m);
  m->cb = cb;
  m->data = data;
  m->lfd = lfd;
  m->maxc = maxc;
  return m;
}

static void cmd_stop(struct cmd *m)
{
  int i;
  if (!m)
    return;
  LOCK();
  m->quit = 1;
  UNLOCK();
  pthread_join(m->th, NULL);
  LOCK();
  for (i = 0; i < m->nconn; i++)
    close(m->conn[i].fd);
  if (m->lfd >= 0)
    close(m->lfd);
  free(m->conn);
  free(m);
  UNLOCK();
}

static int cmd_send(struct cmd *m, intptr_t id, const char *s, int n)
{
  int i, r = 0, len = s ? (int)strlen(s) : 0;
  if (!m)
    return 0;
  if (n < 0 || n > len)
    n = len;
  LOCK();
  for (i = 0; i < m->nconn && m->conn[i].id != id; i++)
    ;
  if (i < m->nconn) {
    r = send(m->conn[i].fd, s, n, MSG_NOSIGNAL);
    if (r >= 0)
      CMD_EVT(m, 3, id, s, r);
    else {
      r = 0;
      CMD_EVT(m, 4, id, "", 0);
    }
  }
  UNLOCK();
  return r;
}

void *GTAPI_CMD_Server_Start(cmd_cb_t cb_proc, void *pData, unsigned short nPort, const char *sIP, int maxClients)
{
  struct sockaddr_in a;
  struct cmd *m;
  int s = socket(AF_INET, SOCK_STREAM, 0), one = 1;
  memset(&a, 0, sizeof a);
  a.sin_family = AF_INET;
  a.sin_port = htons(nPort);
  if (s < 0)
    return NULL;
  setsockopt(s, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
  fcntl(s, F_SETFD, FD_CLOEXEC);
  if ((sIP && *sIP && inet_pton(AF_INET, sIP, &a.sin_addr) != 1) || bind(s, (struct sockaddr *)&a, sizeof a) < 0 || listen(s, 16) < 0) {
    close(s);
    return NULL;
  }
  fcntl(s, F_SETFL, O_NONBLOCK);
  m = cmd_new(cb_proc, pData, s, maxClients);
  pthread_create(&m->th, NULL, cmd_main, m);
  return m;
}

void GTAPI_CMD_Server_Stop(void *hCmdSrv) { cmd_stop(hCmdSrv); }
int GTAPI_CMD_Server_Send(void *hCmdSrv, void *hSocket, const char *sCmd, int nSize) { return cmd_send(hCmdSrv, (intptr_t)hSocket, sCmd, nSize); }

void *GTAPI_CMD_Client_Start(cmd_cb_t cb_proc, void *pData, const char *sIP, unsigned short nPort)
{
  struct sockaddr_in a;
  struct cmd *m;
  int s = socket(AF_INET, SOCK_STREAM, 0);
  memset(&a, 0, sizeof a);
  a.sin_family = AF_INET;
  a.sin_port = htons(nPort);
  if (s < 0 || !sIP || inet_pton(AF_INET, sIP, &a.sin_addr) != 1 || connect(s, (struct sockaddr *)&a, sizeof a) < 0) {
    if (s >= 0)
      close(s);
    if (cb_proc)
      cb_proc(4, NULL, "", 0, pData);
    return NULL;
  }
  fcntl(s, F_SETFD, FD_CLOEXEC);
  m = cmd_new(cb_proc, pData, -1, 1);
  LOCK();
  cmd_add(m, s);
  UNLOCK();
  pthread_create(&m->th, NULL, cmd_main, m);
  return m;
}

void GTAPI_CMD_Client_Stop(void *hCmdClient) { cmd_stop(hCmdClient); }
int GTAPI_CMD_Client_Send(void *hCmdClient, void *hSocket, const char *sCmd, int nSize) { return cmd_send(hCmdClient, (intptr_t)hSocket, sCmd, nSize); }
