/*
 * Stand-in for the Windows profile (INI file) API of kernel32.dll, which Mono lacks.
 * Built to libkernel32.so beside each program, where Mono finds it for [DllImport("kernel32")].
 * Exports GetPrivateProfileString, WritePrivateProfileString and GetProfileString with the
 * Windows semantics the programs rely on: section and key names are case-insensitive, a NULL key
 * lists the keys of a section, truncated results return size-1 (size-2 for a list), a write
 * creates the file and the section, a NULL value deletes the key and a NULL key the section.
 * An absolute path joined with backslashes takes them as separators; a relative one is a file
 * name as it is. GetProfileString, and a NULL file name, use win.ini in the folder named by the
 * WINDIR variable.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

typedef struct { char **line; int count; } ini_file;

/* A NULL file name is win.ini in the folder named by WINDIR; without it, no file (NULL). */
static char *unix_path(const char *name)
{
    const char *dir = getenv("WINDIR");
    char *path, *p;
    if (name == NULL) {
        if (dir == NULL) return NULL;
        path = malloc(strlen(dir) + 9);
        sprintf(path, "%s/win.ini", dir);
        return path;
    }
    path = strdup(name);
    if (path[0] == '/')
        for (p = path; *p; p++)
            if (*p == '\\') *p = '/';
    return path;
}

static void ini_load(const char *name, ini_file *ini)
{
    char buf[4096], *path = unix_path(name);
    FILE *f = path ? fopen(path, "r") : NULL;
    ini->line = NULL;
    ini->count = 0;
    free(path);
    if (!f) return;
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = 0;
        ini->line = realloc(ini->line, (ini->count + 1) * sizeof(char *));
        ini->line[ini->count++] = strdup(buf);
    }
    fclose(f);
}

static int ini_save(const char *name, ini_file *ini)
{
    char *path = unix_path(name);
    FILE *f = path ? fopen(path, "w") : NULL;
    int i;
    free(path);
    if (!f) return 0;
    for (i = 0; i < ini->count; i++) fprintf(f, "%s\r\n", ini->line[i]);
    fclose(f);
    return 1;
}

static void ini_free(ini_file *ini)
{
    int i;
    for (i = 0; i < ini->count; i++) free(ini->line[i]);
    free(ini->line);
}

/* Copies the trimmed text s[0..n) to out, returns out. */
static char *trimmed(const char *s, size_t n, char *out)
{
    while (n && isspace((unsigned char)*s)) { s++; n--; }
    while (n && isspace((unsigned char)s[n - 1])) n--;
    memcpy(out, s, n);
    out[n] = 0;
    return out;
}

/* The section name of a "[name]" line, or NULL. */
static char *section_of(const char *line, char *out)
{
    const char *p = line, *end;
    while (isspace((unsigned char)*p)) p++;
    if (*p != '[' || !(end = strchr(p, ']'))) return NULL;
    return trimmed(p + 1, end - p - 1, out);
}

/* The index of the section header line, or -1. */
static int find_section(ini_file *ini, const char *section)
{
    char name[4096];
    int i;
    for (i = 0; i < ini->count; i++)
        if (section_of(ini->line[i], name) && strcasecmp(name, section) == 0) return i;
    return -1;
}

/* The line after the section's last line. */
static int section_end(ini_file *ini, int header)
{
    char name[4096];
    int i = header + 1;
    while (i < ini->count && !section_of(ini->line[i], name)) i++;
    return i;
}

/* Splits "key=value" into trimmed key and value; 0 when the line holds no '='. */
static int key_value(const char *line, char *key, char *value)
{
    const char *eq = strchr(line, '=');
    size_t n;
    if (!eq) return 0;
    trimmed(line, eq - line, key);
    trimmed(eq + 1, strlen(eq + 1), value);
    n = strlen(value);
    if (n >= 2 && (value[0] == '"' || value[0] == '\'') && value[n - 1] == value[0]) {
        memmove(value, value + 1, n - 2);
        value[n - 2] = 0;
    }
    return 1;
}

