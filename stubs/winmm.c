/* Stand-in for winmm.dll's mciSendString, as ReactionForm uses it. There is no microphone here, so
 * it records silence: it follows the open, record, stop, save and close commands of a waveaudio
 * device, and save writes a PCM WAV file (8 bits, mono, 11025 Hz, the device's default format) as
 * long as the time between record and stop. A path with backslashes is taken as Windows takes it. */
#include <stdio.h>
#include <string.h>
#include <time.h>

#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_FILE_NOT_SAVED 286
#define RATE 11025

static int opened;
static double started, recorded;

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

static void put32(unsigned char *p, unsigned v)
{
    p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24;
}

static int save(const char *arg)
{
    char path[4096];
    unsigned char header[44];
    unsigned i, samples = (unsigned)(recorded * RATE);
    size_t n;
    FILE *f;

    /* the argument after the alias is the path, quoted or not */
    arg = strchr(arg, ' ');
    if (!arg)
        return MCIERR_FILE_NOT_SAVED;
    while (*arg == ' ' || *arg == '"')
        arg++;
    strncpy(path, arg, sizeof path - 1);
    path[sizeof path - 1] = 0;
    n = strlen(path);
    while (n > 0 && (path[n - 1] == '"' || path[n - 1] == ' '))
        path[--n] = 0;
    for (i = 0; i < n; i++)
        if (path[i] == '\\')
            path[i] = '/';

    f = fopen(path, "wb");
    if (!f)
        return MCIERR_FILE_NOT_SAVED;
    memcpy(header, "RIFF", 4);
    put32(header + 4, 36 + samples);
    memcpy(header + 8, "WAVEfmt ", 8);
    put32(header + 16, 16);
    put32(header + 20, 1 | (1 << 16));      /* PCM, one channel */
    put32(header + 24, RATE);
    put32(header + 28, RATE);               /* bytes a second */
    put32(header + 32, 1 | (8 << 16));      /* block of 1 byte, 8 bits a sample */
    memcpy(header + 36, "data", 4);
    put32(header + 40, samples);
    fwrite(header, 1, sizeof header, f);
    for (i = 0; i < samples; i++)
        fputc(0x80, f);                     /* silence in 8-bit PCM */
    fclose(f);
    return 0;
}

int mciSendString(const char *command, char *returnString, int returnLength, void *callback)
{
    (void)callback;
    if (returnString && returnLength > 0)
        returnString[0] = 0;
    if (strncmp(command, "open ", 5) == 0) {
        opened = 1;
        started = 0;
        recorded = 0;
        return 0;
    }
    if (!opened)
        return MCIERR_UNRECOGNIZED_COMMAND;
    if (strncmp(command, "record ", 7) == 0) {
        started = now();
        return 0;
    }
    if (strncmp(command, "stop ", 5) == 0) {
        if (started > 0)
            recorded += now() - started;
        started = 0;
        return 0;
    }
    if (strncmp(command, "save ", 5) == 0)
        return save(command + 5);
    if (strncmp(command, "close ", 6) == 0) {
        opened = 0;
        return 0;
    }
    return MCIERR_UNRECOGNIZED_COMMAND;
}
