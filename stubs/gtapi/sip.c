/* sip.c - the SIP part of the plain stand-in for the vendor's native engine GTAPI.DLL (see gtapi.c).
 * It stands in for the engine's SIP stack on the UDP socket that StartServer binds: a registrar and a
 * redirecting proxy (after InitProxySites), and a user agent (SIP accounts and their registration, calls,
 * hold, transfer, MESSAGE). Only the small subset that the sample programs need: UDP only, no
 * authentication (a 401/407 ends a request like any other failure), no retransmission (a request left
 * unanswered times out after a few seconds), no forwarding (the proxy answers 302, 403 or offers the call to
 * a channel), no RTP or audio (the SDP only names an address and port), no DNS SRV, no NOTIFY for REFER.
 * State is guarded by g_mu; events are raised with it held (the managed callbacks only enqueue).
 * On_SIPMsg dir: 0 received, 1 sent. SIPAccount_Get/Set types: 0 display name, 1 user name, 2 domain,
 * 3 proxy, 4 authorization name, 5 password, 6 expire seconds, 7 register flag, 8 max simultaneous calls,
 * 9 retry interval, 10 enabled, 11 protocol, 12 last registration status (read only), 13 registration time. */
#define _GNU_SOURCE
#include "gtapi.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdarg.h>
#include <stddef.h>
#include <time.h>
#include <unistd.h>
#include <netdb.h>

#pragma GCC diagnostic ignored "-Wformat-truncation"   /* values are cut to their buffers on purpose */

enum { CH_IDLE, CH_DIALING, CH_OFFERED, CH_ACKWAIT, CH_CONNECTED };
enum { TX_REG = 1, TX_INVITE, TX_REINVITE, TX_BYE, TX_CANCEL, TX_REFER, TX_MSG };

typedef struct { char *name, *val; } hdr_t;
typedef struct {                 /* a parsed message: start line, headers, body (pointers into buf) */
  int req, code, nh, blen;
  char *method, *uri, *reason, *body;
  hdr_t h[64];
  char buf[8192];
} msg_t;
typedef struct { char b[8192]; int n; } sb_t;

typedef struct {                 /* a call on a channel */
  int state, uac, lhold, rhold, redirected, last_code, rtp_port;
  unsigned cseq, sid;            /* local CSeq; proxy session that routed the call here (0 none) */
  char callid[128], ltag[64], rtag[64];
  char luri[256], ruri[256];     /* local and remote name-addr, without tag */
  char target[256], contact[256];/* remote target URI, remote Contact as given */
  char rtp_ip[64], last_text[128];
  struct sockaddr_in peer;
  char *inv;                     /* the offered INVITE, for its responses */
  char *last_msg;
  time_t t_inv;
} chan_t;

typedef struct {                 /* a request sent, waiting for its final response */
  int used, kind, idx;           /* idx: channel, or account handle for TX_REG */
  unsigned cseq;
  char method[16], branch[64], callid[128], ruri[256], from[320], to[320];
  struct sockaddr_in dest;
  long long deadline;
} tx_t;

typedef struct {
  int handle, expire, breg, maxcalls, retry, enabled, prot, reg_code, reg_exp, pending;
  char f[6][256];                /* display name, user name, domain, proxy, authorization, password */
  char callid[128], ftag[64];
  unsigned cseq;
  time_t reg_time;
} acct_t;

typedef struct {                 /* a user of the proxy site, as ProxySetUserInfo named it */
  int used, enabled, authtype, nattype, msgwait, cnt[4], attr_id[8];
  char name[64], pass[64], contact[256], mapped[256], ua[128], from[256], to[256], ip[64];
  char msgacct[128], dir[32], state[32], attr[8][128];
  unsigned short port;
  unsigned long long regt;
  unsigned exp;
} puser_t;

typedef struct { int used; unsigned sid; char *raw; struct sockaddr_in src; time_t t0; } sess_t;

static chan_t *g_ch;
static int g_chn;
static tx_t g_tx[64];
static acct_t g_acct[16];
static int g_nacct, g_next_handle = 1;
static puser_t g_users[128];
static sess_t g_sess[32];
static int g_proxy_on;
static unsigned g_next_sid = 1;

static const char *compact[][2] = { {"i", "Call-ID"}, {"f", "From"}, {"t", "To"}, {"v", "Via"}, {"m", "Contact"},
  {"l", "Content-Length"}, {"c", "Content-Type"}, {"r", "Refer-To"} };

/* ---- helpers ---- */

