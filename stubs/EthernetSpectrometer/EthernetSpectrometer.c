/*
 * Stand-in for the Ethernet spectrometer that ValteVio's SocketComm (Interface_TCPTOOLBOX),
 * SocketComm2 / the SPdbEthm stand-in and the SMDeviceTCPDll stand-in talk to: a TCP server
 * that greets every connection with "model-serial" and answers the packets of
 * ValteVio/src/SocketCom/SocketComm.cs (28-byte little-endian header, then the payload)
 * the way SocketComm parses them. The device is the [ethernet] section of devices.conf
 * (address, ports, model, serial, sensor, wavelength polynomial); its spectra come from the
 * same simulation as the native stand-ins (libspsim). Frames are 32 words of header and
 * optical black followed by the pixels.
 *
 * Run: <output>/Libraries/EthernetSpectrometer [-q]   (port 23 needs root)
 */
#define _GNU_SOURCE
#include "../native/spsim.h"

#include <errno.h>
#include <math.h>
#include <poll.h>
#include <pthread.h>
#include <signal.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <sys/socket.h>

#define DUMMY 32
#define MAX_PAYLOAD 65535
#define CLIENT_MAX 9000          /* SocketComm drops a response with a payload above this */
#define DEFAULT_GAIN 18          /* raw gain of about 1x (SocketComm shows raw x 0.0487683 + 0.11) */
#define DEFAULT_OFFSET 100

typedef struct {
    int used;
    char name[100];
    uint16_t *data;
    int n;
} memory;

static const sim_device *g_dev;
static int g_verbose = 1;
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static struct {
    double inttime;              /* ms */
    int average, runmode, shutter, tec, gain, offset, outtrigger;
    uint32_t frames, sequence;
    int burst_count, burst_sent;
    double burst_start;
    memory dark[10], ref[10];
    char rom[1024];
    int rom_set;
} g;

static double now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec * 1000.0 + ts.tv_nsec / 1e6;
}

static void put16(uint8_t *p, unsigned v) { p[0] = v & 0xFF; p[1] = (v >> 8) & 0xFF; }
static unsigned get16(const uint8_t *p) { return p[0] | (p[1] << 8); }

static void logf_(const char *fmt, ...) __attribute__((format(printf, 1, 2)));
static void logf_(const char *fmt, ...)
{
    if (!g_verbose) return;
    va_list ap;
    va_start(ap, fmt);
    vprintf(fmt, ap);
    va_end(ap);
    putchar('\n');
    fflush(stdout);
}

static int frame_words(void) { return DUMMY + g_dev->pixels; }

/* One frame as SocketComm reads it: [0] trigger count, [1] trigger difference (1/90 us),
 * [2] and [3] high and low word of the period (1/90 us), [4] TEC and [5] MCU temperature ADC,
 * [15..31] optical black, then the pixels. */
static void make_frame(uint16_t *w, double t, int average, int light, int gain, int offset, int tec, uint32_t count)
{
    const sim_device *d = g_dev;
    double px[SIM_MAX_PIXELS];
    double factor = (gain * 0.0487683 + 0.11) / (DEFAULT_GAIN * 0.0487683 + 0.11);
    sim_frame(d, d->pixels, t, average, light, factor, px);
    memset(w, 0, sizeof(uint16_t) * (size_t)frame_words());
    uint32_t period = (uint32_t)(t * 1000.0 * 90.0);
    double tec_c = tec ? -5.0 : d->temperature;
    double rntc = 10000.0 * exp(3450.0 * (1.0 / (tec_c + 273.15) - 1.0 / 298.15));
    double vtec = 1.5 * rntc / (10000.0 + rntc);
    double vmcu = 0.760 + 0.0025 * (d->temperature + 7.0 - 25.0);
    w[0] = (uint16_t)count;
    w[1] = 450;
    w[2] = (uint16_t)(period >> 16);
    w[3] = (uint16_t)(period & 0xFFFF);
    w[4] = (uint16_t)lround(vtec / 3.3 * 4095);
    w[5] = (uint16_t)lround(vmcu / 3.3 * 4095);
    for (int i = 15; i < DUMMY; i++) {
        double v = d->dark + d->darkcurrent * t + (offset - DEFAULT_OFFSET) + d->noise / sqrt((double)average) * sim_gauss();
        w[i] = (uint16_t)(v < 0 ? 0 : v > d->maxcount ? d->maxcount : v);
    }
    for (int i = 0; i < d->pixels; i++) {
        double v = px[i] + (offset - DEFAULT_OFFSET);
        w[DUMMY + i] = (uint16_t)lround(v < 0 ? 0 : v > d->maxcount ? d->maxcount : v);
    }
}

