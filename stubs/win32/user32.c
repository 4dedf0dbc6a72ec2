/* Stand-in for the one user32 function that Elrevia.Vcl.Units.Windows imports
 * (GetSystemMetrics), answered from this machine's locale. Built by the build into
 * libuser32.so; Elrevia.dll.config maps user32.dll to it. */
#include <locale.h>
#include <stdlib.h>
#include <string.h>

#define SM_DBCSENABLED 42
#define SM_MIDEASTENABLED 74

int GetSystemMetrics(int nIndex)
{
    const char *name;
    int result = 0;
    locale_t loc = newlocale(LC_CTYPE_MASK, "", (locale_t)0), old;
    if (!loc)
        return 0;
    if (nIndex == SM_DBCSENABLED) {
        old = uselocale(loc);
        result = MB_CUR_MAX > 1;
        uselocale(old);
    } else if (nIndex == SM_MIDEASTENABLED) {
        name = getenv("LC_ALL");
        if (!name || !*name)
            name = getenv("LC_CTYPE");
        if (!name || !*name)
            name = getenv("LANG");
        result = name && (!strncmp(name, "ar", 2) || !strncmp(name, "he", 2) || !strncmp(name, "fa", 2));
    }
    freelocale(loc);
    return result;
}
