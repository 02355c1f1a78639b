/* Stand-in for the ElsaLin licence DLL (Crp64DLL.dll / crp32dll.dll) and for the three kernel32.dll loader
 * entry points through which ElsaLin.BelnoRex (001_part/src/BelnoRex.cs) reaches it, on systems without them.
 * Mono maps kernel32.dll to this library (ElsaLin.dll.config); LoadLibraryEx hands back this same library for
 * the licence DLL's names, GetProcAddress finds its exports. It holds no licence and makes no key: InitElsalin
 * never succeeds, so every licence call refuses with CKGeneralInitNotSucceeded (BelnoRex.CKGeneralErrorEnum).
 * Built by gcc from 001_part/ElsaLin.csproj on non-Windows systems. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

#define CKInitFileNotFound -1
#define CKInitMasterKeyCRCFail -2
#define CKGeneralInitNotSucceeded -104
#define ELSALIN_VERSION 76

/* kernel32 */

void *LoadLibraryEx(const char *dllFilePath, void *hFile, unsigned int dwFlags)
{
    Dl_info self;
    const char *ad = strrchr(dllFilePath, '/');
    ad = ad ? ad + 1 : dllFilePath;
    if (strcasecmp(ad, "Crp64DLL.dll") != 0 && strcasecmp(ad, "crp32dll.dll") != 0)
        return NULL;
    if (!dladdr((void *)LoadLibraryEx, &self))
        return NULL;
    return dlopen(self.dli_fname, RTLD_NOW);
}

void *GetProcAddress(void *hLibrary, const char *methodName)
{
    return dlsym(hLibrary, methodName);
}

void FreeLibrary(void *hLib)
{
    dlclose(hLib);
}

/* licence DLL */

/* the licence file missing, or a master key this stand-in cannot verify */
int InitElsalin(const char *file, const char *masterKey, const char *userKey, int allowFloppy, int netTimeout)
{
    FILE *f = fopen(file, "rb");
    if (!f)
        return CKInitFileNotFound;
    fclose(f);
    return CKInitMasterKeyCRCFail;
}

int ElsalinVersion(void) { return ELSALIN_VERSION; }

int GetAuthorization(int *level, int decrement) { return CKGeneralInitNotSucceeded; }

int ReadyToTry(int authLevel, int numDays) { return CKGeneralInitNotSucceeded; }

int CKChallenge32(int random1, int random2) { return CKGeneralInitNotSucceeded; }

int GetRestrictionInfo(int *authOpt, unsigned long long *startDate, int *numAllowed, int *numUsed)
{
    return CKGeneralInitNotSucceeded;
}

int GetSiteCode(char *siteCode) { siteCode[0] = 0; return CKGeneralInitNotSucceeded; }

int SaveSiteKey(const char *siteKey) { return CKGeneralInitNotSucceeded; }

int KillLicense(char *confirmCode) { confirmCode[0] = 0; return CKGeneralInitNotSucceeded; }

int RegisterTransfer(const char *target) { return CKGeneralInitNotSucceeded; }

int TransferIn(const char *target) { return CKGeneralInitNotSucceeded; }

int TransferOut(const char *target) { return CKGeneralInitNotSucceeded; }

void EndElsalin(void) { }
