/*
 * Shared part of the native stand-ins in stubs/native (libspsim.so): the settings file
 * devices.conf, the simulated light source and spectra, the polynomial fit of the drivers,
 * the state the accessories share with the spectrometers (filter wheel, monochromator) and a
 * client of the Ethernet spectrometer's packet protocol. Written for ValteVio's stand-ins; it
 * stands in for no vendor DLL by itself.
 */
#ifndef SPSIM_H
#define SPSIM_H

#include <stdint.h>

#define SIM_MAX_PIXELS 4096
#define SIM_MAX_LIST 32

/* One [section] of devices.conf. */
typedef struct sim_device {
    char section[32];
    char model[32];
    char serial[32];
    int ccdtype;            /* sensor code as the drivers report it (0 Sony 2048 px, 1 Toshiba 3648, ...) */
    int pixels;             /* usable pixels */
    int dummy;              /* leading words of an Ethernet frame before the pixels */
    double wl[4];           /* wavelength in nm of the 1-based pixel p: wl0 + wl1 p + wl2 p^2 + wl3 p^3 */
    double fwhm;            /* optical resolution, nm */
    double sensitivity;     /* counts per (source unit x ms) */
    double dark;            /* electronic offset, counts */
    double darkcurrent;     /* counts per ms */
    double noise;           /* read noise, counts rms */
    double maxcount;        /* saturation */
    int shutter;            /* 1: built-in shutter */
    int isnew;              /* 1: driver reports a device of the new generation */
    int filterwheel;        /* 1: looks through the filter wheel */
    double nlc[4];          /* nonlinearity: measured = true * (nlc0 + nlc1 x + nlc2 x^2 + nlc3 x^3) */
    char name[32];          /* card or device name (PCI), address (Ethernet) */
    char board[32];         /* board type (PCI) */
    char mac[32];
    int ports[4], nports;   /* TCP ports the Ethernet stand-in listens on */
    char scan[SIM_MAX_LIST][32]; int nscan; /* addresses the Ethernet driver stand-in scans */
    double grating[8][2]; int ngratings;    /* monochromator: grooves/mm, blaze nm */
    double speed;           /* monochromator: nm/s */
    double hv, gain;        /* detector defaults */
    double transmission[8]; int npositions; /* filter wheel */
    int modelnumber;        /* filter wheel EEPROM model number */
    int fwmajor, fwminor;   /* firmware version */
    double temperature;     /* sensor temperature at power-up, deg C */
} sim_device;

/* The settings: devices.conf found through $VALTEVIO_DEVICES_CONF, else beside libspsim.so. */
const char *sim_conf_path(void);
/* Section by exact name ("usb0", "sm301", ...); NULL when absent. */
const sim_device *sim_find(const char *section);
/* Number of sections named prefix0, prefix1, ... in a row. */
int sim_count(const char *prefix);
/* Pixels of a sensor code, the counts the program sizes its buffers by (0 for an unknown code). */
int sim_ccd_pixels(int ccdtype);

/* Wavelength (nm) of the 1-based pixel. */
double sim_wavelength(const sim_device *d, double pixel);
/* Fractional 1-based pixel of a wavelength, inverse of sim_wavelength. */
double sim_pixel_of(const sim_device *d, double wl);
/* Calibration points of the device: lines of the source inside its range (at most max). */
int sim_calibration_points(const sim_device *d, int npix, double *pixel, double *wl, int max);

/* Light reaching a detector at wavelength wl (nm) seen with resolution fwhm, per ms. */
double sim_source(double wl, double fwhm);
/* One frame of npix pixels: integration time ms, frames averaged, shutter open (light) or not. */
void sim_frame(const sim_device *d, int npix, double inttime_ms, int average, int light, double gain, double *out);
/* Gaussian random number, mean 0, sd 1. */
double sim_gauss(void);
/* Blocks for the exposure time (ms), at most 10 s. */
void sim_expose(double ms);

/* Least-squares polynomial of the given order through n points; coefs ascending. 1 or <0. */
int sim_polyfit(const double *x, const double *y, int n, double *coefs, int order);
double sim_polycalc(const double *coefs, int order, double x);

/* State the accessories share with the spectrometers in this process. */
int sim_filter_position(void);          /* 1-based wheel position, 0 before the wheel is zeroed */
void sim_set_filter_position(int pos);
double sim_filter_transmission(void);
double sim_mono_wavelength(void);       /* nm */
void sim_set_mono_wavelength(double nm);
double sim_mono_bandpass(void);         /* nm */
void sim_set_mono_bandpass(double nm);

