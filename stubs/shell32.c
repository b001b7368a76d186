/* STAND-IN for the two Windows shell32.dll calls that ZenraTro's file browser makes.
 * Built into bin/libshell32.so, which Mono loads for [DllImport("shell32.dll")].
 * SHGetFileInfo: SHGFI_ICON gives a blank 16x16 icon (under Mono an icon handle is a GDI+ bitmap,
 * made here through libgdiplus); SHGFI_TYPENAME gives "<EXT> File" or "File Folder".
 * ShellExecuteEx: there is no property sheet here; it returns success. */
#include <stdint.h>
#include <string.h>
#include <ctype.h>
#include <sys/stat.h>

#define SHGFI_ICON     0x000000100
#define SHGFI_TYPENAME 0x000000400
#define PixelFormat32bppARGB 0x0026200A

typedef struct {
    void *hIcon;
    intptr_t iIcon;
    uint32_t dwAttributes;
    char szDisplayName[260];
    char szTypeName[80];
} SHFILEINFO;

extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, void **bitmap);

intptr_t SHGetFileInfo(const char *pszPath, uint32_t dwFileAttributes, SHFILEINFO *psfi, uint32_t cbFileInfo, uint32_t uFlags)
{
    struct stat st;
    (void)dwFileAttributes;
    (void)cbFileInfo;

    if (pszPath == NULL || psfi == NULL || stat(pszPath, &st) != 0)
        return 0;

    if (uFlags & SHGFI_ICON) {
        psfi->hIcon = NULL;
        if (GdipCreateBitmapFromScan0(16, 16, 0, PixelFormat32bppARGB, NULL, &psfi->hIcon) != 0)
            return 0;
    }

    if (uFlags & SHGFI_TYPENAME) {
        const char *name = strrchr(pszPath, '/');
        const char *ext = strrchr(name ? name : pszPath, '.');
        size_t i;

        memset(psfi->szTypeName, 0, sizeof psfi->szTypeName);
        if (S_ISDIR(st.st_mode))
            strcpy(psfi->szTypeName, "File Folder");
        else if (ext == NULL || ext[1] == '\0' || strlen(ext) > 60)
            strcpy(psfi->szTypeName, "File");
        else {
            for (i = 1; ext[i] != '\0'; i++)
                psfi->szTypeName[i - 1] = (char)toupper((unsigned char)ext[i]);
            strcat(psfi->szTypeName, " File");
        }
    }
    return 1;
}

int ShellExecuteEx(void *lpExecInfo)
{
    (void)lpExecInfo;
    return 1;
}
