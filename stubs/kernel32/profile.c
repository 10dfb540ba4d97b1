/*
 * Stand-in for kernel32's ini-file functions off Windows (kernel32 cannot be had here):
 * GetPrivateProfileString, GetPrivateProfileInt and WritePrivateProfileString with the
 * signatures InifileUtils declares (Ansi strings), working on the ini file as Windows does.
 * The build compiles it to libkernel32.so; app.config beside it maps KERNEL32.DLL onto it.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* Where a section and a key stand in the text, as byte offsets. */
struct place {
    int section_found, key_found;
    size_t insert_at;          /* after the section's last non-blank line */
    size_t line_begin, line_end;
    size_t value_begin, value_end;
};

/* Opens the file with the Windows path separators the callers use ("folder\\name.ini") turned into '/'. */
static FILE *open_file(const char *path, const char *mode)
{
    char *native = strdup(path), *c;
    FILE *f;
    for (c = native; *c; c++) {
        if (*c == '\\') *c = '/';
    }
    f = fopen(native, mode);
    free(native);
    return f;
}

static char *read_file(const char *path, size_t *length)
{
    FILE *f = open_file(path, "rb");
    char *text;
    long n;
    *length = 0;
    if (f == NULL) {
        return calloc(1, 1);
    }
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    text = malloc(n + 1);
    *length = fread(text, 1, n, f);
    text[*length] = '\0';
    fclose(f);
    return text;
}

static void trim(const char *text, size_t *begin, size_t *end)
{
    while (*begin < *end && isspace((unsigned char)text[*begin])) (*begin)++;
    while (*end > *begin && isspace((unsigned char)text[*end - 1])) (*end)--;
}

/* Sections and keys are matched without regard to case. */
static int same(const char *text, size_t begin, size_t end, const char *name)
{
    return strlen(name) == end - begin && strncasecmp(text + begin, name, end - begin) == 0;
}

static void locate(const char *text, size_t length, const char *section, const char *key, struct place *p)
{
    size_t pos = 0;
    int inside = 0;
    memset(p, 0, sizeof *p);
    while (pos < length) {
        const char *newline = memchr(text + pos, '\n', length - pos);
        size_t next = newline ? (size_t)(newline - text) + 1 : length;
        size_t b = pos, e = next;
        trim(text, &b, &e);
        if (b < e && text[b] == '[') {
            const char *close = memchr(text + b, ']', e - b);
            size_t nb = b + 1, ne = close ? (size_t)(close - text) : e;
            trim(text, &nb, &ne);
            inside = same(text, nb, ne, section);
            if (inside && !p->section_found) {
                p->section_found = 1;
                p->insert_at = next;
            }
        } else if (inside) {
            const char *equals = b < e ? memchr(text + b, '=', e - b) : NULL;
            if (b < e) {
                p->insert_at = next;
            }
            if (equals && !p->key_found) {
                size_t kb = b, ke = (size_t)(equals - text);
                trim(text, &kb, &ke);
                if (same(text, kb, ke, key)) {
                    p->key_found = 1;
                    p->line_begin = pos;
                    p->line_end = next;
                    p->value_begin = (size_t)(equals - text) + 1;
                    p->value_end = e;
                    trim(text, &p->value_begin, &p->value_end);
                }
            }
        }
        pos = next;
    }
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *defaultValue,
                                     char *returned, unsigned int size, const char *file)
{
    size_t length, n;
    char *text = read_file(file, &length);
    const char *value = defaultValue ? defaultValue : "";
    struct place p;
    locate(text, length, section, key, &p);
    n = strlen(value);
    if (p.key_found) {
        value = text + p.value_begin;
        n = p.value_end - p.value_begin;
        /* A value in matching quotes is given back without them. */
        if (n >= 2 && (value[0] == '"' || value[0] == '\'') && value[n - 1] == value[0]) {
            value++;
            n -= 2;
        }
    }
    if (size == 0) {
        free(text);
        return 0;
    }
    /* The value is cut to the buffer, leaving room for the terminating null. */
    if (n > size - 1) {
        n = size - 1;
    }
    memcpy(returned, value, n);
    returned[n] = '\0';
    free(text);
    return (unsigned int)n;
}

unsigned int GetPrivateProfileInt(const char *section, const char *key, int defaultValue, const char *file)
{
    size_t length;
    char *text = read_file(file, &length);
    long result = defaultValue;
    struct place p;
    locate(text, length, section, key, &p);
    if (p.key_found) {
        /* Leading digits are taken; a value that is not a number gives 0, and so does a negative one. */
        result = strtol(text + p.value_begin, NULL, 10);
        if (result < 0) {
            result = 0;
        }
    }
    free(text);
    return (unsigned int)result;
}

unsigned int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    size_t length;
    char *text = read_file(file, &length);
    struct place p;
    FILE *f;
    int ok;
    locate(text, length, section, key, &p);
    if (!p.key_found && value == NULL) {
        free(text);
        return 1;
    }
    f = open_file(file, "wb");
    if (f == NULL) {
        free(text);
        return 0;
    }
    if (p.key_found) {
        /* The key's line is replaced, or dropped for a null value. */
        fwrite(text, 1, p.line_begin, f);
        if (value != NULL) {
            fprintf(f, "%s=%s\r\n", key, value);
        }
        fwrite(text + p.line_end, 1, length - p.line_end, f);
    } else if (p.section_found) {
        fwrite(text, 1, p.insert_at, f);
        if (p.insert_at > 0 && text[p.insert_at - 1] != '\n') {
            fputs("\r\n", f);
        }
        fprintf(f, "%s=%s\r\n", key, value);
        fwrite(text + p.insert_at, 1, length - p.insert_at, f);
    } else {
        fwrite(text, 1, length, f);
        if (length > 0 && text[length - 1] != '\n') {
            fputs("\r\n", f);
        }
        fprintf(f, "[%s]\r\n%s=%s\r\n", section, key, value);
    }
    ok = fclose(f) == 0;
    free(text);
    return ok;
}
