/*
 * Stand-in for winmm.dll, the Windows multimedia library, built to libwinmm.so (GTAPIASM.dll.config
 * maps winmm.dll to it). It holds only the mixer functions the WaveLib.AudioMixer classes of
 * GTAPIASM call, with the Win32 types they have there (DWORD/UINT/MMRESULT 32-bit, handles and
 * DWORD_PTR pointer-sized, WCHAR UTF-16, structures packed as mmsystem.h packs them).
 *
 * It presents one mixer device with two destinations: speakers (DST_SPEAKERS) and wave-in
 * (DST_WAVEIN), the latter holding one microphone source (SRC_MICROPHONE). Each of these three
 * lines has one volume control of range 0..65535 whose value is kept here. There is no sound:
 * nothing is played or captured, and no change notifications are sent.
 */
#include <stdint.h>
#include <string.h>
#include <pthread.h>

typedef uint32_t DWORD;
typedef uint32_t UINT;
typedef uint32_t MMRESULT;
typedef uint16_t WCHAR;

#define MMSYSERR_NOERROR      0
#define MMSYSERR_BADDEVICEID  2
#define MMSYSERR_INVALHANDLE  5
#define MMSYSERR_NOTSUPPORTED 8
#define MMSYSERR_INVALPARAM   11
#define MIXERR_INVALLINE      1024
#define MIXERR_INVALCONTROL   1025
#define MIXERR_INVALVALUE     1026

#define MIXER_OBJECTF_MIXER   0x00000000u
#define MIXER_OBJECTF_HMIXER  0x80000000u
#define MIXER_OBJECTF_TYPEMASK 0xF0000000u

#define MIXER_GETLINEINFOF_DESTINATION 0
#define MIXER_GETLINEINFOF_SOURCE      1
#define MIXER_GETLINECONTROLSF_ONEBYTYPE 2
#define MIXER_GETCONTROLDETAILSF_VALUE 0
#define MIXER_QUERYMASK 0x0000000Fu

#define MIXERLINE_LINEF_ACTIVE 0x00000001u
#define MIXERLINE_LINEF_SOURCE 0x80000000u
#define MIXERLINE_COMPONENTTYPE_DST_SPEAKERS   4
#define MIXERLINE_COMPONENTTYPE_DST_WAVEIN     7
#define MIXERLINE_COMPONENTTYPE_SRC_MICROPHONE 0x1003
#define MIXERLINE_TARGETTYPE_WAVEOUT 1
#define MIXERLINE_TARGETTYPE_WAVEIN  2
#define MIXERCONTROL_CONTROLTYPE_VOLUME 0x50030001u
#define MIXERCONTROL_CONTROLF_UNIFORM   0x00000001u

#pragma pack(push, 1)
typedef struct {
    uint16_t wMid, wPid;
    DWORD vDriverVersion;
    WCHAR szPname[32];
    DWORD fdwSupport;
    DWORD cDestinations;
} MIXERCAPSW;

typedef struct {
    DWORD cbStruct, dwDestination, dwSource, dwLineID, fdwLine;
    uintptr_t dwUser;
    DWORD dwComponentType, cChannels, cConnections, cControls;
    WCHAR szShortName[16];
    WCHAR szName[64];
    struct {
        DWORD dwType, dwDeviceID;
        uint16_t wMid, wPid;
        DWORD vDriverVersion;
        WCHAR szPname[32];
    } Target;
} MIXERLINEW;

typedef struct {
    DWORD cbStruct, dwControlID, dwControlType, fdwControl, cMultipleItems;
    WCHAR szShortName[16];
    WCHAR szName[64];
    union {
        struct { int32_t lMinimum, lMaximum; } s;
        struct { DWORD dwMinimum, dwMaximum; } u;
        DWORD dwReserved[6];
    } Bounds;
    union {
        DWORD cSteps;
        DWORD cbCustomData;
        DWORD dwReserved[6];
    } Metrics;
} MIXERCONTROLW;

