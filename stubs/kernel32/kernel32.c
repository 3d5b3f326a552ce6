/* Stand-in for Windows' serial API (kernel32.dll) and the SiriusXT control box at the end of the cable. */
/*
 * Behind "\\.\COMn" is the box held in $AFS_BOX_DIR/COM<n>.txt (the variable is read at each open):
 * one register per line as <address>=<decimal int value>, plus SW=<software version text>. With no
 * such file CreateFileW fails with ERROR_FILE_NOT_FOUND; a port already open fails with
 * ERROR_ACCESS_DENIED, as COM ports cannot be shared. Handles are small ints, 1 to MAX_PORTS.
 *
 * A request and its reply are frames: STX(0x02) CMD LEN DATA[LEN] CHK. CHK is SerialComm.ComChecksum
 * of STX..DATA, the two's complement of their byte sum, so a whole frame sums to 0 mod 256.
 *   'R' DATA=address             reply 'R' DATA=the 32-bit value, big-endian (SerialComm.Convert100)
 *   'W' DATA=address, value (4)  reply 'W' with no DATA, after the value is stored in the file
 *   'V'                          reply 'V' DATA=the SW text
 *   'S' clear service            reply 'S': PAAxT, PAKT, PADT, PAOLUP (8, 12, 68, 108) = 0, ASERV (24) + 1
 *   'E' ELT reset                reply 'E': TAAxTR (4) = 0, ELTCNT (80) + 1
 * A request with a bad checksum gets NAK(0x15) DATA=1, an unknown CMD gets NAK DATA=2. Bytes before
 * an STX are dropped as line noise. The file is read for each request, so a register it lacks
 * reads 0, and a file removed while the port is open is a box unplugged: no reply. ReadFile gives
 * at once what the box has sent, short when that is less than asked; the read timeout is not
 * waited out. Test hook: a line BADCHK=1 makes every reply carry a wrong checksum.
 */
#include <ctype.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint32_t DWORD;
typedef int32_t BOOL;

typedef struct {
    DWORD DCBlength, BaudRate, Flags;
    uint16_t wReserved, XonLim, XoffLim;
    uint8_t ByteSize, Parity, StopBits;
    char XonChar, XoffChar, ErrorChar, EofChar, EvtChar;
    uint16_t wReserved1;
} DCB;

typedef struct {
    DWORD ReadIntervalTimeout, ReadTotalTimeoutMultiplier, ReadTotalTimeoutConstant;
    DWORD WriteTotalTimeoutMultiplier, WriteTotalTimeoutConstant;
} COMMTIMEOUTS;

#define INVALID_HANDLE_VALUE ((void *)(intptr_t)-1)
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_TOO_MANY_OPEN_FILES 4
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define STX 0x02
#define NAK 0x15
#define MAX_PORTS 16
#define MAX_REGS 64

static struct port {
    int com; /* 0: the slot is free */
    char path[1024];
    DCB dcb;
    COMMTIMEOUTS timeouts;
    uint8_t rx[300]; /* bytes the host wrote, not yet a whole frame */
    int rx_len;
    uint8_t tx[300]; /* the box's reply, not yet read */
    int tx_len, tx_pos;
} ports[MAX_PORTS];

