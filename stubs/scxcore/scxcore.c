/* Stand-in for the native mobile SDK library "scxcore" (device, sign-in, billing, push, share, analytics, voice). */
/*
 * Every C* symbol that src/Torrenex imports, with the signature it declares (cdecl). Strings handed to
 * C# as a `string` return are malloc'd: the runtime frees them. Results of sign-in, billing and voice
 * come back through the registered callbacks on the SDK's own thread after the call returns, as a
 * device SDK's would; the C# side carries them to the main thread through SDKSyncEvent and Runloop.
 *
 * Settings (account ids, app version ...) come from, in order: a value set by a test through
 * ScxTestSetSetting, the environment variable SCXCORE_<KEY> (upper case, '.' as '_'), the file named
 * by SCXCORE_SETTINGS or else Assets/StreamingAssets/scxcore.txt (lines "key=value", '#' comments).
 * Billing always answers unpaid; only a test's own call to ScxTestSetNextPurchaseResult changes the
 * answer, for the next purchase only.
 */
#include <ctype.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define EXPORT __attribute__((visibility("default")))

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;

/* ---- string dictionary ------------------------------------------------------------------------- */
typedef struct { int n, cap; char **k, **v; } Dict;
typedef struct { int n, pos; char **k; } Keys;

static char *sdup(const char *s) { return strdup(s ? s : ""); }

static int dfind(Dict *d, const char *k) {
    for (int i = 0; i < d->n; i++) if (strcmp(d->k[i], k) == 0) return i;
    return -1;
}
static void dset(Dict *d, const char *k, const char *v) {
    if (!k) return;
    int i = dfind(d, k);
    if (i >= 0) { free(d->v[i]); d->v[i] = sdup(v); return; }
    if (d->n == d->cap) {
        d->cap = d->cap ? d->cap * 2 : 8;
        d->k = realloc(d->k, d->cap * sizeof(char *));
        d->v = realloc(d->v, d->cap * sizeof(char *));
    }
    d->k[d->n] = sdup(k); d->v[d->n] = sdup(v); d->n++;
}
static void ddel(Dict *d, const char *k) {
    int i = k ? dfind(d, k) : -1;
    if (i < 0) return;
    free(d->k[i]); free(d->v[i]);
    d->n--; d->k[i] = d->k[d->n]; d->v[i] = d->v[d->n];
}
static void dclear(Dict *d) {
    for (int i = 0; i < d->n; i++) { free(d->k[i]); free(d->v[i]); }
    d->n = 0;
}
/* A malloc'd copy of the value, "" when absent. */
static char *dget(Dict *d, const char *k) {
    pthread_mutex_lock(&g_lock);
    int i = k ? dfind(d, k) : -1;
    char *r = sdup(i >= 0 ? d->v[i] : "");
    pthread_mutex_unlock(&g_lock);
    return r;
}
static void dput(Dict *d, const char *k, const char *v) {
    pthread_mutex_lock(&g_lock); dset(d, k, v); pthread_mutex_unlock(&g_lock);
}
static void dreset(Dict *d) {
    pthread_mutex_lock(&g_lock); dclear(d); pthread_mutex_unlock(&g_lock);
}

/* ---- settings ------------------------------------------------------------------------------------ */
static Dict g_overrides;

/* A malloc'd copy of the setting, or of def (NULL when def is NULL and nothing is set). */
static char *setting(const char *key, const char *def) {
    pthread_mutex_lock(&g_lock);
    int i = dfind(&g_overrides, key);
    char *r = i >= 0 ? sdup(g_overrides.v[i]) : NULL;
    pthread_mutex_unlock(&g_lock);
    if (r) return r;

    char env[128] = "SCXCORE_";
    size_t n = strlen(env);
    for (const char *p = key; *p && n < sizeof env - 1; p++) env[n++] = *p == '.' ? '_' : (char)toupper((unsigned char)*p);
    env[n] = 0;
    if (getenv(env)) return sdup(getenv(env));

    const char *path = getenv("SCXCORE_SETTINGS") ? getenv("SCXCORE_SETTINGS") : "Assets/StreamingAssets/scxcore.txt";
    FILE *f = fopen(path, "r");
    char line[1024];
    size_t kl = strlen(key);
    while (f && !r && fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (line[0] != '#' && strncmp(line, key, kl) == 0 && line[kl] == '=') r = sdup(line + kl + 1);
    }
    if (f) fclose(f);
    return r ? r : (def ? sdup(def) : NULL);
}