/* Payload of a data response: start and end position, sequence, word count, then the words. */
static int data_payload(uint8_t *out, const uint16_t *w, int n, int sequence)
{
    put16(out, 0);
    put16(out + 2, (unsigned)(n > 0 ? n - 1 : 0));
    put16(out + 4, (unsigned)sequence);
    put16(out + 6, (unsigned)n);
    for (int i = 0; i < n; i++) put16(out + 8 + 2 * i, w[i]);
    return 8 + 2 * n;
}

static void rom_text(char *rom, int size)
{
    double px[20], wl[20];
    int n = sim_calibration_points(g_dev, g_dev->pixels, px, wl, 20);
    int len = snprintf(rom, (size_t)size, "Model=%s\r\nSerial=%s\r\nBuiltInShutter=%d\r\nPointCount=%d\r\n",
                       g_dev->model, g_dev->serial, g_dev->shutter ? 1 : 0, n);
    for (int i = 0; i < n && len < size; i++)
        len += snprintf(rom + len, (size_t)(size - len), "P%d=%.0f;%.2f\r\n", i + 1, wl[i] * 10.0, px[i]);
}

static int send_all(int fd, const uint8_t *buf, int n)
{
    while (n > 0) {
        ssize_t r = send(fd, buf, (size_t)n, MSG_NOSIGNAL);
        if (r <= 0) return -1;
        buf += r;
        n -= (int)r;
    }
    return 0;
}

static int respond(int fd, int cmd, const uint8_t *req_header, const uint8_t *payload, int n)
{
    uint8_t *pkt = malloc((size_t)(OES_HEADER_SIZE + n));
    if (!pkt) return -1;
    pthread_mutex_lock(&g_lock);
    uint32_t seq = ++g.sequence;
    pthread_mutex_unlock(&g_lock);
    oes_header(pkt, cmd, n, seq);
    pkt[1] = req_header[1];          /* usEqIndex of the request */
    pkt[2] = req_header[2];
    if (n) memcpy(pkt + OES_HEADER_SIZE, payload, (size_t)n);
    int r = send_all(fd, pkt, OES_HEADER_SIZE + n);
    free(pkt);
    return r;
}

static int wait_in(int fd, int ms)
{
    struct pollfd p = { fd, POLLIN, 0 };
    int r;
    while ((r = poll(&p, 1, ms)) < 0 && errno == EINTR) ;
    return r > 0;
}

static int read_n(int fd, uint8_t *buf, int n, int ms)
{
    int got = 0;
    while (got < n) {
        if (!wait_in(fd, ms)) return -1;
        ssize_t r = recv(fd, buf + got, (size_t)(n - got), 0);
        if (r <= 0) return -1;
        got += (int)r;
    }
    return got;
}