struct box {
    int n, addr[MAX_REGS], badchk;
    int32_t val[MAX_REGS];
    char sw[256];
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static __thread DWORD last_error;

DWORD GetLastError(void) { return last_error; }

/* Takes the lock and finds the port; on a bad handle it sets the error and returns NULL unlocked. */
static struct port *port_lock(void *h)
{
    intptr_t i = (intptr_t)h;
    pthread_mutex_lock(&lock);
    if (i >= 1 && i <= MAX_PORTS && ports[i - 1].com)
        return &ports[i - 1];
    pthread_mutex_unlock(&lock);
    last_error = ERROR_INVALID_HANDLE;
    return NULL;
}

static BOOL port_unlock(void)
{
    pthread_mutex_unlock(&lock);
    return 1;
}

static int box_load(const char *path, struct box *b)
{
    char line[256], *eq;
    FILE *f = fopen(path, "r");
    memset(b, 0, sizeof *b);
    if (!f)
        return 0;
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        eq = strchr(line, '=');
        if (!strncmp(line, "SW=", 3))
            snprintf(b->sw, sizeof b->sw, "%s", line + 3);
        else if (!strncmp(line, "BADCHK=", 7))
            b->badchk = atoi(line + 7);
        else if (eq && isdigit((unsigned char)line[0]) && b->n < MAX_REGS) {
            b->addr[b->n] = atoi(line);
            b->val[b->n++] = (int32_t)strtol(eq + 1, NULL, 10);
        }
    }
    fclose(f);
    return 1;
}

static void box_save(const char *path, const struct box *b)
{
    int i;
    FILE *f = fopen(path, "w");
    if (!f)
        return;
    for (i = 0; i < b->n; i++)
        fprintf(f, "%d=%d\n", b->addr[i], (int)b->val[i]);
    fprintf(f, "SW=%s\n", b->sw);
    if (b->badchk)
        fprintf(f, "BADCHK=%d\n", b->badchk);
    fclose(f);
}

static int32_t *box_reg(struct box *b, int addr)
{
    int i;
    for (i = 0; i < b->n; i++)
        if (b->addr[i] == addr)
            return &b->val[i];
    if (b->n == MAX_REGS)
        return &b->val[MAX_REGS - 1];
    b->addr[b->n] = addr;
    b->val[b->n] = 0;
    return &b->val[b->n++];
}

/* Answers the whole request frame in p->rx, leaving the reply in p->tx. */
static void box_answer(struct port *p)
{
    struct box b;
    uint8_t *req = p->rx, *d = p->rx + 3, *out = p->tx + 3, cmd = req[1];
    int i, sum = 0, len = 0, changed = 0;
    int32_t v;
    if (!box_load(p->path, &b))
        return;
    for (i = 0; i < req[2] + 4; i++)
        sum += req[i];
    if (sum & 0xFF) {
        cmd = NAK;
        out[len++] = 1;
    } else
        switch (cmd) {
        case 'R':
            v = *box_reg(&b, d[0]);
            for (i = 0; i < 4; i++)
                out[len++] = (uint8_t)((uint32_t)v >> (24 - 8 * i));
            break;
        case 'W':
            *box_reg(&b, d[0]) = (int32_t)((uint32_t)d[1] << 24 | d[2] << 16 | d[3] << 8 | d[4]);
            changed = 1;
            break;
        case 'V':
            len = strlen(b.sw);
            memcpy(out, b.sw, len);
            break;
        case 'S':
            *box_reg(&b, 8) = *box_reg(&b, 12) = *box_reg(&b, 68) = *box_reg(&b, 108) = 0;
            ++*box_reg(&b, 24);
            changed = 1;
            break;
        case 'E':
            *box_reg(&b, 4) = 0;
            ++*box_reg(&b, 80);
            changed = 1;
            break;
        default:
            cmd = NAK;
            out[len++] = 2;
        }
    if (changed)
        box_save(p->path, &b);
    p->tx[0] = STX;
    p->tx[1] = cmd;
    p->tx[2] = (uint8_t)len;
    for (sum = 0, i = 0; i < len + 3; i++)
        sum += p->tx[i];
    p->tx[len + 3] = (uint8_t)(-sum + (b.badchk ? 1 : 0));
    p->tx_len = len + 4;
    p->tx_pos = 0;
}