EXPORT void ScxTestSetSetting(const char *key, const char *value) {
    if (value) dput(&g_overrides, key, value);
    else { pthread_mutex_lock(&g_lock); ddel(&g_overrides, key); pthread_mutex_unlock(&g_lock); }
}

/* ---- callbacks: delivered in order on the SDK's event thread ---------------------------------- */
enum { LOGIN, LOGIN_CANCEL, LOGOUT, BIND, PAY, PAY_CANCEL,
       V_JOIN, V_QUIT, V_UPLOAD, V_DOWNLOAD, V_PLAY, V_KEY, V_STT };
typedef struct Ev { struct Ev *next; int kind, code, code2; char *s1, *s2; } Ev;

typedef void (*FnIS)(int, const char *);
typedef void (*FnSI)(const char *, int);
typedef void (*Fn)(void);
typedef void (*FnI)(int);
typedef void (*FnISI)(int, const char *, int);
typedef void (*FnISS)(int, const char *, const char *);
typedef void (*FnIIS)(int, int, const char *);

static FnIS a_login; static Fn a_cancel; static FnI a_logout; static FnSI a_bind;
static FnIS p_finish; static Fn p_cancel;
static FnISI v_join, v_status; static FnIS v_quit, v_play; static FnISS v_upload, v_download, v_stt;
static FnI v_key; static FnIIS v_stream;

static pthread_mutex_t q_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t q_cond = PTHREAD_COND_INITIALIZER;
static Ev *q_head, *q_tail;
static int q_started;

static void deliver(Ev *e) {
    switch (e->kind) {
    case LOGIN: if (a_login) a_login(e->code, e->s1); break;
    case LOGIN_CANCEL: if (a_cancel) a_cancel(); break;
    case LOGOUT: if (a_logout) a_logout(e->code); break;
    case BIND: if (a_bind) a_bind(e->s1, e->code); break;
    case PAY: if (p_finish) p_finish(e->code, e->s1); break;
    case PAY_CANCEL: if (p_cancel) p_cancel(); break;
    case V_JOIN: if (v_join) v_join(e->code, e->s1, e->code2); break;
    case V_QUIT: if (v_quit) v_quit(e->code, e->s1); break;
    case V_UPLOAD: if (v_upload) v_upload(e->code, e->s1, e->s2); break;
    case V_DOWNLOAD: if (v_download) v_download(e->code, e->s1, e->s2); break;
    case V_PLAY: if (v_play) v_play(e->code, e->s1); break;
    case V_KEY: if (v_key) v_key(e->code); break;
    case V_STT: if (v_stt) v_stt(e->code, e->s1, e->s2); break;
    }
}

static void *event_thread(void *unused) {
    (void)unused;
    for (;;) {
        pthread_mutex_lock(&q_lock);
        while (!q_head) pthread_cond_wait(&q_cond, &q_lock);
        Ev *e = q_head;
        q_head = e->next;
        if (!q_head) q_tail = NULL;
        pthread_mutex_unlock(&q_lock);
        deliver(e);
        free(e->s1); free(e->s2); free(e);
    }
    return NULL;
}

/* Queues an event; s1/s2 are copied (NULL stays NULL). */
static void fire(int kind, int code, int code2, const char *s1, const char *s2) {
    Ev *e = calloc(1, sizeof(Ev));
    e->kind = kind; e->code = code; e->code2 = code2;
    e->s1 = s1 ? strdup(s1) : NULL; e->s2 = s2 ? strdup(s2) : NULL;
    pthread_mutex_lock(&q_lock);
    if (q_tail) q_tail->next = e; else q_head = e;
    q_tail = e;
    if (!q_started) {
        pthread_t t;
        pthread_attr_t attr;
        pthread_attr_init(&attr);
        pthread_attr_setdetachstate(&attr, PTHREAD_CREATE_DETACHED);
        q_started = pthread_create(&t, &attr, event_thread, NULL) == 0;
        pthread_attr_destroy(&attr);
    }
    pthread_cond_signal(&q_cond);
    pthread_mutex_unlock(&q_lock);
}

/* ---- SDKHelper dictionaries ---------------------------------------------------------------------- */
EXPORT void *CDictionaryMake(void) { return calloc(1, sizeof(Dict)); }
EXPORT void *CDictionaryAdd(void *dict, const char *key, const char *value) { dput(dict, key, value); return dict; }