typedef struct {
    DWORD cbStruct, dwLineID;
    union { DWORD dwControlID; DWORD dwControlType; } u;
    DWORD cControls, cbmxctrl;
    MIXERCONTROLW *pamxctrl;
} MIXERLINECONTROLSW;

typedef struct {
    DWORD cbStruct, dwControlID, cChannels;
    union { void *hwndOwner; DWORD cMultipleItems; } u;
    DWORD cbDetails;
    void *paDetails;
} MIXERCONTROLDETAILS;
#pragma pack(pop)

/* The lines of the one device: destination index, source index (-1 for a destination). */
typedef struct {
    int dest, src;
    DWORD lineId, componentType, channels, targetType;
    const char *shortName, *name;
    DWORD controlId, volume;
} Line;

static Line g_lines[] = {
    { 0, -1, 0x00000000u, MIXERLINE_COMPONENTTYPE_DST_SPEAKERS,   2, MIXERLINE_TARGETTYPE_WAVEOUT, "Speakers", "Speakers",   1, 32768 },
    { 1, -1, 0x00000001u, MIXERLINE_COMPONENTTYPE_DST_WAVEIN,     2, MIXERLINE_TARGETTYPE_WAVEIN,  "Wave In",  "Wave In",    2, 32768 },
    { 1,  0, 0x00010001u, MIXERLINE_COMPONENTTYPE_SRC_MICROPHONE, 1, MIXERLINE_TARGETTYPE_WAVEIN,  "Mic",      "Microphone", 3, 32768 },
};
#define NLINES ((int)(sizeof g_lines / sizeof g_lines[0]))
#define NDESTS 2
#define VOLUME_MAX 65535u
static const char *g_deviceName = "Stand-in Mixer";

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static int g_device;      /* the open handles point here */
static int g_openCount;   /* handles given out by mixerOpen and not yet closed */

static void wcopy(WCHAR *dst, const char *src, int n)
{
    int i;
    for (i = 0; i < n - 1 && src[i]; i++)
        dst[i] = (WCHAR)(unsigned char)src[i];
    for (; i < n; i++)
        dst[i] = 0;
}

/* Checks a mixer object given either as an open handle or as device id 0. */
static MMRESULT check_object(void *obj, DWORD flags)
{
    DWORD type = flags & MIXER_OBJECTF_TYPEMASK;
    if (type == MIXER_OBJECTF_HMIXER)
        return (obj == &g_device && g_openCount > 0) ? MMSYSERR_NOERROR : MMSYSERR_INVALHANDLE;
    if (type == MIXER_OBJECTF_MIXER)
        return (uintptr_t)obj == 0 ? MMSYSERR_NOERROR : MMSYSERR_BADDEVICEID;
    return MMSYSERR_NOTSUPPORTED;
}

static Line *line_by_index(int dest, int src)
{
    int i;
    for (i = 0; i < NLINES; i++)
        if (g_lines[i].dest == dest && g_lines[i].src == src)
            return &g_lines[i];
    return NULL;
}

static Line *line_by_control(DWORD controlId)
{
    int i;
    for (i = 0; i < NLINES; i++)
        if (g_lines[i].controlId == controlId)
            return &g_lines[i];
    return NULL;
}

UINT mixerGetNumDevs(void)
{
    return 1;
}

MMRESULT mixerGetDevCapsW(uintptr_t uMxId, MIXERCAPSW *pmxcaps, UINT cbmxcaps)
{
    MIXERCAPSW caps;
    if (uMxId != 0)
        return MMSYSERR_BADDEVICEID;
    if (pmxcaps == NULL)
        return MMSYSERR_INVALPARAM;
    memset(&caps, 0, sizeof caps);
    caps.vDriverVersion = 0x0100;
    wcopy(caps.szPname, g_deviceName, 32);
    caps.cDestinations = NDESTS;
    memcpy(pmxcaps, &caps, cbmxcaps < sizeof caps ? cbmxcaps : sizeof caps);
    return MMSYSERR_NOERROR;
}

