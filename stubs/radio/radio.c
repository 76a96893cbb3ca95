/*
 * Stand-in for the radio: keeps its 0x120-byte memory in a file (all 0xFF when the file is new)
 * and speaks the programming exchange on standard input and output, as the radio does on its
 * cable. start-radio.sh puts it behind socat on a pseudo-terminal.
 *   "PROG" + 6-byte password  -> 0x06 when the stored password (0x110) is blank or equal, else 0x15
 *   'R' addr(2, high first) len -> 'W' addr len + the bytes
 *   'W' addr len + bytes         -> 0x06, stored in the file
 *   'E'                          -> 0x06, the session ends
 * Usage: radio MEMORY_FILE
 */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

#define MEMORY_SIZE 0x120
#define ADDR_PWD 0x110
#define ACK 0x06
#define NAK 0x15

static unsigned char memory[MEMORY_SIZE];

static int get(unsigned char *data, int count)
{
    int got = 0, n;
    while (got < count) {
        n = read(0, data + got, count - got);
        if (n <= 0)
            return 0;
        got += n;
    }
    return 1;
}

static void put(const unsigned char *data, int count)
{
    if (write(1, data, count) != count)
        _exit(1);
}

static void answer(unsigned char value)
{
    put(&value, 1);
}

static void save(const char *path)
{
    FILE *f = fopen(path, "wb");
    if (f != NULL) {
        fwrite(memory, 1, MEMORY_SIZE, f);
        fclose(f);
    }
}

int main(int argc, char **argv)
{
    unsigned char c, head[3], data[256], blank[6];
    int open = 0, addr, len;
    FILE *f;

    if (argc != 2) {
        fprintf(stderr, "usage: radio MEMORY_FILE\n");
        return 2;
    }
    memset(memory, 0xFF, MEMORY_SIZE);
    memset(blank, 0xFF, sizeof blank);
    f = fopen(argv[1], "rb");
    if (f != NULL) {
        if (fread(memory, 1, MEMORY_SIZE, f) != MEMORY_SIZE)
            memset(memory, 0xFF, MEMORY_SIZE);
        fclose(f);
    }
    while (get(&c, 1)) {
        if (c == 'P') {
            if (!get(data, 3 + 6))
                break;
            open = memcmp(data, "ROG", 3) == 0 && (memcmp(memory + ADDR_PWD, blank, 6) == 0 ||
                                                   memcmp(memory + ADDR_PWD, data + 3, 6) == 0);
            answer(open ? ACK : NAK);
        } else if (c == 'R' || c == 'W') {
            if (!get(head, 3))
                break;
            addr = head[0] << 8 | head[1];
            len = head[2];
            if (c == 'W' && !get(data, len))
                break;
            if (!open || addr + len > MEMORY_SIZE) {
                answer(NAK);
            } else if (c == 'R') {
                answer('W');
                put(head, 3);
                put(memory + addr, len);
            } else {
                memcpy(memory + addr, data, len);
                save(argv[1]);
                answer(ACK);
            }
        } else if (c == 'E') {
            open = 0;
            answer(ACK);
        }
    }
    return 0;
}
