/* Stand-in for the licence checker DLL behind PublicUntility.RegistInfo.NativeMethods.
   It refuses every registration code; it never answers 0 (valid) or 10053 (stop). */
#include <stdio.h>

typedef struct {
    const char *companyName;
    const char *productName;
    const char *userName;
    const char *md5LicenseCode;
} RegistrationInfo;

#define REG_INVALID 10001

int checkSystemBroken(void)
{
    return 0;
}

int checkRegCode(RegistrationInfo *info)
{
    (void)info;
    return REG_INVALID;
}

int getErrorInfo(int code, char *text, int size)
{
    const char *message = code == REG_INVALID ? "The registration code is not valid." : "Unknown licence error.";
    return snprintf(text, size, "%s (%d)", message, code);
}