/* A snapshot of the keys; it is freed when CDictionayHasNext reports the end. */
EXPORT void *CDictionayAllKeys(void *dict) {
    Dict *d = dict;
    Keys *ks = calloc(1, sizeof(Keys));
    pthread_mutex_lock(&g_lock);
    ks->n = d->n;
    ks->k = calloc(d->n + 1, sizeof(char *));
    for (int i = 0; i < d->n; i++) ks->k[i] = sdup(d->k[i]);
    pthread_mutex_unlock(&g_lock);
    return ks;
}
EXPORT int CDictionayHasNext(void *dict, void *allKeys) {
    Keys *ks = allKeys;
    (void)dict;
    if (ks->pos < ks->n) return 1;
    for (int i = 0; i < ks->n; i++) free(ks->k[i]);
    free(ks->k); free(ks);
    return 0;
}
EXPORT void *CDictionayNextKey(void *dict, void *allKeys) { (void)dict; Keys *ks = allKeys; return ks->k[ks->pos++]; }
EXPORT void *CDictionayNextValue(void *dict, void *allKeys, void *key) {
    (void)allKeys;
    pthread_mutex_lock(&g_lock);
    int i = dfind(dict, key);
    void *r = i >= 0 ? ((Dict *)dict)->v[i] : NULL;
    pthread_mutex_unlock(&g_lock);
    return r;
}
EXPORT char *CDictionayNextStringValue(void *dict, void *allKeys, void *key) { (void)allKeys; return dget(dict, key); }
EXPORT char *Safe2String(void *value) { return sdup(value); }

/* ---- Device ------------------------------------------------------------------------------------ */
EXPORT int CDeviceHasNotchInScreen(void) { return 0; }
EXPORT int CDeviceGetNotchWidth(void) { return 0; }
EXPORT int CDeviceGetNotchHeight(void) { return 0; }
EXPORT char *CDeviceGetAppVersion(void) { return setting("app.version", "1.0.0"); }
EXPORT char *CDeviceGetAppBuild(void) { return setting("app.build", "1"); }
EXPORT char *CDeviceGetObbPath(void) { return setting("device.obbPath", ""); }

/* ---- Account ----------------------------------------------------------------------------------- */
static Dict g_account, a_other, a_sync, a_params;
static int g_signedIn;

EXPORT void CAccountInit(void) {}
EXPORT void CAccountPrepare(void) {}
EXPORT void CAccountClean(void) {}
EXPORT int CAccountIsDefault(void) { return 1; }
EXPORT int CAccountHasUserCenter(void) { return 0; }
EXPORT void CAccountGotoUserCenter(void) {}
EXPORT int CAccountHasServiceCenter(void) { return 0; }
EXPORT void CAccountGotoServiceCenter(void) {}
EXPORT void CAccountGotoBBS(void) {}
EXPORT void CAccountGotoEnterAPPCetner(void) {}
EXPORT void CAccountShowToolbar(int visible) { (void)visible; }
EXPORT void CAccountShowToolbarWithPlace(int visible, int place) { (void)visible; (void)place; }
EXPORT void CAccountSetDefaultAccountSDKByClassName(const char *className) { (void)className; }
EXPORT void CAccountShowDealView(void) {}
EXPORT int CAccountHasExitWindow(void) { return 0; }
EXPORT void CAccountUseSDKExitWindow(void) {}

EXPORT void CAccountSetCallback(FnIS loginFinish, Fn loginCancel, FnI logout, FnSI bindFinish) {
    a_login = loginFinish; a_cancel = loginCancel; a_logout = logout; a_bind = bindFinish;
}

/* Signs in as the local account named by the settings; with no account.id set, sign-in fails. */
static void sign_in(void) {
    char *id = setting("account.id", "");
    if (!*id) {
        free(id);
        g_signedIn = 0;
        dreset(&g_account);
        fire(LOGIN, 1, 0, "no local account: set account.id in the settings", NULL);
        return;
    }
    static const char *fields[] = { "name", "gender", "locale", "email", "profileImage" };
    char sid[64];
    snprintf(sid, sizeof sid, "%lx%04x", (long)time(NULL), rand() & 0xffff);
    pthread_mutex_lock(&g_lock);
    dclear(&g_account);
    dset(&g_account, "id", id);
    dset(&g_account, "sessionId", sid);
    pthread_mutex_unlock(&g_lock);
    for (size_t i = 0; i < sizeof fields / sizeof *fields; i++) {
        char key[64];
        snprintf(key, sizeof key, "account.%s", fields[i]);
        char *v = setting(key, "");
        dput(&g_account, fields[i], v);
        free(v);
    }
    free(id);
    g_signedIn = 1;
    fire(LOGIN, 0, 0, NULL, NULL);
}

