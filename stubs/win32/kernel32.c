/* Stand-in for the four kernel32 functions that Elrevia.Vcl.Units.Windows imports (GetACP,
 * GetCPInfo, GetLocaleInfo, GetVersionEx), answered from this machine: the code set of its
 * locale and uname. Built by the build into libkernel32.so; Elrevia.dll.config maps
 * kernel32.dll to it. */
#include <langinfo.h>
#include <locale.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/utsname.h>

#define LOCALE_IDEFAULTANSICODEPAGE 0x1004

typedef struct { unsigned MaxCharSize; unsigned char DefaultChar[2]; unsigned char LeadByte[12]; } CPINFO;
typedef struct { unsigned dwOSVersionInfoSize, dwMajorVersion, dwMinorVersion, dwBuildNumber, dwPlatformId; char szCSDVersion[128]; } OSVERSIONINFOA;

static const struct { const char *codeset; unsigned codepage; } codesets[] = {
    { "UTF-8", 65001 }, { "ANSI_X3.4-1968", 20127 }, { "SHIFT_JIS", 932 }, { "EUC-JP", 20932 },
    { "GB2312", 936 }, { "GBK", 936 }, { "EUC-KR", 949 }, { "BIG5", 950 }, { "CP1252", 1252 },
    { "KOI8-R", 20866 },
};

unsigned GetACP(void)
{
    locale_t loc = newlocale(LC_CTYPE_MASK, "", (locale_t)0);
    const char *cs = nl_langinfo_l(CODESET, loc ? loc : LC_GLOBAL_LOCALE);
    unsigned cp = 0;
    size_t i;
    for (i = 0; i < sizeof codesets / sizeof codesets[0]; i++)
        if (strcasecmp(cs, codesets[i].codeset) == 0)
            cp = codesets[i].codepage;
    if (cp == 0 && strncmp(cs, "ISO-8859-", 9) == 0)
        cp = 28590 + atoi(cs + 9);
    if (loc)
        freelocale(loc);
    return cp ? cp : 65001;
}

int GetCPInfo(unsigned CodePage, CPINFO *info)
{
    memset(info, 0, sizeof *info);
    info->DefaultChar[0] = '?';
    switch (CodePage) {
    case 65001: info->MaxCharSize = 4; break;
    case 932: info->MaxCharSize = 2;
        info->LeadByte[0] = 0x81; info->LeadByte[1] = 0x9F; info->LeadByte[2] = 0xE0; info->LeadByte[3] = 0xFC; break;
    case 936: case 949: case 950: info->MaxCharSize = 2; info->LeadByte[0] = 0x81; info->LeadByte[1] = 0xFE; break;
    case 20932: info->MaxCharSize = 3; info->LeadByte[0] = 0x8E; info->LeadByte[1] = 0x8F;
        info->LeadByte[2] = 0xA1; info->LeadByte[3] = 0xFE; break;
    default: info->MaxCharSize = 1; break;
    }
    return 1;
}

int GetLocaleInfo(unsigned Locale, unsigned LCType, char *lpLCData, int cchData)
{
    char text[16];
    int n;
    (void)Locale;
    if (LCType != LOCALE_IDEFAULTANSICODEPAGE)
        return 0;
    n = snprintf(text, sizeof text, "%u", GetACP()) + 1;
    if (cchData == 0)
        return n;
    if (n > cchData)
        return 0;
    memcpy(lpLCData, text, n);
    return n;
}

int GetVersionEx(OSVERSIONINFOA *info)
{
    struct utsname u;
    unsigned major = 0, minor = 0, build = 0;
    if (uname(&u) != 0)
        return 0;
    sscanf(u.release, "%u.%u.%u", &major, &minor, &build);
    info->dwMajorVersion = major;
    info->dwMinorVersion = minor;
    info->dwBuildNumber = build;
    info->dwPlatformId = 2; /* VER_PLATFORM_WIN32_NT: one process model for every version */
    snprintf(info->szCSDVersion, sizeof info->szCSDVersion, "%s", u.version);
    return 1;
}