/* A data frame with the current settings, after the exposure time. */
static int frame_response(int fd, int cmd, const uint8_t *h, int light_allowed)
{
    pthread_mutex_lock(&g_lock);
    double t = g.inttime;
    int avg = g.average, light = light_allowed && g.shutter != 0, gain = g.gain, offset = g.offset, tec = g.tec;
    uint32_t count = ++g.frames;
    pthread_mutex_unlock(&g_lock);
    int n = frame_words();
    uint16_t *w = malloc(sizeof(uint16_t) * (size_t)n);
    uint8_t *p = malloc((size_t)(8 + 2 * n));
    if (!w || !p) { free(w); free(p); return -1; }
    sim_expose(t * avg);
    make_frame(w, t, avg, light, gain, offset, tec, count);
    int r = respond(fd, cmd, h, p, data_payload(p, w, n, (int)count));
    free(w);
    free(p);
    return r;
}

static memory *mem_slot(int ref, int address)
{
    if (address < 0 || address >= 10) return NULL;
    return ref ? &g.ref[address] : &g.dark[address];
}

static int handle(int fd, const uint8_t *h, const uint8_t *p, int n)
{
    int cmd = h[0];
    uint8_t out[CLIENT_MAX];
    switch (cmd) {
    case OES_SETUP_REQ:
    case SROES_SETUP_REQ:
        if (n >= 16) {
            pthread_mutex_lock(&g_lock);
            unsigned avg = get16(p + 4), ms = get16(p + 6);
            uint32_t us = p[8] | (p[9] << 8) | ((uint32_t)p[10] << 16) | ((uint32_t)p[11] << 24);
            g.average = avg > 0 ? (int)avg : 1;
            g.inttime = us > 0 ? us / 1000.0 : ms;
            g.runmode = (int)get16(p + 12);
            pthread_mutex_unlock(&g_lock);
            logf_("setup: integration %.3f ms, average %d, run mode %d", g.inttime, g.average, g.runmode);
        }
        return respond(fd, cmd + 1, h, NULL, 0);
    case OES_ONCE_DATA_TRANSFER_REQ:
        return frame_response(fd, OES_ONCE_DATA_TRANSFER_RES, h, 1);
    case OES_SET_ZENTETOR_TRGSIG_REQ:
        return frame_response(fd, OES_SET_ZENTETOR_TRGSIG_RES, h, 1);
    case OES_GET_DEVINFO_REQ: {
        uint8_t info[34];
        memset(info, 0, sizeof info);
        /* Model and serial in fixed 16-byte fields, zero-padded. */
        memcpy(info, g_dev->model, strnlen(g_dev->model, 16));
        memcpy(info + 16, g_dev->serial, strnlen(g_dev->serial, 16));
        put16(info + 32, (unsigned)g_dev->pixels);
        return respond(fd, OES_GET_DEVINFO_RES, h, info, sizeof info);
    }
    case OES_GET_ROMDATA_REQ: {
        char rom[1024];
        pthread_mutex_lock(&g_lock);
        if (g.rom_set) memcpy(rom, g.rom, sizeof rom);
        pthread_mutex_unlock(&g_lock);
        if (!g.rom_set) rom_text(rom, sizeof rom);
        return respond(fd, OES_GET_ROMDATA_RES, h, (const uint8_t *)rom, (int)strlen(rom));
    }
    case OES_SET_ROMDATA_REQ:
        pthread_mutex_lock(&g_lock);
        memset(g.rom, 0, sizeof g.rom);
        memcpy(g.rom, p, (size_t)(n < 1023 ? n : 1023));
        g.rom_set = 1;
        pthread_mutex_unlock(&g_lock);
        return respond(fd, OES_SET_ROMDATA_RES, h, NULL, 0);
    case OES_GET_GAIN_OFFSET_VAL_REQ: {
        uint8_t go[4];
        pthread_mutex_lock(&g_lock);
        put16(go, (unsigned)g.gain);
        put16(go + 2, (unsigned)g.offset);
        pthread_mutex_unlock(&g_lock);
        return respond(fd, OES_GET_GAIN_OFFSET_VAL_RES, h, go, 4);
    }
    case OES_SET_GAIN_OFFSET_VAL_REQ:
        if (n >= 4) {
            pthread_mutex_lock(&g_lock);
            g.gain = (int)get16(p);
            g.offset = (int)get16(p + 2);
            pthread_mutex_unlock(&g_lock);
            logf_("gain %d, offset %d%s", g.gain, g.offset, n >= 5 && p[4] ? " (saved)" : "");
        }
        return respond(fd, OES_SET_GAIN_OFFSET_VAL_RES, h, NULL, 0);
    case OES_SET_SHUTTER_REQ:
        /* 0 blocks the light: SocketComm reads its dark with 0 and measures with 1. */
        if (n >= 1) {
            g.shutter = p[0] != 0;
            logf_("shutter %s", g.shutter ? "open" : "closed");
        }
        return respond(fd, OES_SET_SHUTTER_RES, h, NULL, 0);
    case OES_SET_TEC_CONTROL_REQ:
        if (n >= 1) g.tec = p[0] != 0;
        return respond(fd, OES_SET_TEC_CONTROL_RES, h, NULL, 0);
    case OES_SET_OUT_TRIGGER_REQ:
        if (n >= 1) g.outtrigger = p[0];
        return respond(fd, OES_SET_OUT_TRIGGER_RES, h, NULL, 0);
    case OES_SET_PIN_OUTTRG_REQ:
        return respond(fd, OES_SET_PIN_OUTTRG_RES, h, NULL, 0);
    case OES_GET_STATUS_REQ:
    case OES_ACYCLIC_START_TRANSFER_REQ:
    case OES_ACYCLIC_STOP_TRANSFER_REQ:
        return respond(fd, cmd + 1, h, NULL, 0);
    case OES_BURST_DATA_START_REQ: {
        int count = n >= 2 ? (int)get16(p) : 0;
        pthread_mutex_lock(&g_lock);
        g.burst_count = count;
        g.burst_sent = 0;
        g.burst_start = now_ms();
        pthread_mutex_unlock(&g_lock);
        logf_("burst of %d frames", count);
        uint8_t r[8] = { 0 };
        put16(r, (unsigned)count);
        put16(r + 6, (unsigned)frame_words());
        return respond(fd, OES_BURST_DATA_START_RES, h, r, 8);
    }
    case OES_BURST_DATA_TRANSFER_ARQ:
    case OES_BULK_BURST_DATA_TRANSFER_REQ: {
        /* Frames of the burst are ready one exposure after another; until the next one is,
         * the answer carries no words. Bulk answers carry two frames when they fit. */
        int bulk = cmd == OES_BULK_BURST_DATA_TRANSFER_REQ, words = frame_words();
        int want = bulk && 8 + 4 * words <= CLIENT_MAX ? 2 : 1;
        pthread_mutex_lock(&g_lock);
        double per = g.inttime * g.average;
        int ready = (int)((now_ms() - g.burst_start) / (per > 0 ? per : 1));
        int k = g.burst_sent, avail = (ready < g.burst_count ? ready : g.burst_count) - k;
        int give = avail >= want ? want : 0;
        g.burst_sent += give;
        double t = g.inttime;
        int avg = g.average, light = g.shutter != 0, gain = g.gain, offset = g.offset, tec = g.tec;
        pthread_mutex_unlock(&g_lock);
        int rescmd = bulk ? OES_BULK_BURST_DATA_TRANSFER_RES : OES_BURST_DATA_TRANSFER_ARS;
        if (!give) {
            uint8_t r[8] = { 0 };
            return respond(fd, rescmd, h, r, 8);
        }
        uint16_t *w = malloc(sizeof(uint16_t) * (size_t)(words * give));
        if (!w) return -1;
        for (int i = 0; i < give; i++) make_frame(w + i * words, t, avg, light, gain, offset, tec, (uint32_t)(k + i + 1));
        int len = data_payload(out, w, words * give, k + 1);
        put16(out + 6, (unsigned)words);
        free(w);
        return respond(fd, rescmd, h, out, len);
    }
    case OES_GET_DARK_MEMCHK_REQ:
    case OES_GET_REF_MEMCHK_REQ: {
        int ref = cmd == OES_GET_REF_MEMCHK_REQ;
        memset(out, 0, 1010);
        pthread_mutex_lock(&g_lock);
        for (int i = 0; i < 10; i++) {
            memory *m = mem_slot(ref, i);
            out[i * 101] = (uint8_t)m->used;
            memcpy(out + i * 101 + 1, m->name, 100);
        }
        pthread_mutex_unlock(&g_lock);
        return respond(fd, cmd + 1, h, out, 1010);
    }
    case OES_SET_DARK_MEMDATA_REQ:
    case OES_SET_REF_MEMDATA_REQ: {
        memory *m = n >= 101 ? mem_slot(cmd == OES_SET_REF_MEMDATA_REQ, p[0]) : NULL;
        if (m) {
            int words = (n - 101) / 2;
            pthread_mutex_lock(&g_lock);
            free(m->data);
            m->data = malloc(sizeof(uint16_t) * (size_t)(words > 0 ? words : 1));
            m->n = m->data ? words : 0;
            for (int i = 0; i < m->n; i++) m->data[i] = (uint16_t)get16(p + 101 + 2 * i);
            memcpy(m->name, p + 1, 100);
            m->used = 1;
            pthread_mutex_unlock(&g_lock);
            logf_("%s memory %d stored (%d words)", cmd == OES_SET_REF_MEMDATA_REQ ? "reference" : "dark", p[0], words);
        }
        return respond(fd, cmd + 1, h, NULL, 0);
    }
    case OES_GET_DARK_MEMDATA_REQ:
    case OES_GET_REF_MEMDATA_REQ: {
        /* The stored words after 32 header words, as SocketComm.GetDarkRefMemData skips them. */
        int words = frame_words();
        uint16_t *w = calloc((size_t)words, sizeof(uint16_t));
        if (!w) return -1;
        pthread_mutex_lock(&g_lock);
        memory *m = n >= 1 ? mem_slot(cmd == OES_GET_REF_MEMDATA_REQ, p[0]) : NULL;
        if (m && m->used)
            for (int i = 0; i < m->n && DUMMY + i < words; i++) w[DUMMY + i] = m->data[i];
        pthread_mutex_unlock(&g_lock);
        int len = data_payload(out, w, words, 0);
        free(w);
        return respond(fd, cmd + 1, h, out, len);
    }
    case OES_SET_MEM_DELETE_REQ: {
        int a = n >= 1 ? p[0] : -1;
        pthread_mutex_lock(&g_lock);
        memory *m = a >= 20 ? mem_slot(1, a - 20) : a >= 10 ? mem_slot(0, a - 10) : NULL;
        if (m) {
            free(m->data);
            memset(m, 0, sizeof *m);
        }
        pthread_mutex_unlock(&g_lock);
        return respond(fd, OES_SET_MEM_DELETE_RES, h, NULL, 0);
    }
    default:
        logf_("command 0x%02X not answered", cmd);
        return 0;
    }
}