EXPORT void CAccountLogin(void) { sign_in(); }
EXPORT void CAccountLogout(void) {
    g_signedIn = 0;
    dreset(&g_account);
    fire(LOGOUT, 0, 0, NULL, NULL);
}
EXPORT void CAccountSwtichAccount(void) {
    g_signedIn = 0;
    dreset(&g_account);
    fire(LOGOUT, 1, 0, NULL, NULL);
    sign_in();
}
EXPORT void CAccountBindingAccount(void) {
    if (g_signedIn) fire(BIND, 0, 0, "", NULL);
    else fire(BIND, 1, 0, "not signed in", NULL);
}

EXPORT char *CAccountGetName(void) { return dget(&g_account, "name"); }
EXPORT char *CAccountGetId(void) { return dget(&g_account, "id"); }
EXPORT char *CAccountGetSessionId(void) { return dget(&g_account, "sessionId"); }
EXPORT char *CAccountGetGender(void) { return dget(&g_account, "gender"); }
EXPORT char *CAccountGetLocale(void) { return dget(&g_account, "locale"); }
EXPORT char *CAccountGetEmail(void) { return dget(&g_account, "email"); }
EXPORT char *CAccountGetProfileImage(void) { return dget(&g_account, "profileImage"); }
EXPORT char *CAccountGetChannelId(void) { return setting("channel.id", ""); }
EXPORT char *CAccountGetChannelName(void) { return setting("channel.name", ""); }
EXPORT char *CAccountGetAppId(void) { return setting("app.id", ""); }
EXPORT char *CAccountGetAppKey(void) { return setting("app.key", ""); }

EXPORT char *CAccountGetOtherInfo(const char *key) { return dget(&a_other, key); }
EXPORT void CAccountSetOtherInfo(const char *key, const char *value) { dput(&a_other, key, value); }
EXPORT void CAccountCallFuntionBegin(void) { dreset(&a_params); }
EXPORT void CAccountAddFunctionParam(const char *key, const char *value) { dput(&a_params, key, value); }
EXPORT void CAccountCallFunction(const char *funname) { (void)funname; }
EXPORT void CAccountCallFunctionEnd(void) { dreset(&a_params); }
EXPORT void CAccountSetSyncParam(const char *key, const char *value) { dput(&a_sync, key, value); }
EXPORT char *CAccountGetSyncParam(const char *key) { return dget(&a_sync, key); }
EXPORT void *CAccountGetAllSyncParam(void) { return &a_sync; }
EXPORT void CAccountCleanSyncParam(void) { dreset(&a_sync); }

/* ---- Purchase ---------------------------------------------------------------------------------- */
static Dict p_other, p_sync, p_params;
static int p_nextSet, p_nextCode;
static char *p_nextError;

EXPORT void CPurchaseInit(void) {}
EXPORT void CPurchasePrepare(void) {}
EXPORT void CPurchaseClean(void) {}
EXPORT int CPurchaseIsDefault(void) { return 1; }
EXPORT void CPurchaseSetDefaultPurchaseSDKByClassName(const char *className) { (void)className; }
EXPORT void CPurchaseSetCallback(FnIS purchaseFinish, Fn purchaseCancel) { p_finish = purchaseFinish; p_cancel = purchaseCancel; }

/* For tests only: the answer to the next purchase (error NULL: the player cancels). */
EXPORT void ScxTestSetNextPurchaseResult(int code, const char *error) {
    pthread_mutex_lock(&g_lock);
    free(p_nextError);
    p_nextError = error ? strdup(error) : NULL;
    p_nextCode = code;
    p_nextSet = 1;
    pthread_mutex_unlock(&g_lock);
}

/* No billing service behind the stand-in: the order finishes unpaid. */
EXPORT void CPurchaseStartPurchase(void) {
    pthread_mutex_lock(&g_lock);
    int set = p_nextSet, code = p_nextCode;
    char *err = p_nextError;
    p_nextSet = 0; p_nextError = NULL;
    pthread_mutex_unlock(&g_lock);
    if (!set) fire(PAY, 1, 0, "billing unavailable: order not paid", NULL);
    else if (!err) fire(PAY_CANCEL, 0, 0, NULL, NULL);
    else fire(PAY, code, 0, err, NULL);
    free(err);
}

