/*
 * Shared part of the native stand-ins in stubs/native (libspsim.so): settings, simulated
 * spectra, polynomial fit, accessory state and the Ethernet packet client. See spsim.h.
 */
#define _GNU_SOURCE
#include "spsim.h"

#include <dlfcn.h>
#include <errno.h>
#include <math.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <fcntl.h>
#include <poll.h>
#include <arpa/inet.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <sys/socket.h>

#define MAX_SECTIONS 32
#define MAX_LINES 64

static sim_device g_dev[MAX_SECTIONS];
static int g_ndev;
static double g_line[MAX_LINES][2];
static int g_nline;
static double g_cont_temp = 3000, g_cont_peak = 0;
static char g_path[1024];
static pthread_once_t g_once = PTHREAD_ONCE_INIT;

/* Sensor codes as the drivers report them and the program sizes its buffers by. */
int sim_ccd_pixels(int ccdtype)
{
    static const int pixels[] = { 2048, 3648, 1024, 512, 2048, 256, 2048, 256 };
    return (ccdtype >= 0 && ccdtype < (int)(sizeof pixels / sizeof pixels[0])) ? pixels[ccdtype] : 0;
}

const char *sim_conf_path(void)
{
    const char *env = getenv("VALTEVIO_DEVICES_CONF");
    if (env && *env) {
        sim_copy(g_path, env, sizeof g_path);
    } else {
        Dl_info info;
        g_path[0] = 0;
        if (dladdr((void *)&sim_conf_path, &info) && info.dli_fname) {
            sim_copy(g_path, info.dli_fname, sizeof g_path - 16);
            char *slash = strrchr(g_path, '/');
            if (slash) slash[1] = 0; else g_path[0] = 0;
        }
        strcat(g_path, "devices.conf");
    }
    return g_path;
}

static int numbers(const char *s, double *out, int max)
{
    int n = 0;
    while (*s && n < max) {
        char *end;
        while (*s == ' ' || *s == '\t' || *s == ',' || *s == ';') s++;
        if (!*s) break;
        double v = strtod(s, &end);
        if (end == s) break;
        out[n++] = v;
        s = end;
    }
    return n;
}

static void words(const char *s, char (*out)[32], int *n, int max)
{
    while (*s && *n < max) {
        while (*s == ' ' || *s == '\t' || *s == ',') s++;
        int k = 0;
        while (*s && *s != ' ' && *s != '\t' && *s != ',') {
            if (k < 31) out[*n][k++] = *s;
            s++;
        }
        out[*n][k] = 0;
        if (k) (*n)++;
    }
}

static char *trim(char *s)
{
    while (*s == ' ' || *s == '\t') s++;
    char *e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r' || e[-1] == '\n')) *--e = 0;
    return s;
}

static void defaults(sim_device *d, const char *section)
{
    memset(d, 0, sizeof *d);
    sim_copy(d->section, section, sizeof d->section);
    d->ccdtype = -1;
    d->fwhm = 1.0;
    d->sensitivity = 1.0;
    d->dark = 1000;
    d->darkcurrent = 0.5;
    d->noise = 8;
    d->maxcount = 65535;
    d->nlc[0] = 1.0;
    d->hv = 500;
    d->gain = 1;
    d->speed = 100;
    d->temperature = 25;
}