static long long now_ms(void)
{
  struct timespec ts;
  clock_gettime(CLOCK_MONOTONIC, &ts);
  return (long long)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

static void cpy(char *d, size_t n, const char *s) { snprintf(d, n, "%s", s ? s : ""); }
#define CPY(d, s) cpy(d, sizeof(d), s)

static void sb(sb_t *s, const char *fmt, ...)
{
  va_list ap;
  int k;
  va_start(ap, fmt);
  k = vsnprintf(s->b + s->n, sizeof(s->b) - s->n, fmt, ap);
  va_end(ap);
  if (k > 0) s->n += k;
  if (s->n >= (int)sizeof(s->b)) s->n = sizeof(s->b) - 1;
}

static void rnd(char *out, size_t n, const char *prefix)
{
  snprintf(out, n, "%s%08x%04x", prefix, (unsigned)rand(), (unsigned)rand() & 0xffff);
}

static int parse(msg_t *m, const char *txt, int len)
{
  char *p, *e, *nx, *c, *n, *ne;
  const char *cl;
  size_t i;
  memset(m, 0, offsetof(msg_t, buf));
  if (len >= (int)sizeof(m->buf)) len = sizeof(m->buf) - 1;
  memcpy(m->buf, txt, len);
  m->buf[len] = 0;
  p = m->buf;
  if (!(e = strstr(p, "\r\n"))) return -1;
  *e = 0;
  if (!strncmp(p, "SIP/2.0 ", 8)) {
    m->code = atoi(p + 8);
    m->reason = strchr(p + 8, ' ');
    m->reason = m->reason ? m->reason + 1 : "";
  } else {
    m->req = 1;
    m->method = p;
    if (!(c = strchr(p, ' '))) return -1;
    *c++ = 0;
    m->uri = c;
    if ((c = strchr(c, ' '))) *c = 0;
  }
  for (p = e + 2; *p; p = nx) {
    if (p[0] == '\r' && p[1] == '\n') { p += 2; break; }
    e = strstr(p, "\r\n");
    nx = e ? e + 2 : p + strlen(p);
    if (e) *e = 0;
    if ((c = strchr(p, ':')) && m->nh < 64) {
      n = p;
      for (ne = c; ne > n && (ne[-1] == ' ' || ne[-1] == '\t'); ne--) ;
      *ne = 0;
      for (c++; *c == ' ' || *c == '\t'; c++) ;
      for (i = 0; i < sizeof(compact) / sizeof(compact[0]); i++)
        if (!strcasecmp(n, compact[i][0])) n = (char *)compact[i][1];
      m->h[m->nh].name = n;
      m->h[m->nh++].val = c;
    }
  }
  m->body = p;
  m->blen = strlen(p);
  for (i = 0; i < (size_t)m->nh; i++)
    if (!strcasecmp(m->h[i].name, "Content-Length") && (cl = m->h[i].val) && atoi(cl) < m->blen && atoi(cl) >= 0)
      p[m->blen = atoi(cl)] = 0;
  return 0;
}

static const char *hv(const msg_t *m, const char *name)
{
  int i;
  for (i = 0; i < m->nh; i++)
    if (!strcasecmp(m->h[i].name, name)) return m->h[i].val;
  return "";
}

/* The URI of a name-addr or addr-spec: "Bob" <sip:b@h>;tag=x -> sip:b@h */
static void uri_of(const char *v, char *out, size_t n)
{
  const char *a = strchr(v, '<'), *b;
  if (a) b = strchr(++a, '>');
  else {
    for (a = v; *a == ' '; a++) ;
    b = strchr(a, ';');
  }
  if (!b) b = a + strlen(a);
  snprintf(out, n, "%.*s", (int)(b - a), a);
}

/* The user part of a URI, or "" */
static void user_of(const char *uri, char *out, size_t n)
{
  const char *a = strstr(uri, "sip:"), *b;
  a = a ? a + 4 : uri;
  b = strchr(a, '@');
  if (!b || (strchr(a, ';') && strchr(a, ';') < b)) b = a;
  snprintf(out, n, "%.*s", (int)(b - a), a);
}

/* The value of a ;name= parameter (e.g. tag, branch, expires), or "" */
static void param(const char *v, const char *name, char *out, size_t n)
{
  char key[32];
  const char *a;
  size_t k;
  snprintf(key, sizeof key, ";%s=", name);
  *out = 0;
  if (!(a = strcasestr(v, key))) return;
  a += strlen(key);
  k = strcspn(a, ";>, \t?");
  snprintf(out, n, "%.*s", (int)k, a);
}

/* A header value without its ;tag= parameter */
static void untag(const char *v, char *out, size_t n)
{
  const char *a = strstr(v, ";tag=");
  if (!a) { snprintf(out, n, "%s", v); return; }
  snprintf(out, n, "%.*s%s", (int)(a - v), v, a + 5 + strcspn(a + 5, ";"));
}

/* Resolves "host[:port]", "sip:user@host:port;..." or "<sip:...>" (default port 5060) */
static int resolve(const char *s, unsigned short port, struct sockaddr_in *out)
{
  char host[256];
  const char *a = s, *b;
  struct addrinfo hints, *res;
  size_t k;
  while (*a == '<' || *a == ' ') a++;
  if (!strncasecmp(a, "sip:", 4)) a += 4;
  if ((b = strchr(a, '@')) && b < a + strcspn(a, ";>?")) a = b + 1;
  k = strcspn(a, ":;>?/ ");
  snprintf(host, sizeof host, "%.*s", (int)k, a);
  if (a[k] == ':' && atoi(a + k + 1) > 0) port = atoi(a + k + 1);
  if (!*host) return -1;
  memset(out, 0, sizeof *out);
  out->sin_family = AF_INET;
  out->sin_port = htons(port ? port : 5060);
  if (inet_pton(AF_INET, host, &out->sin_addr) == 1) return 0;
  memset(&hints, 0, sizeof hints);
  hints.ai_family = AF_INET;
  hints.ai_socktype = SOCK_DGRAM;
  if (getaddrinfo(host, NULL, &hints, &res) != 0) return -1;
  out->sin_addr = ((struct sockaddr_in *)res->ai_addr)->sin_addr;
  freeaddrinfo(res);
  return 0;
}

/* The local address that the socket uses toward the peer */
static void local_ip(const struct sockaddr_in *peer, char *ip, size_t n)
{
  struct sockaddr_in a;
  socklen_t l = sizeof a;
  int s = socket(AF_INET, SOCK_DGRAM, 0);
  cpy(ip, n, "127.0.0.1");
  if (s < 0) return;
  if (connect(s, (const struct sockaddr *)peer, sizeof *peer) == 0 && getsockname(s, (struct sockaddr *)&a, &l) == 0)
    inet_ntop(AF_INET, &a.sin_addr, ip, n);
  close(s);
}

static unsigned short local_port(void)
{
  struct sockaddr_in a;
  socklen_t l = sizeof a;
  if (g_sip_sock < 0 || getsockname(g_sip_sock, (struct sockaddr *)&a, &l) != 0) return 0;
  return ntohs(a.sin_port);
}

static void contact_for(const char *user, const struct sockaddr_in *peer, char *out, size_t n)
{
  char ip[64];
  local_ip(peer, ip, sizeof ip);
  snprintf(out, n, "<sip:%s%s%s:%u>", user, *user ? "@" : "", ip, local_port());
}

static void sdp_for(int ch, const struct sockaddr_in *peer, const char *dir, char *out, size_t n)
{
  char ip[64], codecs[128], *p;
  local_ip(peer, ip, sizeof ip);
  CPY(codecs, cfg_get("gtsrv.sip.prefered.codec", "0,8"));
  for (p = codecs; *p; p++) if (*p == ',') *p = ' ';
  snprintf(out, n, "v=0\r\no=- %d 1 IN IP4 %s\r\ns=-\r\nc=IN IP4 %s\r\nt=0 0\r\nm=audio %d RTP/AVP %s\r\na=%s\r\n",
    ch + 1, ip, ip, cfg_get_int("gtsrv.sip.rtpstartrange", 8000) + 2 * ch, codecs, dir);
}

/* Reads the peer's RTP address from an SDP body; returns 1 when it puts the call on hold */
static int read_sdp(chan_t *c, const msg_t *m)
{
  const char *a;
  if (!m->blen) return c->rhold;
  if ((a = strstr(m->body, "c=IN IP4 "))) snprintf(c->rtp_ip, sizeof c->rtp_ip, "%.*s", (int)strcspn(a + 9, "\r\n /"), a + 9);
  if ((a = strstr(m->body, "m=audio "))) c->rtp_port = atoi(a + 8);
  return strstr(m->body, "a=sendonly") || strstr(m->body, "a=inactive") || !strcmp(c->rtp_ip, "0.0.0.0");
}

static void body(sb_t *s, const char *ctype, const char *b)
{
  if (b && *b) sb(s, "Content-Type: %s\r\nContent-Length: %d\r\n\r\n%s", ctype, (int)strlen(b), b);
  else sb(s, "Content-Length: 0\r\n\r\n");
}

static void sip_send(const sb_t *s, const struct sockaddr_in *to)
{
  char lip[64], dip[64];
  if (g_sip_sock < 0) return;
  sendto(g_sip_sock, s->b, s->n, 0, (const struct sockaddr *)to, sizeof *to);
  local_ip(to, lip, sizeof lip);
  inet_ntop(AF_INET, &to->sin_addr, dip, sizeof dip);
  RAISE(SIPMsg, 1, lip, local_port(), dip, ntohs(to->sin_port), s->b, s->n);
}

/* Answers request rq (sent from 'to'); extra holds whole header lines; sdp is an optional body */
static void respond(const msg_t *rq, const struct sockaddr_in *to, int code, const char *reason,
  const char *totag, const char *extra, const char *sdp)
{
  sb_t s;
  int i;
  const char *t = hv(rq, "To");
  s.n = 0;
  sb(&s, "SIP/2.0 %d %s\r\n", code, reason);
  for (i = 0; i < rq->nh; i++)
    if (!strcasecmp(rq->h[i].name, "Via")) sb(&s, "Via: %s\r\n", rq->h[i].val);
  sb(&s, "From: %s\r\n", hv(rq, "From"));
  if (totag && *totag && !strstr(t, ";tag=")) sb(&s, "To: %s;tag=%s\r\n", t, totag);
  else sb(&s, "To: %s\r\n", t);
  sb(&s, "Call-ID: %s\r\nCSeq: %s\r\n%s", hv(rq, "Call-ID"), hv(rq, "CSeq"), extra ? extra : "");
  body(&s, "application/sdp", sdp);
  sip_send(&s, to);
}

static tx_t *new_tx(void)
{
  int i, k = 0;
  for (i = 0; i < 64; i++) {
    if (!g_tx[i].used) { k = i; break; }
    if (g_tx[i].deadline < g_tx[k].deadline) k = i;
  }
  memset(&g_tx[k], 0, sizeof g_tx[k]);
  return &g_tx[k];
}

/* Sends a request; kind 0 (ACK) keeps no transaction. branch NULL makes a new one. */
static tx_t *send_req(int kind, int idx, const char *method, const char *ruri, const char *from, const char *to,
  const char *callid, unsigned cseq, const char *branch, const char *contact, const char *extra,
  const char *ctype, const char *b, const struct sockaddr_in *dest)
{
  sb_t s;
  char br[64], ip[64];
  tx_t *t = NULL;
  if (branch) CPY(br, branch);
  else rnd(br, sizeof br, "z9hG4bK");
  local_ip(dest, ip, sizeof ip);
  s.n = 0;
  sb(&s, "%s %s SIP/2.0\r\nVia: SIP/2.0/UDP %s:%u;branch=%s;rport\r\nMax-Forwards: 70\r\n", method, ruri, ip, local_port(), br);
  sb(&s, "From: %s\r\nTo: %s\r\nCall-ID: %s\r\nCSeq: %u %s\r\n", from, to, callid, cseq, method);
  if (contact && *contact) sb(&s, "Contact: %s\r\n", contact);
  sb(&s, "User-Agent: GTAPI stand-in\r\n%s", extra ? extra : "");
  body(&s, ctype, b);
  if (kind) {
    t = new_tx();
    t->used = 1;
    t->kind = kind;
    t->idx = idx;
    t->cseq = cseq;
    t->dest = *dest;
    t->deadline = now_ms() + 4000;
    CPY(t->method, method);
    CPY(t->branch, br);
    CPY(t->callid, callid);
    CPY(t->ruri, ruri);
    CPY(t->from, from);
    CPY(t->to, to);
  }
  sip_send(&s, dest);
  return t;
}

static chan_t *chan(int ch) { return g_ch && ch >= 0 && ch < g_chn ? &g_ch[ch] : NULL; }

static void chan_reset(chan_t *c)
{
  free(c->inv);
  free(c->last_msg);
  memset(c, 0, sizeof *c);
}

/* Ends the call; its values stay readable until the channel's next call */
static void chan_idle(int ch, int code, const char *desc)
{
  g_ch[ch].state = CH_IDLE;
  g_ch[ch].sid = 0;
  RAISE(RecvIdle, ch, code, desc);
}

static void keep_msg(chan_t *c, const char *raw)
{
  free(c->last_msg);
  c->last_msg = strdup(raw);
}

/* An in-dialog request from channel c */
static tx_t *dlg_req(int ch, int kind, const char *method, const char *extra, const char *ctype, const char *b)
{
  chan_t *c = &g_ch[ch];
  char from[320], to[320], ct[256], user[64];
  snprintf(from, sizeof from, "%s;tag=%s", c->luri, c->ltag);
  snprintf(to, sizeof to, "%s%s%s", c->ruri, *c->rtag ? ";tag=" : "", c->rtag);
  uri_of(c->luri, ct, sizeof ct);
  user_of(ct, user, sizeof user);
  contact_for(user, &c->peer, ct, sizeof ct);
  return send_req(kind, ch, method, *c->target ? c->target : c->ruri, from, to, c->callid, ++c->cseq, NULL,
    kind == TX_BYE ? NULL : ct, extra, ctype, b, &c->peer);
}

static void proxy_report(unsigned sid, const msg_t *inv, const char *contact, time_t t0, int status, int code, const char *txt)
{
  char from[256], to[256];
  uri_of(hv(inv, "From"), from, sizeof from);
  uri_of(hv(inv, "To"), to, sizeof to);
  RAISE(ProxyCallTransaction, 0, sid, from, to, inv->uri, hv(inv, "Via"), contact,
    (unsigned long long)t0, (unsigned long long)time(NULL), status, code, txt);
}

/* Sends the final (or provisional) response to the INVITE offered on channel ch */
static void answer_inv(int ch, int code, const char *reason, const char *extra, const char *sdp)
{
  chan_t *c = &g_ch[ch];
  msg_t m;
  if (!c->inv || parse(&m, c->inv, strlen(c->inv))) return;
  respond(&m, &c->peer, code, reason, c->ltag, extra, sdp);
  c->last_code = code;
  CPY(c->last_text, reason);
  if (code >= 200 && c->sid) {
    proxy_report(c->sid, &m, "channel", c->t_inv, code < 300, code, reason);
    c->sid = 0;
  }
}

static acct_t *acct_by_handle(int h, int *idx)
{
  int i;
  for (i = 0; i < g_nacct; i++)
    if (g_acct[i].handle == h) { if (idx) *idx = i; return &g_acct[i]; }
  return NULL;
}

static acct_t *first_acct(void)
{
  int i;
  for (i = 0; i < g_nacct; i++) if (g_acct[i].enabled) return &g_acct[i];
  return NULL;
}

static const char *nosip(const char *s) { return strncasecmp(s, "sip:", 4) ? s : s + 4; }

/* A URI for what the user typed: a sip: URI, user@host, or a number at the account's domain (else at host) */
static int mk_uri(const char *s, const char *host, char *out, size_t n)
{
  acct_t *a = first_acct();
  if (strstr(s, "sip:")) uri_of(s, out, n);
  else if (strchr(s, '@')) snprintf(out, n, "sip:%s", s);
  else if (a && *a->f[2]) snprintf(out, n, "sip:%s@%s", s, nosip(a->f[2]));
  else if (host) snprintf(out, n, "sip:%s@%s", s, host);
  else return -1;
  return 0;
}

/* Where a request for ruri goes: the account's proxy for a number, else the URI's host */
static int route(const char *typed, const char *ruri, struct sockaddr_in *dest)
{
  acct_t *a = first_acct();
  if (!strstr(typed, "sip:") && !strchr(typed, '@') && a && *a->f[3]) return resolve(a->f[3], 5060, dest);
  return resolve(ruri, 5060, dest);
}

/* ---- user agent: calls ---- */

static void send_invite(int ch)
{
  chan_t *c = &g_ch[ch];
  char from[320], ct[256], user[64], sdp[512];
  snprintf(from, sizeof from, "%s;tag=%s", c->luri, c->ltag);
  if (!*c->contact) {
    uri_of(c->luri, ct, sizeof ct);
    user_of(ct, user, sizeof user);
    contact_for(user, &c->peer, c->contact, sizeof c->contact);
  }
  sdp_for(ch, &c->peer, "sendrecv", sdp, sizeof sdp);
  send_req(TX_INVITE, ch, "INVITE", c->target, from, c->ruri, c->callid, ++c->cseq, NULL, c->contact, NULL,
    "application/sdp", sdp, &c->peer);
  *c->contact = 0;   /* from now on, the peer's Contact */
}

static void make_call(int ch, const char *called, const char *caller, const char *suri, const char *scontact,
  const char *dip, unsigned short dport)
{
  chan_t *c = chan(ch);
  acct_t *a = first_acct();
  char to[256], from[256], who[128], ip[64];
  if (!c) return;
  chan_reset(c);
  cpy(who, sizeof who, *caller ? caller : a ? a->f[1] : "anonymous");
  RAISE(RecvDialing, ch, who, called);
  c->state = CH_DIALING;
  c->uac = 1;
  if (mk_uri(called, dip && *dip ? dip : NULL, to, sizeof to) ||
      (dip && *dip ? resolve(dip, dport, &c->peer) : route(called, *suri ? suri : to, &c->peer))) {
    chan_idle(ch, 404, "Not Found");
    return;
  }
  if (*suri) uri_of(suri, c->target, sizeof c->target);
  else CPY(c->target, to);
  local_ip(&c->peer, ip, sizeof ip);
  mk_uri(who, ip, from, sizeof from);
  if (a && *a->f[0] && !*caller) snprintf(c->luri, sizeof c->luri, "\"%s\" <%s>", a->f[0], from);
  else snprintf(c->luri, sizeof c->luri, "<%s>", from);
  snprintf(c->ruri, sizeof c->ruri, "<%s>", to);
  if (*scontact) snprintf(c->contact, sizeof c->contact, strchr(scontact, '<') ? "%s" : "<%s>", scontact);
  snprintf(c->callid, sizeof c->callid, "%08x%08x@%s", (unsigned)rand(), (unsigned)rand(), ip);
  rnd(c->ltag, sizeof c->ltag, "");
  c->t_inv = time(NULL);
  send_invite(ch);
}

/* The channel's call is the one of transaction t */
static int on_call(const tx_t *t)
{
  chan_t *c = chan(t->idx);
  return c && c->state != CH_IDLE && !strcmp(c->callid, t->callid) && strstr(t->from, c->ltag);
}

static void send_ack(const tx_t *t, const msg_t *r, int ok)
{
  char ruri[256];
  if (ok && *hv(r, "Contact")) uri_of(hv(r, "Contact"), ruri, sizeof ruri);
  else CPY(ruri, t->ruri);
  send_req(0, 0, "ACK", ruri, t->from, hv(r, "To"), t->callid, t->cseq, ok ? NULL : t->branch, NULL, NULL, NULL, NULL, &t->dest);
}

static void invite_resp(tx_t *t, const msg_t *r, const char *raw)
{
  int ch = t->idx, mine = on_call(t);
  chan_t *c = chan(ch);
  char tag[64];
  if (mine) {
    keep_msg(c, raw);
    c->last_code = r->code;
    CPY(c->last_text, r->reason);
  }
  if (r->code < 200) {
    t->deadline = now_ms() + 180000;   /* the far end is there: give it time to answer */
    if (mine && (r->code == 180 || r->code == 183)) RAISE(RecvRinging, ch);
    if (mine && r->code == 183) RAISE(RecvSessionProgress, ch);
    return;
  }
  t->used = 0;
  send_ack(t, r, r->code < 300);
  if (r->code < 300) {
    if (!mine || c->state != CH_DIALING) {   /* answered after we gave up: end it */
      send_req(TX_BYE, ch, "BYE", t->ruri, t->from, hv(r, "To"), t->callid, t->cseq + 1, NULL, NULL, NULL, NULL, NULL, &t->dest);
      return;
    }
    param(hv(r, "To"), "tag", tag, sizeof tag);
    CPY(c->rtag, tag);
    CPY(c->contact, hv(r, "Contact"));
    if (*c->contact) uri_of(c->contact, c->target, sizeof c->target);
    read_sdp(c, r);
    c->state = CH_CONNECTED;
    RAISE(RecvConnected, ch);
  } else if (mine && r->code < 400 && !c->redirected && *hv(r, "Contact")) {
    c->redirected = 1;
    uri_of(hv(r, "Contact"), c->target, sizeof c->target);
    if (resolve(c->target, 5060, &c->peer)) { chan_idle(ch, 404, "Not Found"); return; }
    send_invite(ch);
  } else if (mine)
    chan_idle(ch, r->code, r->reason);
}

static void on_response(const msg_t *r, const char *raw)
{
  char branch[64], method[16] = "";
  const char *cs = hv(r, "CSeq");
  tx_t *t = NULL;
  int i, idx;
  acct_t *a;
  param(hv(r, "Via"), "branch", branch, sizeof branch);
  sscanf(cs, "%*u %15s", method);
  for (i = 0; i < 64; i++)
    if (g_tx[i].used && !strcmp(g_tx[i].branch, branch) && !strcasecmp(g_tx[i].method, method) &&
        g_tx[i].cseq == (unsigned)atoi(cs) && !strcmp(g_tx[i].callid, hv(r, "Call-ID"))) t = &g_tx[i];
  if (!t) return;
  if (t->kind == TX_INVITE) { invite_resp(t, r, raw); return; }
  if (r->code < 200) return;
  t->used = 0;
  switch (t->kind) {
  case TX_REG:
    if (!(a = acct_by_handle(t->idx, &idx))) break;
    a->pending = 0;
    a->reg_code = r->code;
    a->reg_time = r->code < 300 && a->reg_exp ? time(NULL) : 0;
    RAISE(RecvRegStatus, idx, r->code, (int)a->reg_time);
    break;
  case TX_REINVITE:
    send_ack(t, r, r->code < 300);
    if (!on_call(t)) break;
    if (r->code >= 300) g_ch[t->idx].lhold = !g_ch[t->idx].lhold;
    else if (!g_ch[t->idx].lhold) RAISE(RecvHolding, t->idx, 0);
    break;
  case TX_MSG:
    RAISE(RecvMessageTextDelivered, t->idx, r->code, r->reason);
    break;
  }
}

/* ---- incoming calls, registrar, proxy ---- */

/* Offers an out-of-dialog INVITE to a free channel; returns the channel or -1 (486 sent) */
static int offer_call(const msg_t *m, const char *raw, const struct sockaddr_in *src, unsigned sid)
{
  int ch;
  chan_t *c = NULL;
  char caller[128], callee[128], uri[256], ip[64];
  for (ch = 0; ch < g_chn; ch++)
    if (g_ch[ch].state == CH_IDLE && !chan_is_reserved(ch)) { c = &g_ch[ch]; break; }
  if (!c) {
    respond(m, src, 486, "Busy Here", NULL, NULL, NULL);
    return -1;
  }
  chan_reset(c);
  c->state = CH_OFFERED;
  c->sid = sid;
  c->t_inv = time(NULL);
  c->peer = *src;
  c->inv = strdup(raw);
  keep_msg(c, raw);
  rnd(c->ltag, sizeof c->ltag, "");
  CPY(c->callid, hv(m, "Call-ID"));
  param(hv(m, "From"), "tag", c->rtag, sizeof c->rtag);
  untag(hv(m, "From"), c->ruri, sizeof c->ruri);
  untag(hv(m, "To"), c->luri, sizeof c->luri);
  CPY(c->contact, hv(m, "Contact"));
  uri_of(*c->contact ? c->contact : c->ruri, c->target, sizeof c->target);
  c->rhold = read_sdp(c, m);
  answer_inv(ch, 180, "Ringing", NULL, NULL);
  uri_of(hv(m, "From"), uri, sizeof uri);
  user_of(uri, caller, sizeof caller);
  if (!*caller) CPY(caller, uri);
  uri_of(hv(m, "To"), uri, sizeof uri);
  user_of(uri, callee, sizeof callee);
  if (!*callee) CPY(callee, uri);
  inet_ntop(AF_INET, &src->sin_addr, ip, sizeof ip);
  RAISE(RecvOffered, ch, caller, callee, m->uri, hv(m, "Via"), ip, ntohs(src->sin_port));
  RAISE(RecvOfferedEx, ch, caller, callee, m->uri, hv(m, "Via"), ip, ntohs(src->sin_port), raw, "", "", "");
  return ch;
}

static puser_t *puser(const char *name, int add)
{
  int i;
  puser_t *free_u = NULL;
  for (i = 0; i < 128; i++) {
    if (g_users[i].used && !strcmp(g_users[i].name, name)) return &g_users[i];
    if (!g_users[i].used && !free_u) free_u = &g_users[i];
  }
  if (!add || !free_u) return NULL;
  memset(free_u, 0, sizeof *free_u);
  free_u->used = 1;
  CPY(free_u->name, name);
  return free_u;
}

static void on_register(const msg_t *m, const struct sockaddr_in *src)
{
  char to[256], from[256], user[64], ip[64], exp_s[32], tag[64], extra[512];
  const char *ct = hv(m, "Contact");
  puser_t *u;
  int exp;
  uri_of(hv(m, "To"), to, sizeof to);
  uri_of(hv(m, "From"), from, sizeof from);
  user_of(to, user, sizeof user);
  rnd(tag, sizeof tag, "");
  if (!(u = puser(user, 0)) || !u->enabled) {
    respond(m, src, 404, "Not Found", tag, NULL, NULL);
    return;
  }
  param(ct, "expires", exp_s, sizeof exp_s);
  exp = *hv(m, "Expires") ? atoi(hv(m, "Expires")) : *exp_s ? atoi(exp_s) : 3600;
  if (!strcmp(ct, "*") || exp < 0) exp = 0;
  inet_ntop(AF_INET, &src->sin_addr, ip, sizeof ip);
  CPY(u->contact, exp ? ct : "");
  snprintf(u->mapped, sizeof u->mapped, exp ? "<sip:%s@%s:%u>" : "", user, ip, ntohs(src->sin_port));
  CPY(u->ua, hv(m, "User-Agent"));
  CPY(u->from, from);
  CPY(u->to, to);
  CPY(u->ip, ip);
  u->port = ntohs(src->sin_port);
  u->regt = time(NULL);
  u->exp = exp;
  if (exp) snprintf(extra, sizeof extra, "Contact: %s;expires=%d\r\nExpires: %d\r\n", ct, exp, exp);
  else snprintf(extra, sizeof extra, "Expires: 0\r\n");
  respond(m, src, 200, "OK", tag, extra, NULL);
  snprintf(extra, sizeof extra, "<sip:%s@%s:%u>", user, ip, ntohs(src->sin_port));
  RAISE(ProxyUserRegistered, 0, user, u->regt, (unsigned)exp, ct, extra, u->ua, 0, from, to, ip, ntohs(src->sin_port));
}

static void new_session(const msg_t *m, const char *raw, const struct sockaddr_in *src)
{
  int i, k = -1;
  sess_t *s;
  char from[256], to[256], ip[64];
  for (i = 0; i < 32; i++) if (!g_sess[i].used) { k = i; break; }
  if (k < 0) { respond(m, src, 486, "Busy Here", NULL, NULL, NULL); return; }
  respond(m, src, 100, "Trying", NULL, NULL, NULL);
  s = &g_sess[k];
  s->used = 1;
  s->sid = g_next_sid++;
  s->raw = strdup(raw);
  s->src = *src;
  s->t0 = time(NULL);
  uri_of(hv(m, "From"), from, sizeof from);
  uri_of(hv(m, "To"), to, sizeof to);
  inet_ntop(AF_INET, &src->sin_addr, ip, sizeof ip);
  /* The managed callback returns a placeholder; the route comes later through ProxySetNewCallSessionAddr.
     The returned string is the marshaller's and is left alone. */
  if (g_cb_ProxyNewCallSession)
    g_cb_ProxyNewCallSession(0, s->sid, s->raw, "", from, to, m->uri, hv(m, "Via"), ip, ntohs(src->sin_port), 0);
}

static void end_session(sess_t *s, int code, const char *reason, const char *extra, const char *contact)
{
  msg_t m;
  char tag[64];
  if (!parse(&m, s->raw, strlen(s->raw))) {
    rnd(tag, sizeof tag, "");
    respond(&m, &s->src, code, reason, tag, extra, NULL);
    proxy_report(s->sid, &m, contact, s->t0, 0, code, reason);
  }
  free(s->raw);
  memset(s, 0, sizeof *s);
}

static sess_t *session(unsigned sid, const char *callid, const char *ftag)
{
  int i;
  msg_t m;
  char tag[64];
  for (i = 0; i < 32; i++) {
    if (!g_sess[i].used) continue;
    if (sid && g_sess[i].sid == sid) return &g_sess[i];
    if (!sid && !parse(&m, g_sess[i].raw, strlen(g_sess[i].raw))) {
      param(hv(&m, "From"), "tag", tag, sizeof tag);
      if (!strcmp(hv(&m, "Call-ID"), callid) && !strcmp(tag, ftag)) return &g_sess[i];
    }
  }
  return NULL;
}

/* Refer-To: <uri?Replaces=callid%3Bto-tag%3Dx%3Bfrom-tag%3Dy> */
static void on_refer(int ch, const msg_t *m)
{
  char uri[512], rep[512], callid[256] = "", ft[64] = "", tt[64] = "", *q, *p, *d;
  uri_of(hv(m, "Refer-To"), uri, sizeof uri);
  *rep = 0;
  if ((q = strchr(uri, '?'))) {
    *q++ = 0;
    if ((p = strcasestr(q, "Replaces="))) {
      for (p += 9, d = rep; *p && *p != '&' && d < rep + sizeof rep - 1; p++) {
        if (*p == '%' && p[1] && p[2]) { char hx[3] = { p[1], p[2], 0 }; *d++ = (char)strtol(hx, NULL, 16); p += 2; }
        else *d++ = *p;
      }
      *d = 0;
      snprintf(callid, sizeof callid, "%.*s", (int)strcspn(rep, ";"), rep);
      param(rep, "from-tag", ft, sizeof ft);
      param(rep, "to-tag", tt, sizeof tt);
    }
  }
  RAISE(RecvTransfering, ch, uri, callid, ft, tt);
}

static void in_dialog(int ch, const msg_t *m, const char *raw, const struct sockaddr_in *src)
{
  chan_t *c = &g_ch[ch];
  char sdp[512], ct[256], user[64], extra[320], from[256], to[256];
  int held;
  keep_msg(c, raw);
  if (!strcmp(m->method, "ACK")) {
    if (c->state == CH_ACKWAIT) { c->state = CH_CONNECTED; RAISE(RecvConnected, ch); }
  } else if (!strcmp(m->method, "BYE")) {
    respond(m, src, 200, "OK", NULL, NULL, NULL);
    chan_idle(ch, 200, "BYE");
  } else if (!strcmp(m->method, "INVITE")) {
    held = read_sdp(c, m);
    sdp_for(ch, src, held ? "recvonly" : c->lhold ? "sendonly" : "sendrecv", sdp, sizeof sdp);
    uri_of(c->luri, ct, sizeof ct);
    user_of(ct, user, sizeof user);
    contact_for(user, src, ct, sizeof ct);
    snprintf(extra, sizeof extra, "Contact: %s\r\n", ct);
    respond(m, src, 200, "OK", NULL, extra, sdp);
    if (held != c->rhold) { c->rhold = held; RAISE(RecvHolding, ch, held); }
  } else if (!strcmp(m->method, "REFER")) {
    respond(m, src, 202, "Accepted", NULL, NULL, NULL);
    on_refer(ch, m);
  } else if (!strcmp(m->method, "MESSAGE")) {
    respond(m, src, 200, "OK", NULL, NULL, NULL);
    uri_of(hv(m, "From"), from, sizeof from);
    uri_of(hv(m, "To"), to, sizeof to);
    RAISE(RecvMessageText, ch, from, to, m->uri, hv(m, "Via"), m->body);
  } else if (!strcmp(m->method, "OPTIONS") || !strcmp(m->method, "INFO") || !strcmp(m->method, "NOTIFY"))
    respond(m, src, 200, "OK", NULL, NULL, NULL);
  else
    respond(m, src, 501, "Not Implemented", NULL, NULL, NULL);
}

static void on_request(const msg_t *m, const char *raw, const struct sockaddr_in *src)
{
  char totag[64], ftag[64], from[256], to[256];
  const char *callid = hv(m, "Call-ID");
  int ch;
  sess_t *s;
  param(hv(m, "To"), "tag", totag, sizeof totag);
  param(hv(m, "From"), "tag", ftag, sizeof ftag);
  if (!strcmp(m->method, "CANCEL")) {
    if ((s = session(0, callid, ftag))) {
      respond(m, src, 200, "OK", NULL, NULL, NULL);
      end_session(s, 487, "Request Terminated", NULL, "");
      return;
    }
    for (ch = 0; ch < g_chn; ch++)
      if (g_ch[ch].state == CH_OFFERED && !strcmp(g_ch[ch].callid, callid) && !strcmp(g_ch[ch].rtag, ftag)) {
        respond(m, src, 200, "OK", NULL, NULL, NULL);
        answer_inv(ch, 487, "Request Terminated", NULL, NULL);
        chan_idle(ch, 487, "CANCEL");
        return;
      }
    respond(m, src, 481, "Call/Transaction Does Not Exist", NULL, NULL, NULL);
    return;
  }
  if (*totag) {
    for (ch = 0; ch < g_chn; ch++)
      if (g_ch[ch].state != CH_IDLE && !strcmp(g_ch[ch].callid, callid) && !strcmp(g_ch[ch].ltag, totag)) {
        in_dialog(ch, m, raw, src);
        return;
      }
    if (strcmp(m->method, "ACK")) respond(m, src, 481, "Call/Transaction Does Not Exist", NULL, NULL, NULL);
    return;
  }
  if (!strcmp(m->method, "ACK")) return;
  if (!strcmp(m->method, "REGISTER") && g_proxy_on) on_register(m, src);
  else if (!strcmp(m->method, "INVITE") && g_proxy_on) new_session(m, raw, src);
  else if (!strcmp(m->method, "INVITE")) offer_call(m, raw, src, 0);
  else if (!strcmp(m->method, "MESSAGE")) {
    respond(m, src, 200, "OK", NULL, NULL, NULL);
    uri_of(hv(m, "From"), from, sizeof from);
    uri_of(hv(m, "To"), to, sizeof to);
    RAISE(RecvMessageText, -1, from, to, m->uri, hv(m, "Via"), m->body);
  } else if (!strcmp(m->method, "OPTIONS")) respond(m, src, 200, "OK", NULL, NULL, NULL);
  else if (!strcmp(m->method, "BYE")) respond(m, src, 481, "Call/Transaction Does Not Exist", NULL, NULL, NULL);
  else respond(m, src, 501, "Not Implemented", NULL, NULL, NULL);
}

/* ---- hooks called by gtapi.c ---- */

void sip_start(void)
{
  srand((unsigned)time(NULL) ^ (unsigned)getpid() ^ (unsigned)now_ms());
  g_chn = g_nchan;
  g_ch = calloc(g_chn > 0 ? g_chn : 1, sizeof(chan_t));
}

void sip_stop(void)
{
  int i;
  for (i = 0; g_ch && i < g_chn; i++) chan_reset(&g_ch[i]);
  free(g_ch);
  g_ch = NULL;
  g_chn = 0;
  memset(g_tx, 0, sizeof g_tx);
  for (i = 0; i < 32; i++) free(g_sess[i].raw);
  memset(g_sess, 0, sizeof g_sess);
  memset(g_users, 0, sizeof g_users);
  g_proxy_on = 0;
  g_nacct = 0;   /* the accounts, like the proxy site, live with the running server */
}

void sip_packet(char *buf, int len, const struct sockaddr_in *from)
{
  msg_t *m = malloc(sizeof(msg_t));
  char ip[64], lip[64];
  if (!m) return;
  inet_ntop(AF_INET, &from->sin_addr, ip, sizeof ip);
  local_ip(from, lip, sizeof lip);
  RAISE(SIPMsg, 0, ip, ntohs(from->sin_port), lip, local_port(), buf, len);
  if (parse(m, buf, len) == 0) {
    if (m->req) on_request(m, buf, from);
    else on_response(m, buf);
  }
  free(m);
}

static void register_acct(int idx, int on);

void sip_tick(void)
{
  long long t = now_ms();
  time_t now = time(NULL);
  int i, idx;
  acct_t *a;
  for (i = 0; i < 64; i++) {
    tx_t *x = &g_tx[i];
    if (!x->used || x->deadline > t) continue;
    x->used = 0;
    if (x->kind == TX_REG && (a = acct_by_handle(x->idx, &idx))) {
      a->pending = 0;
      a->reg_code = 408;
      a->reg_time = 0;
      RAISE(RecvRegStatus, idx, 408, 0);
    } else if (x->kind == TX_INVITE && on_call(x) && g_ch[x->idx].state == CH_DIALING)
      chan_idle(x->idx, 408, "Request Timeout");
    else if (x->kind == TX_MSG)
      RAISE(RecvMessageTextDelivered, x->idx, 408, "Request Timeout");
  }
  for (i = 0; i < 32; i++)
    if (g_sess[i].used && now - g_sess[i].t0 > 30) end_session(&g_sess[i], 480, "Temporarily Unavailable", NULL, "");
  for (i = 0; i < g_nacct; i++)   /* refresh a registration half way through its expiry */
    if (g_acct[i].reg_time && !g_acct[i].pending && now - g_acct[i].reg_time >= g_acct[i].reg_exp / 2 + 1)
      register_acct(i, 1);
}

/* ---- exports: SIP accounts ---- */

static void register_acct(int idx, int on)
{
  acct_t *a = &g_acct[idx];
  struct sockaddr_in dest;
  char dom[256], ruri[300], aor[320], from[400], ct[256], extra[64];
  CPY(dom, nosip(*a->f[2] ? a->f[2] : a->f[3]));
  if (!*a->callid) { rnd(a->callid, sizeof a->callid, "reg"); rnd(a->ftag, sizeof a->ftag, ""); }
  a->reg_exp = on ? (a->expire > 0 ? a->expire : 3600) : 0;
  if (g_sip_sock < 0 || !*dom || resolve(*a->f[3] ? a->f[3] : dom, 5060, &dest)) {
    a->reg_code = 503;
    a->reg_time = 0;
    RAISE(RecvRegStatus, idx, 503, 0);
    return;
  }
  snprintf(ruri, sizeof ruri, "sip:%.*s", (int)strcspn(dom, ";>"), dom);
  snprintf(aor, sizeof aor, "<sip:%s@%s>", a->f[1], dom);
  snprintf(from, sizeof from, "%s;tag=%s", aor, a->ftag);
  contact_for(a->f[1], &dest, ct, sizeof ct);
  snprintf(extra, sizeof extra, "Expires: %d\r\n", a->reg_exp);
  a->pending = 1;
  send_req(TX_REG, a->handle, "REGISTER", ruri, from, aor, a->callid, ++a->cseq, NULL, ct, extra, NULL, NULL, &dest);
}

void *GTAPI_SIPAccount_Add(const char *dp_name, const char *username, const char *domain, const char *proxy,
  const char *authorization, const char *password, int expire, int bReg, int maxSimultaneousCalls,
  int retryInterval, int bEnabled, int Prot)
{
  acct_t *a;
  void *h = NULL;
  pthread_mutex_lock(&g_mu);
  if (g_nacct < 16) {
    a = &g_acct[g_nacct++];
    memset(a, 0, sizeof *a);
    a->handle = g_next_handle++;
    CPY(a->f[0], dp_name);
    CPY(a->f[1], username);
    CPY(a->f[2], domain);
    CPY(a->f[3], proxy);
    CPY(a->f[4], authorization);
    CPY(a->f[5], password);
    a->expire = expire;
    a->breg = bReg;
    a->maxcalls = maxSimultaneousCalls;
    a->retry = retryInterval;
    a->enabled = bEnabled;
    a->prot = Prot;
    h = (void *)(intptr_t)a->handle;
  }
  pthread_mutex_unlock(&g_mu);
  return h;
}

void GTAPI_SIPAccount_Remove(void *h)
{
  int idx;
  pthread_mutex_lock(&g_mu);
  if (acct_by_handle((int)(intptr_t)h, &idx)) {
    memmove(&g_acct[idx], &g_acct[idx + 1], (g_nacct - idx - 1) * sizeof(acct_t));
    g_nacct--;
  }
  pthread_mutex_unlock(&g_mu);
}

int GTAPI_SIPAccount_Count(void) { return g_nacct; }

int GTAPI_SIPAccount_Index(void *h)
{
  int idx = -1;
  pthread_mutex_lock(&g_mu);
  acct_by_handle((int)(intptr_t)h, &idx);
  pthread_mutex_unlock(&g_mu);
  return idx;
}

void *GTAPI_SIPAccount_Handle(int idx)
{
  void *h = NULL;
  pthread_mutex_lock(&g_mu);
  if (idx >= 0 && idx < g_nacct) h = (void *)(intptr_t)g_acct[idx].handle;
  pthread_mutex_unlock(&g_mu);
  return h;
}

static int *acct_int(acct_t *a, int type)
{
  int *v[] = { &a->expire, &a->breg, &a->maxcalls, &a->retry, &a->enabled, &a->prot, &a->reg_code };
  return type >= 6 && type <= 12 ? v[type - 6] : NULL;
}

const char *GTAPI_SIPAccount_Get(int idx, int type)
{
  char num[32];
  const char *r = NULL;
  pthread_mutex_lock(&g_mu);
  if (idx >= 0 && idx < g_nacct) {
    if (type >= 0 && type < 6) r = keep_str(g_acct[idx].f[type]);
    else if (type == 13) { snprintf(num, sizeof num, "%ld", (long)g_acct[idx].reg_time); r = keep_str(num); }
    else if (acct_int(&g_acct[idx], type)) { snprintf(num, sizeof num, "%d", *acct_int(&g_acct[idx], type)); r = keep_str(num); }
  }
  pthread_mutex_unlock(&g_mu);
  return r;
}

void GTAPI_SIPAccount_Set(int idx, int type, const char *v)
{
  pthread_mutex_lock(&g_mu);
  if (idx >= 0 && idx < g_nacct) {
    if (type >= 0 && type < 6) CPY(g_acct[idx].f[type], v);
    else if (type < 12 && acct_int(&g_acct[idx], type)) *acct_int(&g_acct[idx], type) = atoi(v ? v : "0");
  }
  pthread_mutex_unlock(&g_mu);
}

void GTAPI_SIPAccount_Enable(void *h, int b)
{
  acct_t *a;
  pthread_mutex_lock(&g_mu);
  if ((a = acct_by_handle((int)(intptr_t)h, NULL))) a->enabled = b;
  pthread_mutex_unlock(&g_mu);
}

void GTAPI_SIPAccount_Register(int idx, int b)
{
  pthread_mutex_lock(&g_mu);
  if (idx >= 0 && idx < g_nacct) register_acct(idx, b);
  pthread_mutex_unlock(&g_mu);
}

void GTAPI_Send_GetRegStatus(int ch)
{
  pthread_mutex_lock(&g_mu);
  if (ch >= 0 && ch < g_nacct) RAISE(RecvRegStatus, ch, g_acct[ch].reg_code, (int)g_acct[ch].reg_time);
  pthread_mutex_unlock(&g_mu);
}

/* ---- exports: call control ---- */

void GTAPI_Send_Make(int ch, const char *calledNum, const char *callerNum)
{
  pthread_mutex_lock(&g_mu);
  make_call(ch, calledNum ? calledNum : "", callerNum ? callerNum : "", "", "", NULL, 0);
  pthread_mutex_unlock(&g_mu);
}

void GTAPI_Send_MakeEx(int ch, const char *calledNum, const char *callerNum, const char *sURI, const char *sContact,
  const char *sAuthName, const char *sAuthPassword, const char *sDestIP, unsigned short nDestPort)
{
  (void)sAuthName; (void)sAuthPassword;
  pthread_mutex_lock(&g_mu);
  make_call(ch, calledNum ? calledNum : "", callerNum ? callerNum : "", sURI ? sURI : "", sContact ? sContact : "",
    sDestIP, nDestPort);
  pthread_mutex_unlock(&g_mu);
}

void GTAPI_Send_Answer(int ch)
{
  chan_t *c;
  char sdp[512], ct[256], user[64], extra[320];
  pthread_mutex_lock(&g_mu);
  if ((c = chan(ch)) && c->state == CH_OFFERED) {
    sdp_for(ch, &c->peer, "sendrecv", sdp, sizeof sdp);
    uri_of(c->luri, ct, sizeof ct);
    user_of(ct, user, sizeof user);
    contact_for(user, &c->peer, ct, sizeof ct);
    snprintf(extra, sizeof extra, "Contact: %s\r\n", ct);
    c->state = CH_ACKWAIT;
    answer_inv(ch, 200, "OK", extra, sdp);
  }
  pthread_mutex_unlock(&g_mu);
}

static void provisional(int ch, int code, const char *reason, int with_sdp)
{
  chan_t *c;
  char sdp[512];
  pthread_mutex_lock(&g_mu);
  if ((c = chan(ch)) && c->state == CH_OFFERED) {
    sdp_for(ch, &c->peer, "sendrecv", sdp, sizeof sdp);
    answer_inv(ch, code, reason, NULL, with_sdp ? sdp : NULL);
  }
  pthread_mutex_unlock(&g_mu);
}

void GTAPI_Send_Ring(int ch) { provisional(ch, 180, "Ringing", 0); }
void GTAPI_Send_Accept(int ch) { provisional(ch, 180, "Ringing", 0); }
void GTAPI_Send_SessionProgress(int ch, const char *fn) { (void)fn; provisional(ch, 183, "Session Progress", 1); }

void GTAPI_Send_Redirect(int ch, const char *redirectTo, const char *respCode, const char *respText)
{
  chan_t *c;
  char extra[320];
  int code = respCode ? atoi(respCode) : 0;
  pthread_mutex_lock(&g_mu);
  if ((c = chan(ch)) && c->state == CH_OFFERED) {
    if (code < 300 || code > 399) code = 302;
    snprintf(extra, sizeof extra, strchr(redirectTo ? redirectTo : "", '<') ? "Contact: %s\r\n" : "Contact: <%s>\r\n",
      redirectTo ? redirectTo : "");
    answer_inv(ch, code, respText && *respText ? respText : "Moved Temporarily", extra, NULL);
    chan_idle(ch, code, respText ? respText : "");
  }
  pthread_mutex_unlock(&g_mu);
}

void GTAPI_Send_HangUp(int ch, int code, const char *desc)
{
  chan_t *c;
  int i;
  pthread_mutex_lock(&g_mu);
  if ((c = chan(ch)) && c->state != CH_IDLE) {
    if (c->state == CH_DIALING) {
      for (i = 0; i < 64; i++)
        if (g_tx[i].used && g_tx[i].kind == TX_INVITE && on_call(&g_tx[i]) && g_tx[i].idx == ch)
          send_req(TX_CANCEL, ch, "CANCEL", g_tx[i].ruri, g_tx[i].from, g_tx[i].to, g_tx[i].callid, g_tx[i].cseq,
            g_tx[i].branch, NULL, NULL, NULL, NULL, &g_tx[i].dest);
    } else if (c->state == CH_OFFERED)
      answer_inv(ch, code >= 300 && code < 700 ? code : 486, code >= 300 && code < 700 && desc && *desc ? desc : "Busy Here", NULL, NULL);
    else
      dlg_req(ch, TX_BYE, "BYE", NULL, NULL, NULL);
    chan_idle(ch, code, desc ? desc : "");
  }
  pthread_mutex_unlock(&g_mu);
}

void GTAPI_Send_Hold(int ch)
{
  chan_t *c;
  char sdp[512];
  pthread_mutex_lock(&g_mu);
  if ((c = chan(ch)) && c->state == CH_CONNECTED) {
    c->lhold = !c->lhold;
    sdp_for(ch, &c->peer, c->lhold ? "sendonly" : "sendrecv", sdp, sizeof sdp);
    dlg_req(ch, TX_REINVITE, "INVITE", NULL, "application/sdp", sdp);
  }
  pthread_mutex_unlock(&g_mu);
}

static void transfer(int ch, const char *transTo, int replace_ch)
{
  chan_t *c, *r;
  char uri[256], host[80], extra[900];
  pthread_mutex_lock(&g_mu);
  if ((c = chan(ch)) && c->state == CH_CONNECTED) {
    inet_ntop(AF_INET, &c->peer.sin_addr, host, sizeof host);
    snprintf(host + strlen(host), sizeof host - strlen(host), ":%u", ntohs(c->peer.sin_port));
    mk_uri(transTo ? transTo : "", host, uri, sizeof uri);
    if ((r = chan(replace_ch)) && r != c && r->state != CH_IDLE)
      snprintf(extra, sizeof extra, "Refer-To: <%s?Replaces=%s%%3Bto-tag%%3D%s%%3Bfrom-tag%%3D%s>\r\nReferred-By: %s\r\n",
        uri, r->callid, r->rtag, r->ltag, c->luri);
    else
      snprintf(extra, sizeof extra, "Refer-To: <%s>\r\nReferred-By: %s\r\n", uri, c->luri);
    dlg_req(ch, TX_REFER, "REFER", extra, NULL, NULL);
  }
  pthread_mutex_unlock(&g_mu);
}

void GTAPI_Send_Transfer(int ch, const char *transTo) { transfer(ch, transTo, -1); }
void GTAPI_Send_TransferEx(int ch, const char *transTo, int replace_ch) { transfer(ch, transTo, replace_ch); }

void GTAPI_Send_MessageText(int ch, const char *msgfrom, const char *msgto, const char *content)
{
  char to[256], from[300], fu[256], callid[128], ip[64];
  struct sockaddr_in dest;
  acct_t *a;
  pthread_mutex_lock(&g_mu);
  a = first_acct();
  if (mk_uri(msgto ? msgto : "", NULL, to, sizeof to) || route(msgto ? msgto : "", to, &dest) || g_sip_sock < 0)
    RAISE(RecvMessageTextDelivered, ch, 404, "Not Found");
  else {
    local_ip(&dest, ip, sizeof ip);
    mk_uri(msgfrom && *msgfrom ? msgfrom : a ? a->f[1] : "anonymous", ip, fu, sizeof fu);
    snprintf(from, sizeof from, "<%s>;tag=%08x", fu, (unsigned)rand());
    rnd(callid, sizeof callid, "msg");
    send_req(TX_MSG, ch, "MESSAGE", to, from, to, callid, 1, NULL, NULL, NULL, "text/plain", content ? content : "", &dest);
  }
  pthread_mutex_unlock(&g_mu);
}

/* ---- exports: proxy site ---- */

void GTAPI_InitProxySites(void)
{
  pthread_mutex_lock(&g_mu);
  g_proxy_on = 1;
  pthread_mutex_unlock(&g_mu);
}

void GTAPI_FreeProxySites(void)
{
  int i;
  pthread_mutex_lock(&g_mu);
  g_proxy_on = 0;
  for (i = 0; i < 32; i++) free(g_sess[i].raw);
  memset(g_sess, 0, sizeof g_sess);
  memset(g_users, 0, sizeof g_users);
  pthread_mutex_unlock(&g_mu);
}

void GTAPI_ProxySetUserInfo(unsigned pid, const char *username, const char *passwd, unsigned long long regt, unsigned regex,
  const char *org_contact, const char *mapped_contact, const char *uaname, int nattype, const char *src_ip,
  unsigned short src_port, const char *from_id, const char *to_id)
{
  puser_t *u;
  (void)pid;
  pthread_mutex_lock(&g_mu);
  if ((u = puser(username ? username : "", 1))) {
    u->enabled = 1;
    CPY(u->pass, passwd);
    u->regt = regt;
    u->exp = regex;
    CPY(u->contact, org_contact);
    CPY(u->mapped, mapped_contact);
    CPY(u->ua, uaname);
    u->nattype = nattype;
    CPY(u->ip, src_ip);
    u->port = src_port;
    CPY(u->from, from_id);
    CPY(u->to, to_id);
  }
  pthread_mutex_unlock(&g_mu);
}

void GTAPI_ProxySetUserAuthType(unsigned pid, const char *username, int authtype)
{
  puser_t *u;
  (void)pid;
  pthread_mutex_lock(&g_mu);
  if ((u = puser(username ? username : "", 0))) u->authtype = authtype;
  pthread_mutex_unlock(&g_mu);
}

void GTAPI_ProxySetUserMsg(unsigned pid, const char *username, int bMsgWait, const char *sMsgAcct, int cnt1, int cnt2, int cnt3, int cnt4)
{
  puser_t *u;
  (void)pid;
  pthread_mutex_lock(&g_mu);
  if ((u = puser(username ? username : "", 0))) {
    u->msgwait = bMsgWait;
    CPY(u->msgacct, sMsgAcct);
    u->cnt[0] = cnt1; u->cnt[1] = cnt2; u->cnt[2] = cnt3; u->cnt[3] = cnt4;
  }
  pthread_mutex_unlock(&g_mu);
}

void GTAPI_ProxyDisableAllUsers(unsigned pid)
{
  int i;
  (void)pid;
  pthread_mutex_lock(&g_mu);
  for (i = 0; i < 128; i++) g_users[i].enabled = 0;
  pthread_mutex_unlock(&g_mu);
}

void GTAPI_ProxyUpdateUserState(unsigned pid, const char *username, const char *direction, const char *state)
{
  puser_t *u;
  (void)pid;
  pthread_mutex_lock(&g_mu);
  if ((u = puser(username ? username : "", 0))) { CPY(u->dir, direction); CPY(u->state, state); }
  pthread_mutex_unlock(&g_mu);
}

void GTAPI_ProxySetUserAttr(unsigned pid, const char *username, int attr, const char *val)
{
  puser_t *u;
  int i;
  (void)pid;
  pthread_mutex_lock(&g_mu);
  if ((u = puser(username ? username : "", 0)))
    for (i = 0; i < 8; i++)
      if (u->attr_id[i] == attr + 1 || !u->attr_id[i]) { u->attr_id[i] = attr + 1; CPY(u->attr[i], val); break; }
  pthread_mutex_unlock(&g_mu);
}

int GTAPI_ProxySetNewCallSessionAddr(unsigned pid, unsigned sid, const char *sAddr)
{
  sess_t *s;
  msg_t m;
  char extra[320];
  const char *a = sAddr ? sAddr : "";
  int r = 0;
  (void)pid;
  pthread_mutex_lock(&g_mu);
  if ((s = session(sid, NULL, NULL))) {
    r = 1;
    if (!strcmp(a, "rejected")) end_session(s, 403, "Forbidden", NULL, a);
    else if (!strcmp(a, "channel")) {   /* offer_call answers 486 when no channel is free */
      if (!parse(&m, s->raw, strlen(s->raw)) && offer_call(&m, s->raw, &s->src, s->sid) < 0)
        proxy_report(s->sid, &m, a, s->t0, 0, 486, "Busy Here");
      free(s->raw);
      memset(s, 0, sizeof *s);
    } else if (strstr(a, "sip:")) {
      snprintf(extra, sizeof extra, strchr(a, '<') ? "Contact: %s\r\n" : "Contact: <%s>\r\n", a);
      end_session(s, 302, "Moved Temporarily", extra, a);
    } else end_session(s, 404, "Not Found", NULL, a);
  }
  pthread_mutex_unlock(&g_mu);
  return r;
}

/* ---- exports: the current call's values ---- */

#define CHAN_STR(fn, expr) const char *fn(int ch) { chan_t *c; const char *r; pthread_mutex_lock(&g_mu); \
  c = chan(ch); r = keep_str(c ? (expr) : ""); pthread_mutex_unlock(&g_mu); return r; }