EXPORT char *CPurchaseGetOtherInfo(const char *key) { return dget(&p_other, key); }
EXPORT void CPurchaseSetOtherInfo(const char *key, const char *value) { dput(&p_other, key, value); }
EXPORT void CPurchaseCallFuntionBegin(void) { dreset(&p_params); }
EXPORT void CPurchaseAddFunctionParam(const char *key, const char *value) { dput(&p_params, key, value); }
EXPORT void CPurchaseCallFunction(const char *funname) { (void)funname; }
EXPORT void CPurchaseCallFunctionEnd(void) { dreset(&p_params); }
EXPORT void CPurchaseSetSyncParam(const char *key, const char *value) { dput(&p_sync, key, value); }
EXPORT char *CPurchaseGetSyncParam(const char *key) { return dget(&p_sync, key); }
EXPORT void CPurchaseCleanSyncParam(void) { dreset(&p_sync); }

/* ---- Push -------------------------------------------------------------------------------------- */
static Dict u_other, u_params, u_local;

EXPORT void CPushPrepare(void) {}
EXPORT void CPushSetOtherInfo(const char *key, const char *value) { dput(&u_other, key, value); }
EXPORT void CPushCallFuntionBegin(void) { dreset(&u_params); }
EXPORT void CPushAddFunctionParam(const char *key, const char *value) { dput(&u_params, key, value); }
EXPORT void CPushCallFunction(const char *funname) { (void)funname; }
EXPORT void CPushCallFunctionEnd(void) { dreset(&u_params); }
EXPORT void CPushCancelPush(const char *key) { pthread_mutex_lock(&g_lock); ddel(&u_local, key); pthread_mutex_unlock(&g_lock); }
EXPORT void CPushLocalPush(const char *key, const char *content, const char *time, int pushType, int repeatUnit) {
    (void)time; (void)pushType; (void)repeatUnit;
    dput(&u_local, key, content);
}

/* ---- Share ------------------------------------------------------------------------------------- */
EXPORT void CSharePrepare(void) {}
EXPORT void CShareShareText(const char *text, int scene) { (void)text; (void)scene; }
EXPORT void CShareShareImage(const char *shareImage, const char *thumbImage, const char *tagName, const char *description,
                             const char *title, const char *messageExt, const char *action, int scene, int shareType) {
    (void)shareImage; (void)thumbImage; (void)tagName; (void)description; (void)title; (void)messageExt; (void)action;
    (void)scene; (void)shareType;
}
EXPORT void CShareShareMusicURL(const char *musicURL, const char *dataURL, const char *description, const char *title,
                                const char *thumbImage, int scene) {
    (void)musicURL; (void)dataURL; (void)description; (void)title; (void)thumbImage; (void)scene;
}
EXPORT void CShareShareVideoURL(const char *videoURL, const char *description, const char *title, const char *thumbImage, int scene) {
    (void)videoURL; (void)description; (void)title; (void)thumbImage; (void)scene;
}
EXPORT void CShareShareLinkURL(const char *urlString, const char *tagName, const char *description, const char *title,
                               const char *thumbImage, int scene) {
    (void)urlString; (void)tagName; (void)description; (void)title; (void)thumbImage; (void)scene;
}

/* ---- GameAnalysis: Commit reports the values set since Prepare, as one line of the analytics log
 * (setting analytics.log; no file set: the report goes nowhere). -------------------------------- */
static Dict g_analysis;

EXPORT char *CGameAnalysisPrepare(void) { dreset(&g_analysis); return sdup(""); }
EXPORT char *CGameAnalysisGetOtherInfo(const char *key) { return dget(&g_analysis, key); }
EXPORT void CGameAnalysisSetOtherInfo(const char *key, const char *value) { dput(&g_analysis, key, value); }
EXPORT void CGameAnalysisCommit(void) {
    char *path = setting("analytics.log", "");
    FILE *f = *path ? fopen(path, "a") : NULL;
    if (f) {
        pthread_mutex_lock(&g_lock);
        for (int i = 0; i < g_analysis.n; i++) fprintf(f, "%s%s=%s", i ? "&" : "", g_analysis.k[i], g_analysis.v[i]);
        pthread_mutex_unlock(&g_lock);
        fputc('\n', f);
        fclose(f);
    }
    free(path);
}