static void set_key(sim_device *d, const char *key, const char *val)
{
    double v[SIM_MAX_LIST];
    int n = numbers(val, v, SIM_MAX_LIST);
    if (!strcmp(key, "model")) sim_copy(d->model, val, sizeof d->model);
    else if (!strcmp(key, "serial")) sim_copy(d->serial, val, sizeof d->serial);
    else if (!strcmp(key, "name") || !strcmp(key, "address")) sim_copy(d->name, val, sizeof d->name);
    else if (!strcmp(key, "board")) sim_copy(d->board, val, sizeof d->board);
    else if (!strcmp(key, "mac")) sim_copy(d->mac, val, sizeof d->mac);
    else if (!strcmp(key, "scan")) words(val, d->scan, &d->nscan, SIM_MAX_LIST);
    else if (n == 0) fprintf(stderr, "devices.conf [%s]: no number in %s\n", d->section, key);
    else if (!strcmp(key, "ccdtype")) d->ccdtype = (int)v[0];
    else if (!strcmp(key, "pixels")) d->pixels = (int)v[0];
    else if (!strcmp(key, "dummy")) d->dummy = (int)v[0];
    else if (!strcmp(key, "wl")) for (int i = 0; i < 4; i++) d->wl[i] = i < n ? v[i] : 0;
    else if (!strcmp(key, "fwhm")) d->fwhm = v[0];
    else if (!strcmp(key, "sensitivity")) d->sensitivity = v[0];
    else if (!strcmp(key, "dark")) d->dark = v[0];
    else if (!strcmp(key, "darkcurrent")) d->darkcurrent = v[0];
    else if (!strcmp(key, "noise")) d->noise = v[0];
    else if (!strcmp(key, "maxcount")) d->maxcount = v[0];
    else if (!strcmp(key, "shutter")) d->shutter = (int)v[0];
    else if (!strcmp(key, "new")) d->isnew = (int)v[0];
    else if (!strcmp(key, "filterwheel")) d->filterwheel = (int)v[0];
    else if (!strcmp(key, "nlc")) for (int i = 0; i < 4; i++) d->nlc[i] = i < n ? v[i] : 0;
    else if (!strcmp(key, "ports")) for (d->nports = 0; d->nports < n && d->nports < 4; d->nports++) d->ports[d->nports] = (int)v[d->nports];
    else if (!strcmp(key, "grating") && n >= 2 && d->ngratings < 8) {
        d->grating[d->ngratings][0] = v[0];
        d->grating[d->ngratings][1] = v[1];
        d->ngratings++;
    }
    else if (!strcmp(key, "speed")) d->speed = v[0];
    else if (!strcmp(key, "hv")) d->hv = v[0];
    else if (!strcmp(key, "gain")) d->gain = v[0];
    else if (!strcmp(key, "transmission")) for (d->npositions = 0; d->npositions < n && d->npositions < 8; d->npositions++) d->transmission[d->npositions] = v[d->npositions];
    else if (!strcmp(key, "modelnumber")) d->modelnumber = (int)v[0];
    else if (!strcmp(key, "firmware")) { d->fwmajor = (int)v[0]; d->fwminor = (int)lround((v[0] - floor(v[0])) * 10); if (n > 1) d->fwminor = (int)v[1]; }
    else if (!strcmp(key, "temperature")) d->temperature = v[0];
    else fprintf(stderr, "devices.conf [%s]: unknown key %s\n", d->section, key);
}

static void load(void)
{
    FILE *f = fopen(sim_conf_path(), "r");
    if (!f) {
        fprintf(stderr, "spsim: no settings file %s (set VALTEVIO_DEVICES_CONF)\n", g_path);
        return;
    }
    char buf[512], section[32] = "";
    sim_device *d = NULL;
    while (fgets(buf, sizeof buf, f)) {
        char *hash = strchr(buf, '#');
        if (hash) *hash = 0;
        char *s = trim(buf);
        if (!*s) continue;
        if (*s == '[') {
            char *e = strchr(s, ']');
            if (e) *e = 0;
            sim_copy(section, s + 1, sizeof section);
            d = NULL;
            if (strcmp(section, "source") && g_ndev < MAX_SECTIONS) {
                d = &g_dev[g_ndev++];
                defaults(d, section);
            }
            continue;
        }
        char *eq = strchr(s, '=');
        if (!eq) continue;
        *eq = 0;
        char *key = trim(s), *val = trim(eq + 1);
        if (!strcmp(section, "source")) {
            double v[2];
            int n = numbers(val, v, 2);
            if (!strcmp(key, "line") && n == 2 && g_nline < MAX_LINES) {
                g_line[g_nline][0] = v[0];
                g_line[g_nline][1] = v[1];
                g_nline++;
            } else if (!strcmp(key, "continuum") && n == 2) {
                g_cont_temp = v[0];
                g_cont_peak = v[1];
            }
        } else if (d) {
            set_key(d, key, val);
        }
    }
    fclose(f);
    for (int i = 0; i < g_ndev; i++) {
        sim_device *x = &g_dev[i];
        int want = sim_ccd_pixels(x->ccdtype);
        if (x->pixels <= 0) x->pixels = want;
        /* The program sizes its buffers by the sensor code, so a different count would overrun them. */
        if (want > 0 && x->pixels != want) {
            fprintf(stderr, "devices.conf [%s]: pixels %d do not match sensor code %d (%d); using %d\n",
                    x->section, x->pixels, x->ccdtype, want, want);
            x->pixels = want;
        }
        if (x->pixels > SIM_MAX_PIXELS) x->pixels = SIM_MAX_PIXELS;
    }
}

