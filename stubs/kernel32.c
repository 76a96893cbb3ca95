/*
 * Stand-in for the two INI-file calls of Windows' kernel32 that the program imports to keep
 * Setting.ini: GetPrivateProfileString and WritePrivateProfileString. Built as libkernel32.so
 * beside the executable, where Mono finds DllImport("kernel32"). Sections and keys match without
 * regard to case; a missing file, section or key gives the default on read and is created on write.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s))
        s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = '\0';
    return s;
}

/* Reads the whole file into a buffer of lines; returns the line count, or -1 when it is missing. */
static int read_lines(const char *path, char ***lines)
{
    FILE *f = fopen(path, "r");
    char buf[4096];
    int n = 0;
    *lines = NULL;
    if (f == NULL)
        return -1;
    while (fgets(buf, sizeof buf, f) != NULL) {
        buf[strcspn(buf, "\r\n")] = '\0';
        *lines = realloc(*lines, (n + 1) * sizeof(char *));
        (*lines)[n++] = strdup(buf);
    }
    fclose(f);
    return n;
}

/* Finds the line of [section] and, within it, the line of key; -1 where either is missing.
 * *end is the index after the section's last line. */
static void find(char **lines, int n, const char *section, const char *key, int *sec, int *line, int *end)
{
    int i;
    char copy[4096], *s, *eq;
    *sec = *line = -1;
    *end = n;
    for (i = 0; i < n; i++) {
        strncpy(copy, lines[i], sizeof copy - 1);
        copy[sizeof copy - 1] = '\0';
        s = trim(copy);
        if (s[0] == '[') {
            if (*sec >= 0) {
                *end = i;
                return;
            }
            s[strcspn(s, "]")] = '\0';
            if (strcasecmp(trim(s + 1), section) == 0)
                *sec = i;
        } else if (*sec >= 0 && *line < 0 && (eq = strchr(s, '=')) != NULL) {
            *eq = '\0';
            if (strcasecmp(trim(s), key) == 0)
                *line = i;
        }
    }
}

static void free_lines(char **lines, int n)
{
    while (n > 0)
        free(lines[--n]);
    free(lines);
}

long GetPrivateProfileString(const char *section, const char *key, const char *def,
                             char *retVal, int size, const char *filePath)
{
    char **lines;
    int n = read_lines(filePath, &lines), sec, line, end;
    const char *value = def != NULL ? def : "";
    char copy[4096];
    if (n >= 0) {
        find(lines, n, section, key, &sec, &line, &end);
        if (line >= 0) {
            strncpy(copy, strchr(lines[line], '=') + 1, sizeof copy - 1);
            copy[sizeof copy - 1] = '\0';
            value = trim(copy);
        }
    }
    if (size > 0) {
        strncpy(retVal, value, size - 1);
        retVal[size - 1] = '\0';
    }
    if (n >= 0)
        free_lines(lines, n);
    return size > 0 ? (long)strlen(retVal) : 0;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *filePath)
{
    char **lines;
    int n = read_lines(filePath, &lines), sec, line, end, i;
    FILE *f;
    if (n < 0)
        n = 0;
    find(lines, n, section, key, &sec, &line, &end);
    f = fopen(filePath, "w");
    if (f == NULL) {
        free_lines(lines, n);
        return 0;
    }
    for (i = 0; i < n; i++) {
        if (i == line)
            fprintf(f, "%s=%s\n", key, val);
        else
            fprintf(f, "%s\n", lines[i]);
        if (sec >= 0 && line < 0 && i == end - 1)
            fprintf(f, "%s=%s\n", key, val);
    }
    if (sec < 0)
        fprintf(f, "[%s]\n%s=%s\n", section, key, val);
    fclose(f);
    free_lines(lines, n);
    return 1;
}