/* The index of the key's line inside the section, or -1. */
static int find_key(ini_file *ini, int header, const char *key)
{
    char k[4096], v[4096];
    int i, end = section_end(ini, header);
    for (i = header + 1; i < end; i++)
        if (key_value(ini->line[i], k, v) && strcasecmp(k, key) == 0) return i;
    return -1;
}

static int copy_value(const char *value, char *result, int size)
{
    int n = (int)strlen(value);
    if (size <= 0) return 0;
    if (n > size - 1) n = size - 1;
    memcpy(result, value, n);
    result[n] = 0;
    return n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *result, int size, const char *fileName)
{
    ini_file ini;
    char k[4096], v[4096];
    int header, line, end, n = 0, len;

    ini_load(fileName, &ini);
    header = section ? find_section(&ini, section) : -1;
    if (key == NULL) {
        /* The keys of the section, each NUL-terminated, the list ending in a second NUL. */
        if (size < 2) { ini_free(&ini); return 0; }
        end = header < 0 ? header : section_end(&ini, header);
        for (line = header + 1; header >= 0 && line < end; line++) {
            if (!key_value(ini.line[line], k, v)) continue;
            len = (int)strlen(k);
            if (n + len + 2 > size) {
                len = size - 2 - n;
                memcpy(result + n, k, len);
                result[size - 2] = result[size - 1] = 0;
                ini_free(&ini);
                return size - 2;
            }
            memcpy(result + n, k, len + 1);
            n += len + 1;
        }
        result[n] = 0;
        if (n == 0) result[1] = 0;
        ini_free(&ini);
        return n;
    }
    line = header < 0 ? -1 : find_key(&ini, header, key);
    if (line >= 0) {
        key_value(ini.line[line], k, v);
        n = copy_value(v, result, size);
    } else {
        n = copy_value(def ? def : "", result, size);
    }
    ini_free(&ini);
    return n;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value,
                              const char *fileName)
{
    ini_file ini;
    char *text;
    int header, line, end, i, ok;

    if (section == NULL) return 0;
    ini_load(fileName, &ini);
    header = find_section(&ini, section);
    if (key == NULL) {
        /* Deletes the whole section. */
        if (header >= 0) {
            end = section_end(&ini, header);
            for (i = header; i < end; i++) free(ini.line[i]);
            memmove(ini.line + header, ini.line + end, (ini.count - end) * sizeof(char *));
            ini.count -= end - header;
        }
    } else {
        line = header < 0 ? -1 : find_key(&ini, header, key);
        if (value == NULL) {
            if (line >= 0) {
                free(ini.line[line]);
                memmove(ini.line + line, ini.line + line + 1, (ini.count - line - 1) * sizeof(char *));
                ini.count--;
            }
        } else {
            text = malloc(strlen(key) + strlen(value) + 2);
            sprintf(text, "%s=%s", key, value);
            if (line >= 0) {
                free(ini.line[line]);
                ini.line[line] = text;
            } else {
                if (header < 0) {
                    ini.line = realloc(ini.line, (ini.count + 1) * sizeof(char *));
                    ini.line[ini.count] = malloc(strlen(section) + 3);
                    sprintf(ini.line[ini.count], "[%s]", section);
                    header = ini.count++;
                }
                /* After the section's last non-blank line. */
                end = section_end(&ini, header);
                while (end > header + 1 && ini.line[end - 1][strspn(ini.line[end - 1], " \t")] == 0) end--;
                ini.line = realloc(ini.line, (ini.count + 1) * sizeof(char *));
                memmove(ini.line + end + 1, ini.line + end, (ini.count - end) * sizeof(char *));
                ini.line[end] = text;
                ini.count++;
            }
        }
    }
    ok = ini_save(fileName, &ini);
    ini_free(&ini);
    return ok;
}

int GetProfileString(const char *section, const char *key, const char *def, char *result, int size)
{
    return GetPrivateProfileString(section, key, def, result, size, NULL);
}