const sim_device *sim_find(const char *section)
{
    pthread_once(&g_once, load);
    for (int i = 0; i < g_ndev; i++)
        if (!strcmp(g_dev[i].section, section)) return &g_dev[i];
    return NULL;
}

int sim_count(const char *prefix)
{
    char name[40];
    int n = 0;
    for (;;) {
        snprintf(name, sizeof name, "%s%d", prefix, n);
        if (!sim_find(name)) return n;
        n++;
    }
}

double sim_wavelength(const sim_device *d, double p)
{
    return d->wl[0] + p * (d->wl[1] + p * (d->wl[2] + p * d->wl[3]));
}

double sim_pixel_of(const sim_device *d, double wl)
{
    double p = d->wl[1] != 0 ? (wl - d->wl[0]) / d->wl[1] : 0;
    for (int i = 0; i < 30; i++) {
        double slope = d->wl[1] + p * (2 * d->wl[2] + 3 * p * d->wl[3]);
        if (slope == 0) break;
        double step = (sim_wavelength(d, p) - wl) / slope;
        p -= step;
        if (fabs(step) < 1e-9) break;
    }
    return p;
}

int sim_calibration_points(const sim_device *d, int npix, double *pixel, double *wl, int max)
{
    pthread_once(&g_once, load);
    int n = 0;
    for (int i = 0; i < g_nline && n < max; i++) {
        double p = sim_pixel_of(d, g_line[i][0]);
        if (p >= 5 && p <= npix - 5) {
            pixel[n] = p;
            wl[n] = g_line[i][0];
            n++;
        }
    }
    return n;
}

static double planck(double wl_nm, double t)
{
    double l = wl_nm * 1e-9;
    return 1.0 / (pow(l, 5) * (exp(0.0143877735 / (l * t)) - 1.0));
}

double sim_source(double wl, double fwhm)
{
    pthread_once(&g_once, load);
    double s = 0, w = sqrt(fwhm * fwhm + 0.01);
    for (int i = 0; i < g_nline; i++) {
        double x = (wl - g_line[i][0]) / w;
        if (fabs(x) < 6) s += g_line[i][1] * exp(-4 * M_LN2 * x * x);
    }
    if (g_cont_peak > 0 && g_cont_temp > 0 && wl > 0)
        s += g_cont_peak * planck(wl, g_cont_temp) / planck(2.897771955e6 / g_cont_temp, g_cont_temp);
    return s;
}

static __thread uint64_t t_rng;

double sim_gauss(void)
{
    if (!t_rng) {
        struct timespec ts;
        clock_gettime(CLOCK_REALTIME, &ts);
        t_rng = ((uint64_t)ts.tv_nsec << 20) ^ (uint64_t)ts.tv_sec ^ (uint64_t)(uintptr_t)&t_rng;
        if (!t_rng) t_rng = 88172645463325252ULL;
    }
    double u[2];
    for (int i = 0; i < 2; i++) {
        t_rng ^= t_rng >> 12; t_rng ^= t_rng << 25; t_rng ^= t_rng >> 27;
        u[i] = ((t_rng * 2685821657736338717ULL) >> 11) * (1.0 / 9007199254740992.0);
    }
    if (u[0] < 1e-300) u[0] = 1e-300;
    return sqrt(-2 * log(u[0])) * cos(2 * M_PI * u[1]);
}

void sim_frame(const sim_device *d, int npix, double t, int average, int light, double gain, double *out)
{
    if (t < 0) t = 0;
    if (average < 1) average = 1;
    double lo = sim_wavelength(d, 1), hi = sim_wavelength(d, npix);
    double mid = (lo + hi) / 2, half = fabs(hi - lo) / 2 + 1e-9;
    double trans = d->filterwheel ? sim_filter_transmission() : 1.0;
    for (int p = 0; p < npix; p++) {
        double wl = sim_wavelength(d, p + 1);
        double x = (wl - mid) / (1.1 * half);
        double response = 0.35 + 0.65 * exp(-x * x);   /* sensor and grating response over the range */
        double signal = light ? t * d->sensitivity * gain * trans * response * sim_source(wl, d->fwhm) : 0;
        double mean = d->dark + d->darkcurrent * t + signal;
        double nl = d->nlc[0] + mean * (d->nlc[1] + mean * (d->nlc[2] + mean * d->nlc[3]));
        mean *= nl;
        double sd = sqrt(d->noise * d->noise + 0.25 * (signal > 0 ? signal : 0)) / sqrt((double)average);
        double v = mean + sd * sim_gauss();
        out[p] = v < 0 ? 0 : (v > d->maxcount ? d->maxcount : v);
    }
}