void *CreateFileW(const uint16_t *name, DWORD access, DWORD share, void *sa, DWORD disposition, DWORD flags, void *tmpl)
{
    static const char prefix[] = "\\\\.\\COM";
    const char *dir = getenv("AFS_BOX_DIR");
    char path[1024];
    int i, com = 0, slot = -1;
    FILE *f;
    for (i = 0; prefix[i]; i++)
        if (name[i] != (uint8_t)prefix[i])
            goto not_found;
    for (; name[i] >= '0' && name[i] <= '9' && com < 10000; i++)
        com = com * 10 + (name[i] - '0');
    if (name[i] || com < 1 || !dir)
        goto not_found;
    snprintf(path, sizeof path, "%s/COM%d.txt", dir, com);
    if (!(f = fopen(path, "r")))
        goto not_found;
    fclose(f);
    pthread_mutex_lock(&lock);
    for (i = MAX_PORTS - 1; i >= 0; i--) {
        if (ports[i].com == com) {
            pthread_mutex_unlock(&lock);
            last_error = ERROR_ACCESS_DENIED;
            return INVALID_HANDLE_VALUE;
        }
        if (!ports[i].com)
            slot = i;
    }
    if (slot < 0) {
        pthread_mutex_unlock(&lock);
        last_error = ERROR_TOO_MANY_OPEN_FILES;
        return INVALID_HANDLE_VALUE;
    }
    memset(&ports[slot], 0, sizeof ports[slot]);
    ports[slot].com = com;
    snprintf(ports[slot].path, sizeof ports[slot].path, "%s", path);
    ports[slot].dcb.DCBlength = sizeof(DCB);
    ports[slot].dcb.BaudRate = 9600;
    ports[slot].dcb.ByteSize = 8;
    pthread_mutex_unlock(&lock);
    last_error = 0;
    return (void *)(intptr_t)(slot + 1);
not_found:
    last_error = ERROR_FILE_NOT_FOUND;
    return INVALID_HANDLE_VALUE;
}

BOOL CloseHandle(void *h)
{
    struct port *p = port_lock(h);
    if (!p)
        return 0;
    p->com = 0;
    return port_unlock();
}

BOOL SetupComm(void *h, DWORD in_queue, DWORD out_queue)
{
    return port_lock(h) ? port_unlock() : 0;
}

BOOL GetCommState(void *h, DCB *dcb)
{
    struct port *p = port_lock(h);
    if (!p)
        return 0;
    *dcb = p->dcb;
    return port_unlock();
}

BOOL SetCommState(void *h, const DCB *dcb)
{
    struct port *p = port_lock(h);
    if (!p)
        return 0;
    p->dcb = *dcb;
    return port_unlock();
}

BOOL SetCommTimeouts(void *h, const COMMTIMEOUTS *timeouts)
{
    struct port *p = port_lock(h);
    if (!p)
        return 0;
    p->timeouts = *timeouts;
    return port_unlock();
}

/* PURGE_TXCLEAR (4) drops what the host wrote, PURGE_RXCLEAR (8) what the box sent. */
BOOL PurgeComm(void *h, DWORD flags)
{
    struct port *p = port_lock(h);
    if (!p)
        return 0;
    if (flags & 4)
        p->rx_len = 0;
    if (flags & 8)
        p->tx_len = p->tx_pos = 0;
    return port_unlock();
}

BOOL WriteFile(void *h, const void *data, DWORD size, DWORD *written, void *overlapped)
{
    const uint8_t *b = data;
    DWORD i;
    struct port *p = port_lock(h);
    if (!p)
        return 0;
    for (i = 0; i < size; i++) {
        if (p->rx_len == 0 && b[i] != STX)
            continue;
        p->rx[p->rx_len++] = b[i];
        if (p->rx_len >= 3 && p->rx_len == p->rx[2] + 4) {
            box_answer(p);
            p->rx_len = 0;
        }
    }
    *written = size;
    return port_unlock();
}

BOOL ReadFile(void *h, void *data, DWORD size, DWORD *read, void *overlapped)
{
    DWORD n;
    struct port *p = port_lock(h);
    if (!p)
        return 0;
    n = (DWORD)(p->tx_len - p->tx_pos);
    if (n > size)
        n = size;
    memcpy(data, p->tx + p->tx_pos, n);
    p->tx_pos += n;
    *read = n;
    return port_unlock();
}