MMRESULT mixerOpen(void **phmx, UINT uMxId, uintptr_t dwCallback, uintptr_t dwInstance, DWORD fdwOpen)
{
    (void)dwCallback; (void)dwInstance;
    if (phmx == NULL)
        return MMSYSERR_INVALPARAM;
    if ((fdwOpen & MIXER_OBJECTF_TYPEMASK) != MIXER_OBJECTF_MIXER || (fdwOpen & ~MIXER_OBJECTF_TYPEMASK) != 0)
        return MMSYSERR_NOTSUPPORTED;   /* no callbacks, and only opening by mixer id */
    if (uMxId != 0)
        return MMSYSERR_BADDEVICEID;
    pthread_mutex_lock(&g_lock);
    g_openCount++;
    pthread_mutex_unlock(&g_lock);
    *phmx = &g_device;
    return MMSYSERR_NOERROR;
}

MMRESULT mixerClose(void *hmx)
{
    MMRESULT r = MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&g_lock);
    if (hmx == &g_device && g_openCount > 0) {
        g_openCount--;
        r = MMSYSERR_NOERROR;
    }
    pthread_mutex_unlock(&g_lock);
    return r;
}

MMRESULT mixerGetLineInfoW(void *hmxobj, MIXERLINEW *pmxl, DWORD fdwInfo)
{
    Line *line;
    int i, connections = 0;
    MMRESULT r;
    if (pmxl == NULL || pmxl->cbStruct < sizeof *pmxl)
        return MMSYSERR_INVALPARAM;
    pthread_mutex_lock(&g_lock);
    r = check_object(hmxobj, fdwInfo);
    pthread_mutex_unlock(&g_lock);
    if (r != MMSYSERR_NOERROR)
        return r;
    switch (fdwInfo & MIXER_QUERYMASK) {
    case MIXER_GETLINEINFOF_DESTINATION:
        if (pmxl->dwDestination >= NDESTS)
            return MMSYSERR_INVALPARAM;
        line = line_by_index((int)pmxl->dwDestination, -1);
        break;
    case MIXER_GETLINEINFOF_SOURCE:
        if (pmxl->dwDestination >= NDESTS)
            return MMSYSERR_INVALPARAM;
        line = line_by_index((int)pmxl->dwDestination, (int)pmxl->dwSource);
        if (line == NULL)
            return MMSYSERR_INVALPARAM;
        break;
    default:
        return MMSYSERR_NOTSUPPORTED;
    }
    if (line->src < 0)
        for (i = 0; i < NLINES; i++)
            if (g_lines[i].dest == line->dest && g_lines[i].src >= 0)
                connections++;
    pmxl->dwDestination = (DWORD)line->dest;
    pmxl->dwSource = line->src < 0 ? 0 : (DWORD)line->src;
    pmxl->dwLineID = line->lineId;
    pmxl->fdwLine = MIXERLINE_LINEF_ACTIVE | (line->src >= 0 ? MIXERLINE_LINEF_SOURCE : 0);
    pmxl->dwUser = 0;
    pmxl->dwComponentType = line->componentType;
    pmxl->cChannels = line->channels;
    pmxl->cConnections = (DWORD)connections;
    pmxl->cControls = 1;
    wcopy(pmxl->szShortName, line->shortName, 16);
    wcopy(pmxl->szName, line->name, 64);
    pmxl->Target.dwType = line->targetType;
    pmxl->Target.dwDeviceID = 0;
    pmxl->Target.wMid = 0;
    pmxl->Target.wPid = 0;
    pmxl->Target.vDriverVersion = 0x0100;
    wcopy(pmxl->Target.szPname, g_deviceName, 32);
    return MMSYSERR_NOERROR;
}