void sim_expose(double ms)
{
    if (ms <= 0) return;
    if (ms > 10000) ms = 10000;
    struct timespec ts = { (time_t)(ms / 1000), (long)(fmod(ms, 1000) * 1e6) };
    while (nanosleep(&ts, &ts) && errno == EINTR) ;
}

int sim_polyfit(const double *x, const double *y, int n, double *coefs, int order)
{
    if (order < 0 || order > 9 || n < order + 1 || !x || !y || !coefs) return -1;
    /* Fit in t = (x - m) / s, where the normal equations are well conditioned, then expand. */
    double m = 0, s = 0;
    for (int i = 0; i < n; i++) m += x[i];
    m /= n;
    for (int i = 0; i < n; i++) if (fabs(x[i] - m) > s) s = fabs(x[i] - m);
    if (s == 0) s = 1;
    int k = order + 1;
    double a[10][11] = { { 0 } };
    for (int i = 0; i < n; i++) {
        double t = (x[i] - m) / s, pw[20];
        pw[0] = 1;
        for (int j = 1; j < 2 * k; j++) pw[j] = pw[j - 1] * t;
        for (int r = 0; r < k; r++) {
            for (int c = 0; c < k; c++) a[r][c] += pw[r + c];
            a[r][k] += pw[r] * y[i];
        }
    }
    for (int c = 0; c < k; c++) {
        int piv = c;
        for (int r = c + 1; r < k; r++) if (fabs(a[r][c]) > fabs(a[piv][c])) piv = r;
        if (fabs(a[piv][c]) < 1e-300) return -2;
        if (piv != c) for (int j = 0; j <= k; j++) { double tmp = a[c][j]; a[c][j] = a[piv][j]; a[piv][j] = tmp; }
        for (int r = 0; r < k; r++) {
            if (r == c) continue;
            double f = a[r][c] / a[c][c];
            for (int j = c; j <= k; j++) a[r][j] -= f * a[c][j];
        }
    }
    double b[10];
    for (int c = 0; c < k; c++) b[c] = a[c][k] / a[c][c];
    /* sum_j b_j ((x - m) / s)^j = sum_i coefs_i x^i */
    for (int i = 0; i < k; i++) coefs[i] = 0;
    for (int j = 0; j < k; j++) {
        double binom = 1;
        for (int i = 0; i <= j; i++) {
            if (i > 0) binom = binom * (j - i + 1) / i;
            coefs[i] += b[j] * binom * pow(-m, j - i) / pow(s, j);
        }
    }
    return 1;
}

double sim_polycalc(const double *coefs, int order, double x)
{
    double y = 0;
    for (int i = order; i >= 0; i--) y = y * x + coefs[i];
    return y;
}

static volatile int g_filter_pos;
static volatile double g_mono_wl, g_mono_bandpass = 1.0;

int sim_filter_position(void) { return g_filter_pos; }
void sim_set_filter_position(int pos) { g_filter_pos = pos; }

double sim_filter_transmission(void)
{
    const sim_device *fw = sim_find("filterwheel");
    int pos = g_filter_pos;
    if (!fw || pos < 1 || pos > fw->npositions) return 1.0;
    return fw->transmission[pos - 1];
}

double sim_mono_wavelength(void) { return g_mono_wl; }
void sim_set_mono_wavelength(double nm) { g_mono_wl = nm; }
double sim_mono_bandpass(void) { return g_mono_bandpass; }
void sim_set_mono_bandpass(double nm) { g_mono_bandpass = nm; }

void sim_copy(char *dst, const char *src, int size)
{
    if (!dst || size <= 0) return;
    int i = 0;
    if (src) for (; i < size - 1 && src[i]; i++) dst[i] = src[i];
    dst[i] = 0;
}

/* ---- Ethernet packet client ---- */

static void put16(uint8_t *p, unsigned v) { p[0] = v & 0xFF; p[1] = (v >> 8) & 0xFF; }
static void put32(uint8_t *p, uint32_t v) { put16(p, v & 0xFFFF); put16(p + 2, v >> 16); }

