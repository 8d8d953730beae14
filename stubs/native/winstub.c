/* Stand-in for the Windows API calls the gateway program makes (KERNEL32 profile (INI) calls and
   GetShortPathName). Built as libwinstub.so and mapped to the DLL names
   of the program's DllImports by <dllmap> in its config, so they answer under Mono on Linux. */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>
#include <ctype.h>

typedef uint16_t WCHAR;

/* One line of an INI file: its text, and the section header, or key and value, it holds. */
typedef struct { char *raw, *cpy, *sec, *key, *val; int blank, own; } line_t;

static char *trim(char *s)
{
	char *e;
	while (isspace((unsigned char)*s)) s++;
	for (e = s + strlen(s); e > s && isspace((unsigned char)e[-1]); ) *--e = 0;
	return s;
}

/* Opens the file with any backslash in the path read as '/'. */
static FILE *op(const char *path, const char *mode)
{
	char *p = strdup(path), *q;
	FILE *f;
	for (q = p; *q; q++) if (*q == '\\') *q = '/';
	f = fopen(p, mode);
	free(p);
	return f;
}

/* Reads the file into lines; a missing file gives none. *crlf tells the file's line end. */
static line_t *load(const char *path, int *n, int *crlf)
{
	FILE *f = op(path, "rb");
	line_t *l = NULL;
	char *s = NULL, *t, *e;
	size_t cap = 0;
	ssize_t len;
	*n = 0; *crlf = 0;
	if (!f) return NULL;
	while ((len = getline(&s, &cap, f)) >= 0) {
		while (len > 0 && (s[len - 1] == '\n' || s[len - 1] == '\r')) *crlf |= s[--len] == '\r', s[len] = 0;
		l = realloc(l, (*n + 1) * sizeof *l);
		line_t *c = &l[(*n)++];
		memset(c, 0, sizeof *c);
		c->raw = strdup(s); c->cpy = strdup(s);
		t = trim(c->cpy);
		c->blank = !*t;
		if (*t == '[') {
			if ((e = strchr(t, ']'))) *e = 0;
			c->sec = trim(t + 1);
		} else if (*t && *t != ';' && (e = strchr(t, '='))) {
			*e = 0;
			c->key = trim(t); c->val = trim(e + 1);
			len = strlen(c->val);
			if (len > 1 && (*c->val == '"' || *c->val == '\'') && c->val[len - 1] == *c->val)
				c->val[len - 1] = 0, c->val++;
		}
	}
	free(s);
	fclose(f);
	return l;
}

static void unload(line_t *l, int n)
{
	while (n--) free(l[n].raw), free(l[n].cpy);
	free(l);
}

/* Marks the lines that belong to a section of that name (its header included). */
static void own(line_t *l, int n, const char *sec)
{
	int i, o = 0;
	for (i = 0; i < n; i++) {
		if (l[i].sec) o = !strcasecmp(l[i].sec, sec);
		l[i].own = o;
	}
}