MMRESULT mixerGetLineControlsW(void *hmxobj, MIXERLINECONTROLSW *pmxlc, DWORD fdwControls)
{
    MIXERCONTROLW *c;
    Line *line = NULL;
    int i;
    MMRESULT r;
    if (pmxlc == NULL || pmxlc->cbStruct < sizeof *pmxlc)
        return MMSYSERR_INVALPARAM;
    pthread_mutex_lock(&g_lock);
    r = check_object(hmxobj, fdwControls);
    pthread_mutex_unlock(&g_lock);
    if (r != MMSYSERR_NOERROR)
        return r;
    if ((fdwControls & MIXER_QUERYMASK) != MIXER_GETLINECONTROLSF_ONEBYTYPE)
        return MMSYSERR_NOTSUPPORTED;
    if (pmxlc->pamxctrl == NULL || pmxlc->cbmxctrl < sizeof(MIXERCONTROLW))
        return MMSYSERR_INVALPARAM;
    for (i = 0; i < NLINES; i++)
        if (g_lines[i].lineId == pmxlc->dwLineID)
            line = &g_lines[i];
    if (line == NULL)
        return MIXERR_INVALLINE;
    if (pmxlc->u.dwControlType != MIXERCONTROL_CONTROLTYPE_VOLUME)
        return MIXERR_INVALCONTROL;
    c = pmxlc->pamxctrl;
    memset(c, 0, sizeof *c);
    c->cbStruct = sizeof *c;
    c->dwControlID = line->controlId;
    c->dwControlType = MIXERCONTROL_CONTROLTYPE_VOLUME;
    c->fdwControl = MIXERCONTROL_CONTROLF_UNIFORM;
    wcopy(c->szShortName, "Vol", 16);
    wcopy(c->szName, "Volume", 64);
    c->Bounds.u.dwMinimum = 0;
    c->Bounds.u.dwMaximum = VOLUME_MAX;
    c->Metrics.cSteps = VOLUME_MAX;
    pmxlc->u.dwControlID = line->controlId;
    pmxlc->cControls = 1;
    return MMSYSERR_NOERROR;
}

/* Checks a value request; the control is uniform, so one value serves every channel asked for. */
static MMRESULT check_details(void *hmxobj, MIXERCONTROLDETAILS *pmxcd, DWORD fdw, Line **line)
{
    MMRESULT r;
    if (pmxcd == NULL || pmxcd->cbStruct < sizeof *pmxcd)
        return MMSYSERR_INVALPARAM;
    r = check_object(hmxobj, fdw);
    if (r != MMSYSERR_NOERROR)
        return r;
    if ((fdw & MIXER_QUERYMASK) != MIXER_GETCONTROLDETAILSF_VALUE)
        return MMSYSERR_NOTSUPPORTED;
    *line = line_by_control(pmxcd->dwControlID);
    if (*line == NULL)
        return MIXERR_INVALCONTROL;
    if (pmxcd->cChannels < 1 || pmxcd->cbDetails < sizeof(DWORD) || pmxcd->paDetails == NULL)
        return MMSYSERR_INVALPARAM;
    return MMSYSERR_NOERROR;
}

MMRESULT mixerGetControlDetailsW(void *hmxobj, MIXERCONTROLDETAILS *pmxcd, DWORD fdwDetails)
{
    Line *line;
    DWORD ch;
    MMRESULT r;
    pthread_mutex_lock(&g_lock);
    r = check_details(hmxobj, pmxcd, fdwDetails, &line);
    if (r == MMSYSERR_NOERROR)
        for (ch = 0; ch < pmxcd->cChannels; ch++)
            memcpy((char *)pmxcd->paDetails + ch * pmxcd->cbDetails, &line->volume, sizeof(DWORD));
    pthread_mutex_unlock(&g_lock);
    return r;
}

MMRESULT mixerSetControlDetails(void *hmxobj, MIXERCONTROLDETAILS *pmxcd, DWORD fdwDetails)
{
    Line *line;
    DWORD value;
    MMRESULT r;
    pthread_mutex_lock(&g_lock);
    r = check_details(hmxobj, pmxcd, fdwDetails, &line);
    if (r == MMSYSERR_NOERROR) {
        memcpy(&value, pmxcd->paDetails, sizeof value);
        if (value > VOLUME_MAX)
            r = MIXERR_INVALVALUE;
        else
            line->volume = value;
    }
    pthread_mutex_unlock(&g_lock);
    return r;
}
