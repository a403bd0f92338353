/*
 * Shared part of the PCI frame-grabber stand-ins SPDBDAQ.c and SPDBNI.c: cards are the
 * sections <prefix>0, <prefix>1, ... of devices.conf, addressed by their name.
 */
#ifndef PCICARD_H
#define PCICARD_H

#include "spsim.h"

#include <math.h>
#include <stdio.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))
#define SP_ERROR_INVALIDHANDLE (-108)
#define SP_ERROR_INPUT_PARAM (-109)
#define SP_ERROR_NOTFINDDEVICE (-115)
#define MAX_CARDS 8

static struct {
    int ccdtype;             /* -1 until the program sets the card up */
    int inttime;             /* ms */
    int tec;
} g_card[MAX_CARDS];
static int g_card_init;

static const sim_device *card_at(const char *prefix, int index)
{
    char name[40];
    snprintf(name, sizeof name, "%s%d", prefix, index);
    return index >= 0 && index < MAX_CARDS ? sim_find(name) : NULL;
}

static int card_find(const char *prefix, const char *name, const sim_device **d)
{
    if (!g_card_init) {
        for (int i = 0; i < MAX_CARDS; i++) g_card[i].ccdtype = -1, g_card[i].inttime = 10;
        g_card_init = 1;
    }
    for (int i = 0; name && (*d = card_at(prefix, i)) != NULL; i++)
        if (!strcmp((*d)->name, name)) return i;
    return -1;
}

static int card_count(const char *prefix)
{
    int n = sim_count(prefix);
    return n < MAX_CARDS ? n : MAX_CARDS;
}

static int card_info(const char *prefix, char *list, char *board, int index)
{
    const sim_device *d = card_at(prefix, index);
    if (!d) return SP_ERROR_NOTFINDDEVICE;
    sim_copy(list, d->name, 32);
    sim_copy(board, d->board, 32);
    return 1;
}

static int card_setup(const char *prefix, const char *name, int ccdtype, int inttime)
{
    const sim_device *d;
    int i = card_find(prefix, name, &d);
    if (i < 0) return SP_ERROR_NOTFINDDEVICE;
    if (sim_ccd_pixels(ccdtype) <= 0 || inttime < 0) return SP_ERROR_INPUT_PARAM;
    g_card[i].ccdtype = ccdtype;
    g_card[i].inttime = inttime;
    return 1;
}

static int card_inttime(const char *prefix, const char *name, int inttime)
{
    const sim_device *d;
    int i = card_find(prefix, name, &d);
    if (i < 0) return SP_ERROR_NOTFINDDEVICE;
    if (inttime < 0) return SP_ERROR_INPUT_PARAM;
    g_card[i].inttime = inttime;
    return 1;
}

/* One triggered frame of the sensor the card was set up for. */
static int card_read(const char *prefix, const char *name, int *out)
{
    const sim_device *d;
    int i = card_find(prefix, name, &d);
    if (i < 0) return SP_ERROR_NOTFINDDEVICE;
    if (g_card[i].ccdtype < 0) return SP_ERROR_INVALIDHANDLE;
    if (!out) return SP_ERROR_INPUT_PARAM;
    int npix = sim_ccd_pixels(g_card[i].ccdtype);
    double buf[SIM_MAX_PIXELS];
    sim_expose(g_card[i].inttime);
    sim_frame(d, npix, g_card[i].inttime, 1, 1, 1.0, buf);
    for (int p = 0; p < npix; p++) out[p] = (int)lround(buf[p]);
    return 1;
}

#endif