/* Copies text into a caller's buffer of at most size bytes including the terminator. */
void sim_copy(char *dst, const char *src, int size);

/*
 * Client of the Ethernet spectrometer's packet protocol (see stubs/EthernetSpectrometer):
 * a 28-byte little-endian header, then the payload.
 */
#define OES_HEADER_SIZE 28
enum {
    OES_SETUP_REQ = 0x6F, OES_SETUP_RES = 0x70,
    SROES_SETUP_REQ = 0x71, SROES_SETUP_RES = 0x72,
    OES_ACYCLIC_START_TRANSFER_REQ = 0x79, OES_ACYCLIC_START_TRANSFER_RES = 0x7A,
    OES_ONCE_DATA_TRANSFER_REQ = 0x7B, OES_ONCE_DATA_TRANSFER_RES = 0x7C,
    OES_BURST_DATA_START_REQ = 0x7D, OES_BURST_DATA_START_RES = 0x7E,
    OES_BURST_DATA_TRANSFER_ARQ = 0x7F, OES_BURST_DATA_TRANSFER_ARS = 0x80,
    OES_ACYCLIC_STOP_TRANSFER_REQ = 0x83, OES_ACYCLIC_STOP_TRANSFER_RES = 0x84,
    OES_GET_STATUS_REQ = 0x8D, OES_GET_STATUS_RES = 0x8E,
    OES_GET_DEVINFO_REQ = 0x97, OES_GET_DEVINFO_RES = 0x98,
    OES_GET_ROMDATA_REQ = 0xA1, OES_GET_ROMDATA_RES = 0xA2,
    OES_SET_ROMDATA_REQ = 0xAB, OES_SET_ROMDATA_RES = 0xAC,
    OES_SET_TEC_CONTROL_REQ = 0xAD, OES_SET_TEC_CONTROL_RES = 0xAE,
    OES_GET_DARK_MEMCHK_REQ = 0xB5, OES_GET_DARK_MEMCHK_RES = 0xB6,
    OES_GET_DARK_MEMDATA_REQ = 0xB7, OES_GET_DARK_MEMDATA_RES = 0xB8,
    OES_SET_DARK_MEMDATA_REQ = 0xB9, OES_SET_DARK_MEMDATA_RES = 0xBA,
    OES_GET_REF_MEMCHK_REQ = 0xBF, OES_GET_REF_MEMCHK_RES = 0xC0,
    OES_GET_REF_MEMDATA_REQ = 0xC1, OES_GET_REF_MEMDATA_RES = 0xC2,
    OES_SET_REF_MEMDATA_REQ = 0xC3, OES_SET_REF_MEMDATA_RES = 0xC4,
    OES_SET_MEM_DELETE_REQ = 0xC5, OES_SET_MEM_DELETE_RES = 0xC6,
    OES_GET_GAIN_OFFSET_VAL_REQ = 0xC9, OES_GET_GAIN_OFFSET_VAL_RES = 0xCA,
    OES_SET_GAIN_OFFSET_VAL_REQ = 0xCB, OES_SET_GAIN_OFFSET_VAL_RES = 0xCC,
    OES_SET_SHUTTER_REQ = 0xCD, OES_SET_SHUTTER_RES = 0xCE,
    OES_SET_PIN_OUTTRG_REQ = 0xD1, OES_SET_PIN_OUTTRG_RES = 0xD2,
    OES_SET_ZENTETOR_TRGSIG_REQ = 0xDF, OES_SET_ZENTETOR_TRGSIG_RES = 0xE0,
    OES_SET_OUT_TRIGGER_REQ = 0xE1, OES_SET_OUT_TRIGGER_RES = 0xE2,
    OES_BULK_BURST_DATA_TRANSFER_REQ = 0x0A, OES_BULK_BURST_DATA_TRANSFER_RES = 0x0B,
    OES_HEARTBEAT = 0x30
};

/* Writes a header for cmd with payload bytes into h (28 bytes). */
void oes_header(uint8_t *h, int cmd, int payload, uint32_t sequence);
/* Payload size field of a header. */
int oes_payload_size(const uint8_t *h);
/* Connects to addr:port and reads the device's "model-serial" greeting; socket or -1. */
int oes_connect(const char *addr, int port, char *greeting, int size, int timeout_ms);
/* Sends cmd with payload and reads the answer; returns its payload length (into out, at most
 * max bytes), or -1 when the device does not answer within timeout_ms. */
int oes_request(int fd, int cmd, const uint8_t *payload, int n, uint8_t *out, int max, int timeout_ms);
/* 1 while the peer has not closed the connection. */
int oes_alive(int fd);
void oes_close(int fd);

#endif