static const char *peer_ip(chan_t *c)
{
  static char ip[64];
  if (!*c->callid) return "";
  inet_ntop(AF_INET, &c->peer.sin_addr, ip, sizeof ip);
  return ip;
}

CHAN_STR(GTAPI_GetChanCallID, c->callid)
CHAN_STR(GTAPI_GetChanCallFromTag, c->uac ? c->ltag : c->rtag)
CHAN_STR(GTAPI_GetChanCallToTag, c->uac ? c->rtag : c->ltag)
CHAN_STR(GTAPI_GetPeerSIPIPAddress, peer_ip(c))
CHAN_STR(GTAPI_GetPeerRTPIPAddress, c->rtp_ip)
CHAN_STR(GTAPI_GetPeerSIPContactAddress, c->contact)
CHAN_STR(GTAPI_GetChanLastMsgText, c->last_text)
CHAN_STR(GTAPI_GetChanSIPMsg, c->last_msg ? c->last_msg : "")

unsigned short GTAPI_GetPeerSIPIPPort(int ch)
{
  chan_t *c;
  unsigned short r = 0;
  pthread_mutex_lock(&g_mu);
  if ((c = chan(ch)) && *c->callid) r = ntohs(c->peer.sin_port);
  pthread_mutex_unlock(&g_mu);
  return r;
}

unsigned short GTAPI_GetPeerRTPIPPort(int ch)
{
  chan_t *c;
  unsigned short r = 0;
  pthread_mutex_lock(&g_mu);
  if ((c = chan(ch))) r = (unsigned short)c->rtp_port;
  pthread_mutex_unlock(&g_mu);
  return r;
}

int GTAPI_GetChanLastMsgCode(int ch)
{
  chan_t *c;
  int r = 0;
  pthread_mutex_lock(&g_mu);
  if ((c = chan(ch))) r = c->last_code;
  pthread_mutex_unlock(&g_mu);
  return r;
}