/* UTF-16 to a new UTF-8 string; NULL stays NULL. */
static char *u8(const WCHAR *w)
{
	size_t n = 0, i;
	char *s, *p;
	if (!w) return NULL;
	while (w[n]) n++;
	p = s = malloc(n * 3 + 1);
	for (i = 0; i < n; i++) {
		uint32_t c = w[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
		if (c < 0x80) *p++ = c;
		else if (c < 0x800) *p++ = 0xC0 | c >> 6, *p++ = 0x80 | (c & 0x3F);
		else if (c < 0x10000) *p++ = 0xE0 | c >> 12, *p++ = 0x80 | (c >> 6 & 0x3F), *p++ = 0x80 | (c & 0x3F);
		else *p++ = 0xF0 | c >> 18, *p++ = 0x80 | (c >> 12 & 0x3F), *p++ = 0x80 | (c >> 6 & 0x3F), *p++ = 0x80 | (c & 0x3F);
	}
	*p = 0;
	return s;
}

/* len bytes of UTF-8 (NULs included) to UTF-16; returns the number of units. */
static int u16(const unsigned char *s, int len, WCHAR *w)
{
	int n = 0, i = 0, k;
	while (i < len) {
		uint32_t c = s[i++];
		k = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		if (k) c &= 0x3F >> k;
		while (k-- > 0 && i < len) c = c << 6 | (s[i++] & 0x3F);
		if (c >= 0x10000) c -= 0x10000, w[n++] = 0xD800 | c >> 10, w[n++] = 0xDC00 | (c & 0x3FF);
		else w[n++] = c;
	}
	return n;
}

/* A null section lists the section names and a null key the key names, each ended by a NUL;
   otherwise the key's value, or the default. The result goes into the caller's buffer, cut to
   nSize as Windows does; returns the characters copied, the last NUL not counted. */
int GetPrivateProfileStringW(const WCHAR *lpAppName, const WCHAR *lpKeyName, const WCHAR *lpDefault,
	WCHAR *lpReturnedString, int nSize, const WCHAR *lpFileName)
{
	char *sec = u8(lpAppName), *key = u8(lpKeyName), *def = u8(lpDefault), *path = u8(lpFileName);
	int n, crlf, i, len = 0, cap = def ? strlen(def) + 1 : 1, list = !sec || !key;
	line_t *l = path ? load(path, &n, &crlf) : (n = 0, NULL);
	char *r;
	WCHAR *w;
	for (i = 0; i < n; i++) cap += strlen(l[i].raw) + 1;
	r = malloc(cap);
	if (sec) own(l, n, sec);
	for (i = 0; i < n; i++) {
		const char *s = !sec ? l[i].sec : l[i].own && l[i].key && (!key || !strcasecmp(l[i].key, key)) ? (key ? l[i].val : l[i].key) : NULL;
		if (!s) continue;
		strcpy(r + len, s);
		len += strlen(s) + list;
		if (!list) break;
	}
	if (!list && i == n) strcpy(r, def ? def : ""), len = strlen(r);
	w = malloc((len + 1) * sizeof *w);
	len = u16((unsigned char *)r, len, w);
	if (nSize <= 0) len = 0;
	else if (list && len + 1 > nSize) len = nSize > 2 ? nSize - 2 : 0, lpReturnedString[nSize - 1] = 0;
	else if (len > nSize - 1) len = nSize - 1;
	if (nSize > 0) memcpy(lpReturnedString, w, len * sizeof *w), lpReturnedString[len] = 0;
	unload(l, n);
	free(sec); free(key); free(def); free(path); free(r); free(w);
	return len;
}

/* Sets key=value in the section (the file and section made when missing); a null value deletes
   the key and a null key the whole section. Returns nonzero on success. */
long WritePrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpString, const char *lpFileName)
{
	int n, crlf, i, last = -1, hit = -1, first = 0;
	line_t *l;
	FILE *f;
	const char *nl;
	if (!lpAppName || !lpFileName) return 0;
	l = load(lpFileName, &n, &crlf);
	nl = crlf ? "\r\n" : "\n";
	own(l, n, lpAppName);
	for (i = 0; i < n; i++) {
		if (l[i].sec) first = l[i].own && last < 0;
		if (first && !l[i].blank) last = i;
		if (l[i].own && l[i].key && lpKeyName && hit < 0 && !strcasecmp(l[i].key, lpKeyName)) hit = i;
	}
	if (!(f = op(lpFileName, "wb"))) return unload(l, n), 0;
	for (i = 0; i < n; i++) {
		if (l[i].own && (!lpKeyName || (!lpString && l[i].key && !strcasecmp(l[i].key, lpKeyName)))) continue;
		if (i == hit && lpString) fprintf(f, "%s=%s%s", l[i].key, lpString, nl);
		else fprintf(f, "%s%s", l[i].raw, nl);
		if (i == last && hit < 0 && lpKeyName && lpString) fprintf(f, "%s=%s%s", lpKeyName, lpString, nl);
	}
	if (last < 0 && lpKeyName && lpString) fprintf(f, "[%s]%s%s=%s%s", lpAppName, nl, lpKeyName, lpString, nl);
	fclose(f);
	unload(l, n);
	return 1;
}

/* Linux has no 8.3 names: the path as it is. A buffer too small gives the size needed. */
int GetShortPathName(const char *lpszLongPath, char *lpszShortPath, int cchBuffer)
{
	int len = strlen(lpszLongPath);
	if (len + 1 > cchBuffer) return len + 1;
	memcpy(lpszShortPath, lpszLongPath, len + 1);
	return len;
}
