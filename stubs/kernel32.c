/* Stand-in for the Windows kernel32 function GetPrivateProfileString, which Parties and AgileDb
 * import to read config.ini. Mono loads it as libkernel32.so from the program's folder.
 * It reads the INI file: finds [section] and key= (both without regard to case), copies the
 * value without surrounding blanks, or the default when the file, section or key is missing. */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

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

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *filePath)
{
    const char *found = def ? def : "";
    char line[4096], value[4096];
    int inSection = 0;
    FILE *f = fopen(filePath, "r");
    if (f != NULL)
    {
        while (fgets(line, sizeof line, f) != NULL)
        {
            char *s = trim(line), *eq;
            if (*s == '[')
            {
                char *close = strchr(s, ']');
                if (close != NULL)
                    *close = '\0';
                inSection = strcasecmp(trim(s + 1), section) == 0;
            }
            else if (inSection && *s != ';' && (eq = strchr(s, '=')) != NULL)
            {
                *eq = '\0';
                if (strcasecmp(trim(s), key) == 0)
                {
                    snprintf(value, sizeof value, "%s", trim(eq + 1));
                    found = value;
                    break;
                }
            }
        }
        fclose(f);
    }
    if (size <= 0)
        return 0;
    snprintf(retVal, (size_t)size, "%s", found);
    return (int)strlen(retVal);
}