void oes_header(uint8_t *h, int cmd, int payload, uint32_t sequence)
{
    time_t now = time(NULL);
    struct tm tm;
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    localtime_r(&now, &tm);
    memset(h, 0, OES_HEADER_SIZE);
    h[0] = (uint8_t)cmd;                                                   /* ucCommand */
    put16(h + 1, 0);                                                       /* usEqIndex */
    put32(h + 3, (tm.tm_year + 1900) * 10000 + (tm.tm_mon + 1) * 100 + tm.tm_mday);  /* ulDate */
    put32(h + 7, tm.tm_hour * 10000000 + tm.tm_min * 100000 + tm.tm_sec * 1000 + (uint32_t)(ts.tv_nsec / 1000000)); /* ulTime */
    put32(h + 11, sequence);                                               /* ulSequence */
    h[15] = 0;                                                             /* ucEncodeType */
    put16(h + 16, (unsigned)payload);                                      /* usPayloadSize */
    put16(h + 18, 1);                                                      /* usOption1 */
}

int oes_payload_size(const uint8_t *h) { return h[16] | (h[17] << 8); }

static int wait_fd(int fd, int events, int timeout_ms)
{
    struct pollfd p = { fd, (short)events, 0 };
    int r;
    while ((r = poll(&p, 1, timeout_ms)) < 0 && errno == EINTR) ;
    return r > 0;
}

int oes_connect(const char *addr, int port, char *greeting, int size, int timeout_ms)
{
    struct sockaddr_in sa;
    memset(&sa, 0, sizeof sa);
    sa.sin_family = AF_INET;
    sa.sin_port = htons((uint16_t)port);
    if (!addr || inet_pton(AF_INET, addr, &sa.sin_addr) != 1) return -1;
    int fd = socket(AF_INET, SOCK_STREAM | SOCK_CLOEXEC, 0);
    if (fd < 0) return -1;
    int fl = fcntl(fd, F_GETFL);
    fcntl(fd, F_SETFL, fl | O_NONBLOCK);
    int r = connect(fd, (struct sockaddr *)&sa, sizeof sa);
    if (r < 0 && errno != EINPROGRESS) { close(fd); return -1; }
    if (r < 0) {
        int err = 0;
        socklen_t len = sizeof err;
        if (!wait_fd(fd, POLLOUT, timeout_ms) || getsockopt(fd, SOL_SOCKET, SO_ERROR, &err, &len) || err) {
            close(fd);
            return -1;
        }
    }
    fcntl(fd, F_SETFL, fl);
    int one = 1;
    setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
    /* The device greets every connection with "model-serial". */
    char buf[64];
    int n = wait_fd(fd, POLLIN, timeout_ms) ? (int)recv(fd, buf, sizeof buf - 1, 0) : -1;
    if (n <= 0) { close(fd); return -1; }
    buf[n] = 0;
    sim_copy(greeting, buf, size);
    return fd;
}

static int read_all(int fd, uint8_t *buf, int n, int timeout_ms)
{
    int got = 0;
    while (got < n) {
        if (!wait_fd(fd, POLLIN, timeout_ms)) return -1;
        ssize_t r = recv(fd, buf + got, (size_t)(n - got), 0);
        if (r <= 0) return -1;
        got += (int)r;
    }
    return got;
}

int oes_request(int fd, int cmd, const uint8_t *payload, int n, uint8_t *out, int max, int timeout_ms)
{
    static uint32_t sequence;
    uint8_t pkt[OES_HEADER_SIZE + 256], h[OES_HEADER_SIZE];
    if (fd < 0 || n < 0 || n > 256) return -1;
    oes_header(pkt, cmd, n, __atomic_add_fetch(&sequence, 1, __ATOMIC_RELAXED));
    if (n) memcpy(pkt + OES_HEADER_SIZE, payload, (size_t)n);
    if (send(fd, pkt, (size_t)(OES_HEADER_SIZE + n), MSG_NOSIGNAL) != OES_HEADER_SIZE + n) return -1;
    if (read_all(fd, h, OES_HEADER_SIZE, timeout_ms) < 0) return -1;
    int size = oes_payload_size(h);
    uint8_t *tmp = malloc((size_t)size + 1);
    if (!tmp) return -1;
    if (size && read_all(fd, tmp, size, timeout_ms) < 0) { free(tmp); return -1; }
    int copy = size < max ? size : max;
    if (out && copy > 0) memcpy(out, tmp, (size_t)copy);
    free(tmp);
    return copy;
}

int oes_alive(int fd)
{
    if (fd < 0) return 0;
    char c;
    ssize_t r = recv(fd, &c, 1, MSG_PEEK | MSG_DONTWAIT);
    return r > 0 || (r < 0 && (errno == EAGAIN || errno == EWOULDBLOCK));
}

void oes_close(int fd)
{
    if (fd >= 0) close(fd);
}
