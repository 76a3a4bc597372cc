/*
 * Stand-in for the Windows API functions the project calls through P/Invoke
 * (kernel32 profile strings, Sleep and the performance counter; user32 scroll
 * calls).  wsock32 byte order is libc's (see dllmap.config).  Built by .ci/run into libwinapi.so and mapped by
 * each assembly's .dll.config (Mono dllmap).  Paths with '\' are turned into '/'.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>
#include <unistd.h>

static char *unix_path(const char *path)
{
    char *p = strdup(path ? path : ""), *c;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s))
        s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = 0;
    return s;
}

/* Reads the whole file into a NUL-terminated buffer, or NULL when it cannot be read. */
static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    long n;
    char *buf;
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(n + 1);
    n = (long)fread(buf, 1, n, f);
    buf[n] = 0;
    fclose(f);
    return buf;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    char *path = unix_path(file), *text = read_file(path), *line, *save = NULL;
    const char *found = def ? def : "";
    int in_section = 0, n;
    free(path);
    if (text) {
        for (line = strtok_r(text, "\r\n", &save); line; line = strtok_r(NULL, "\r\n", &save)) {
            char *l = trim(line), *eq;
            if (*l == '[') {
                char *end = strchr(l, ']');
                if (end)
                    *end = 0;
                in_section = strcasecmp(trim(l + 1), section) == 0;
            } else if (in_section && *l != ';' && (eq = strchr(l, '=')) != NULL) {
                *eq = 0;
                if (strcasecmp(trim(l), key) == 0) {
                    found = trim(eq + 1);
                    break;
                }
            }
        }
    }
    n = (int)strlen(found);
    if (size <= 0)
        n = 0;
    else if (n > size - 1)
        n = size - 1;
    if (size > 0) {
        memcpy(ret, found, n);
        ret[n] = 0;
    }
    free(text);
    return n;
}

int64_t WritePrivateProfileString(const char *section, const char *key, const char *value,
                                  const char *file)
{
    char *path = unix_path(file), *text = read_file(path), *line, *save = NULL;
    FILE *out;
    int in_section = 0, seen_section = 0, written = 0;
    if (!(out = fopen(path, "wb"))) {
        free(path);
        free(text);
        return 0;
    }
    if (text) {
        for (line = strtok_r(text, "\r\n", &save); line; line = strtok_r(NULL, "\r\n", &save)) {
            char copy[4096], *l, *eq;
            snprintf(copy, sizeof copy, "%s", line);
            l = trim(copy);
            if (*l == '[') {
                char *end = strchr(l, ']');
                if (in_section && !written && key && value) {
                    fprintf(out, "%s=%s\r\n", key, value);
                    written = 1;
                }
                if (end)
                    *end = 0;
                in_section = strcasecmp(trim(l + 1), section) == 0;
                seen_section |= in_section;
                if (in_section && !key)
                    continue;
            } else if (in_section) {
                if (!key)
                    continue;
                if ((eq = strchr(l, '=')) != NULL) {
                    *eq = 0;
                    if (strcasecmp(trim(l), key) == 0) {
                        if (value && !written)
                            fprintf(out, "%s=%s\r\n", key, value);
                        written = 1;
                        continue;
                    }
                }
            }
            fprintf(out, "%s\r\n", line);
        }
    }
    if (!written && key && value) {
        if (!seen_section)
            fprintf(out, "[%s]\r\n", section);
        fprintf(out, "%s=%s\r\n", key, value);
    }
    fclose(out);
    free(path);
    free(text);
    return 1;
}

void Sleep(uint32_t ms)
{
    usleep((useconds_t)ms * 1000);
}

int16_t QueryPerformanceCounter(int64_t *count)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    *count = (int64_t)t.tv_sec * 1000000000LL + t.tv_nsec;
    return 1;
}

int16_t QueryPerformanceFrequency(int64_t *freq)
{
    *freq = 1000000000LL;
    return 1;
}

/* user32: scroll positions are kept per window handle and bar; there is no Windows
 * message queue here, so a posted message only reports success. */
#define MAX_SCROLL 64
static struct { intptr_t hwnd; int bar, pos; } scroll[MAX_SCROLL];

static int scroll_slot(intptr_t hwnd, int bar)
{
    int i;
    for (i = 0; i < MAX_SCROLL; i++)
        if (scroll[i].hwnd == hwnd && scroll[i].bar == bar)
            return i;
    for (i = 0; i < MAX_SCROLL; i++)
        if (scroll[i].hwnd == 0) {
            scroll[i].hwnd = hwnd;
            scroll[i].bar = bar;
            return i;
        }
    return 0;
}

int GetScrollPos(int hwnd, int bar)
{
    return scroll[scroll_slot((intptr_t)(int32_t)hwnd, bar)].pos;
}

int SetScrollPos(intptr_t hwnd, int bar, int pos, int redraw)
{
    int slot = scroll_slot((intptr_t)(int32_t)hwnd, bar), old = scroll[slot].pos;
    (void)redraw;
    scroll[slot].pos = pos;
    return old;
}

int PostMessageA(intptr_t hwnd, int msg, int wparam, int lparam)
{
    (void)hwnd; (void)msg; (void)wparam; (void)lparam;
    return 1;
}