static void *client(void *arg)
{
    int fd = (int)(intptr_t)arg;
    char greeting[80];
    snprintf(greeting, sizeof greeting, "%s-%s", g_dev->model, g_dev->serial);
    send_all(fd, (const uint8_t *)greeting, (int)strlen(greeting));
    uint8_t h[OES_HEADER_SIZE];
    uint8_t *p = malloc(MAX_PAYLOAD + 4096);
    while (p) {
        if (read_n(fd, h, 1, -1) < 0) break;
        /* A lone byte is a heartbeat (0x30 from SocketComm, 0xFF as SocketComm2 prepares). */
        if (h[0] == OES_HEARTBEAT || h[0] == 0xFF) continue;
        if (read_n(fd, h + 1, OES_HEADER_SIZE - 1, 2000) < 0) break;
        /* The size field is not always what follows: SocketComm sends the shutter byte with a
         * size of 2 and the memory data with 0. So the payload is what arrives with the header,
         * waiting a little longer while fewer bytes than announced are in. */
        int size = oes_payload_size(h), n = 0;
        while (n < MAX_PAYLOAD + 4000 && wait_in(fd, n < size ? 200 : 20)) {
            ssize_t r = recv(fd, p + n, (size_t)(MAX_PAYLOAD + 4096 - n), 0);
            if (r <= 0) break;
            n += (int)r;
        }
        if (g_verbose > 1) logf_("request 0x%02X, %d bytes", h[0], n);
        if (handle(fd, h, p, n) < 0) break;
    }
    free(p);
    close(fd);
    logf_("connection closed");
    return NULL;
}