/* ---- GameVoice: no voice service; requests are accepted (status 0) and complete with code 0. -- */
static int v_speaker = 100;

static int file_exists(const char *path) {
    FILE *f = path ? fopen(path, "rb") : NULL;
    if (f) fclose(f);
    return f != NULL;
}

EXPORT void CGameVoiceInit(void) {}
EXPORT void CGameVoiceSetOpenId(const char *openId) { (void)openId; }
EXPORT void CGameVoicePrepare(void) {}
EXPORT int CGameVoiceIsDefault(void) { return 1; }
EXPORT int CGameVoiceIsCompleteSuccess(int code) { return code == 0; }
EXPORT int CGameVoiceIsVoiceSuccess(int code) { return code == 0; }
EXPORT void CGameVoiceSetCallback(FnISI joinRoom, FnISI statusUpdate, FnIS quitRoom, FnISS uploadFile, FnISS downloadFile,
                                  FnIS playRecordedFile, FnI applyMessageKey, FnISS speechToText, FnIIS streamSpeechToText) {
    v_join = joinRoom; v_status = statusUpdate; v_quit = quitRoom; v_upload = uploadFile; v_download = downloadFile;
    v_play = playRecordedFile; v_key = applyMessageKey; v_stt = speechToText; v_stream = streamSpeechToText;
}
EXPORT void CGameVoiceApplyMessageKey(int msTime) { (void)msTime; fire(V_KEY, 0, 0, NULL, NULL); }
EXPORT int CGameVoiceSetMaxMessageLength(int msTime) { (void)msTime; return 0; }
EXPORT int CGameVoiceStartRecording(const char *savePath) { (void)savePath; return 0; }
EXPORT int CGameVoiceStopRecording(void) { return 0; }
EXPORT int CGameVoiceUploadRecordedFile(const char *savePath, int timeout) {
    (void)timeout;
    if (!file_exists(savePath)) return 1;
    fire(V_UPLOAD, 0, 0, savePath, savePath);
    return 0;
}
EXPORT int CGameVoiceDownloadRecordedFile(const char *fileID, const char *downloadFilePath, int timeout) {
    (void)timeout;
    fire(V_DOWNLOAD, 0, 0, downloadFilePath, fileID);
    return 0;
}
EXPORT int CGameVoicePlayRecordedFile(const char *voiceFilePath) {
    if (!file_exists(voiceFilePath)) return 1;
    fire(V_PLAY, 0, 0, voiceFilePath, NULL);
    return 0;
}
EXPORT int CGameVoiceStopPlayFile(void) { return 0; }
EXPORT int CGameVoiceSpeechToText(const char *fileId, int timeout, int language) {
    (void)timeout; (void)language;
    fire(V_STT, 0, 0, fileId, "");
    return 0;
}
EXPORT int CGameVoiceJoinTeamRoom(const char *roomName, int msTime) { (void)msTime; fire(V_JOIN, 0, 1, roomName, NULL); return 0; }
EXPORT int CGameVoiceJoinNationalRoom(const char *roomName, int msTime) { (void)msTime; fire(V_JOIN, 0, 1, roomName, NULL); return 0; }
EXPORT int CGameVoiceJoinFMRoom(const char *roomName, int msTime) { (void)msTime; fire(V_JOIN, 0, 1, roomName, NULL); return 0; }
EXPORT int CGameVoiceQuitRoom(const char *roomName, int msTime) { (void)msTime; fire(V_QUIT, 0, 0, roomName, NULL); return 0; }
EXPORT void CGameVoiceSetMode(int mode) { (void)mode; }
EXPORT int CGameVoiceGetMicLevel(int mode) { (void)mode; return 0; }
EXPORT int CGameVoiceGetSpeakerLevel(void) { return v_speaker; }
EXPORT int CGameVoiceSetSpeakerVolume(int vol) { v_speaker = vol; return 0; }
EXPORT int CGameVoiceTestMic(void) { return 0; }
EXPORT int CGameVoiceOpenMic(void) { return 0; }
EXPORT int CGameVoiceCloseMic(void) { return 0; }
EXPORT int CGameVoiceOpenSpeaker(void) { return 0; }
EXPORT int CGameVoiceCloseSpeaker(void) { return 0; }