static void *listener(void *arg)
{
    int ls = (int)(intptr_t)arg;
    for (;;) {
        struct sockaddr_in peer;
        socklen_t len = sizeof peer;
        int fd = accept(ls, (struct sockaddr *)&peer, &len);
        if (fd < 0) {
            if (errno == EINTR) continue;
            perror("accept");
            break;
        }
        int one = 1;
        setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
        logf_("connection from %s", inet_ntoa(peer.sin_addr));
        pthread_t t;
        if (pthread_create(&t, NULL, client, (void *)(intptr_t)fd) == 0) pthread_detach(t);
        else close(fd);
    }
    return NULL;
}

int main(int argc, char **argv)
{
    for (int i = 1; i < argc; i++) {
        if (!strcmp(argv[i], "-q")) g_verbose = 0;
        else if (!strcmp(argv[i], "-v")) g_verbose = 2;
        else {
            fprintf(stderr, "usage: %s [-q|-v]\n  settings: %s ([ethernet])\n", argv[0], sim_conf_path());
            return 2;
        }
    }
    signal(SIGPIPE, SIG_IGN);
    g_dev = sim_find("ethernet");
    if (!g_dev || g_dev->pixels <= 0) {
        fprintf(stderr, "no [ethernet] device with a sensor code in %s\n", sim_conf_path());
        return 1;
    }
    g.inttime = 10;
    g.average = 1;
    g.runmode = 1;
    g.shutter = 1;
    g.gain = DEFAULT_GAIN;
    g.offset = DEFAULT_OFFSET;
    const char *addr = g_dev->name[0] ? g_dev->name : "127.0.0.1";
    int ports[4] = { 23 }, nports = g_dev->nports ? g_dev->nports : 1;
    for (int i = 0; i < g_dev->nports; i++) ports[i] = g_dev->ports[i];
    int listening = 0;
    pthread_t threads[4];
    for (int i = 0; i < nports; i++) {
        struct sockaddr_in sa;
        memset(&sa, 0, sizeof sa);
        sa.sin_family = AF_INET;
        sa.sin_port = htons((uint16_t)ports[i]);
        if (inet_pton(AF_INET, addr, &sa.sin_addr) != 1) {
            fprintf(stderr, "bad address %s\n", addr);
            return 1;
        }
        int ls = socket(AF_INET, SOCK_STREAM | SOCK_CLOEXEC, 0), one = 1;
        setsockopt(ls, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
        if (bind(ls, (struct sockaddr *)&sa, sizeof sa) < 0 || listen(ls, 8) < 0) {
            fprintf(stderr, "cannot listen on %s:%d: %s%s\n", addr, ports[i], strerror(errno),
                    ports[i] < 1024 && errno == EACCES ? " (ports below 1024 need root)" : "");
            close(ls);
            continue;
        }
        printf("%s %s (%d pixels) listening on %s:%d\n", g_dev->model, g_dev->serial, g_dev->pixels, addr, ports[i]);
        fflush(stdout);
        pthread_create(&threads[listening++], NULL, listener, (void *)(intptr_t)ls);
    }
    if (!listening) return 1;
    for (int i = 0; i < listening; i++) pthread_join(threads[i], NULL);
    return 0;
}
