/* Stand-in for the native recovery engine (DataRecovery.dll, doremisDrcovery*).
   Disks and partitions are folders: $DATARECOVERY_DISKS/<disk>/<drive letter>, for example
   disks/disk0/C and disks/disk1/E. A search walks the chosen partition's folder in the
   background and reports every file in it; saving copies the file's real bytes. */
#include <dirent.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/statvfs.h>
#include <time.h>
#include <unistd.h>

#define MAX_DISKS 16
#define MAX_PARTS 26
#define BASE_MODE 0
#define STATUS_RUN 0
#define STATUS_PAUSE 1
#define STATUS_STOP 2
#define PROJECT_MAGIC "DataRecoveryProject 1"

#pragma pack(push, 1)
typedef struct {
    char fsName[80];
    char partName[80];
    char info[80];
    uint64_t partTotalSize;
    uint64_t partFreeSize;
    uint32_t ClusterSize;
    uint32_t part_offset;
    uint32_t sb_offset;
} PartitionInfo;

typedef struct {
    uint16_t filename[256];
    uint16_t fullpath[1024];
    uint16_t extension[80];
    uint64_t file_Size;
    uint64_t file_size_on_disk;
    uint64_t offset_OK;
    uint64_t offset_Error;
    uint64_t createtime;
    uint64_t modifytime;
    uint64_t lastreadtime;
    uint32_t recoveryProportion;
} FileItemInfo;

typedef struct {
    int itemId;
    const char *extension;
    const char *description;
    uint64_t min_Header_Distance;
    uint64_t max_Filesize;
    int recover;
    int enable_By_Default;
    int enable;
    int filter_Type;
} FilterFileOption;
#pragma pack(pop)

/* The known extensions and their groups (FilterFileType_Enum: 0 other, 1 email, 2 video,
   3 image, 4 audio, 5 document, 6 archive). */
static const struct { const char *extension; int group; const char *description; } types[] = {
    {"eml", 1, "E-mail message"}, {"msg", 1, "Outlook message"}, {"pst", 1, "Outlook data file"},
    {"avi", 2, "AVI video"}, {"mp4", 2, "MPEG-4 video"}, {"mov", 2, "QuickTime video"},
    {"mkv", 2, "Matroska video"}, {"wmv", 2, "Windows Media video"}, {"mpg", 2, "MPEG video"},
    {"jpg", 3, "JPEG image"}, {"jpeg", 3, "JPEG image"}, {"png", 3, "PNG image"},
    {"gif", 3, "GIF image"}, {"bmp", 3, "Bitmap image"}, {"tif", 3, "TIFF image"},
    {"mp3", 4, "MP3 audio"}, {"wav", 4, "Wave audio"}, {"wma", 4, "Windows Media audio"},
    {"flac", 4, "FLAC audio"}, {"ogg", 4, "Ogg audio"},
    {"txt", 5, "Text document"}, {"doc", 5, "Word document"}, {"docx", 5, "Word document"},
    {"pdf", 5, "PDF document"}, {"xls", 5, "Excel workbook"}, {"xlsx", 5, "Excel workbook"},
    {"rtf", 5, "Rich text"}, {"csv", 5, "Comma separated values"}, {"html", 5, "Web page"},
    {"xml", 5, "XML document"},
    {"zip", 6, "Zip archive"}, {"rar", 6, "RAR archive"}, {"7z", 6, "7-Zip archive"},
    {"gz", 6, "Gzip archive"}, {"tar", 6, "Tar archive"},
    {"exe", 0, "Program"}, {"dll", 0, "Library"}, {"dat", 0, "Data file"},
};
#define TYPE_COUNT ((int)(sizeof(types) / sizeof(types[0])))

/* Which types a search reports (set through SetSupportFileFilter); with any type turned off,
   files of unknown types are left out too. */
static int typeEnabled[TYPE_COUNT];
static int filtered;

static char disks[MAX_DISKS][4096];
static int diskCount;
static char parts[MAX_DISKS][MAX_PARTS];
static int partCount[MAX_DISKS];
static PartitionInfo partInfo;
static FilterFileOption filterOption;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t resumed = PTHREAD_COND_INITIALIZER;
static pthread_t walker;
static int walking;
static int searchMode = BASE_MODE;
static int status = STATUS_STOP;
static int stopRequested;
static int searchPart, searchDisk;
static time_t startTime, pausedAt;
/* Found files: index 0 is unused, so items[1..found] are the files. */
static FileItemInfo *items;
static char **realPaths;
static uint64_t found, capacity, total;

static int compareNames(const void *a, const void *b)
{
    return strcmp((const char *)a, (const char *)b);
}

static const char *root(void)
{
    const char *dir = getenv("DATARECOVERY_DISKS");
    return dir ? dir : "disks";
}

static void partitionPath(char *path, size_t size, int disk, int part)
{
    snprintf(path, size, "%s/%s/%c", root(), disks[disk], parts[disk][part]);
}

/* Lists the disk folders and, in each, the one-letter partition folders, in name order. */
static void scanDisks(void)
{
    DIR *dir = opendir(root());
    struct dirent *entry;
    diskCount = 0;
    if (!dir)
        return;
    while ((entry = readdir(dir)) && diskCount < MAX_DISKS)
        if (entry->d_name[0] != '.' && entry->d_type == DT_DIR)
            snprintf(disks[diskCount++], sizeof(disks[0]), "%s", entry->d_name);
    closedir(dir);
    qsort(disks, diskCount, sizeof(disks[0]), compareNames);
    for (int d = 0; d < diskCount; d++) {
        char path[8192];
        snprintf(path, sizeof(path), "%s/%s", root(), disks[d]);
        partCount[d] = 0;
        dir = opendir(path);
        if (!dir)
            continue;
        while ((entry = readdir(dir)) && partCount[d] < MAX_PARTS)
            if (entry->d_type == DT_DIR && strlen(entry->d_name) == 1 && entry->d_name[0] >= 'A' && entry->d_name[0] <= 'Z')
                parts[d][partCount[d]++] = entry->d_name[0];
        closedir(dir);
        qsort(parts[d], partCount[d], 1, compareNames);
    }
}

static void toUtf16(uint16_t *out, size_t size, const char *in)
{
    const unsigned char *s = (const unsigned char *)in;
    size_t n = 0;
    while (*s && n + 2 < size) {
        uint32_t c = *s++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= more == 3 ? 0x07 : more == 2 ? 0x0F : more == 1 ? 0x1F : 0x7F;
        while (more-- > 0 && (*s & 0xC0) == 0x80)
            c = (c << 6) | (*s++ & 0x3F);
        if (c >= 0x10000) {
            c -= 0x10000;
            out[n++] = (uint16_t)(0xD800 + (c >> 10));
            out[n++] = (uint16_t)(0xDC00 + (c & 0x3FF));
        } else {
            out[n++] = (uint16_t)c;
        }
    }
    out[n] = 0;
}

static void toUtf8(char *out, size_t size, const uint16_t *in)
{
    size_t n = 0;
    for (; *in && n + 5 < size; in++) {
        uint32_t c = *in;
        if (c >= 0xD800 && c < 0xDC00 && in[1] >= 0xDC00 && in[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++in - 0xDC00);
        if (c < 0x80) {
            out[n++] = (char)c;
        } else if (c < 0x800) {
            out[n++] = (char)(0xC0 | (c >> 6));
            out[n++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            out[n++] = (char)(0xE0 | (c >> 12));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        } else {
            out[n++] = (char)(0xF0 | (c >> 18));
            out[n++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[n] = 0;
}

/* A Windows path from the program, with backslashes, as a path of this system. */
static void localPath(char *path)
{
    for (; *path; path++)
        if (*path == '\\')
            *path = '/';
}

static int wanted(const char *name)
{
    const char *dot = strrchr(name, '.');
    if (!filtered)
        return 1;
    for (int i = 0; dot && i < TYPE_COUNT; i++)
        if (strcasecmp(types[i].extension, dot + 1) == 0)
            return typeEnabled[i];
    return 0;
}

/* Counts the files under path, or, when record is set, reports each one as found. */
static void walk(const char *path, const char *windowsPath, int record)
{
    DIR *dir = opendir(path);
    struct dirent *entry;
    if (!dir)
        return;
    while ((entry = readdir(dir))) {
        char child[8192], windowsChild[8192];
        struct stat st;
        if (entry->d_name[0] == '.' && (!entry->d_name[1] || (entry->d_name[1] == '.' && !entry->d_name[2])))
            continue;
        snprintf(child, sizeof(child), "%s/%s", path, entry->d_name);
        if (lstat(child, &st) != 0)
            continue;
        if (S_ISDIR(st.st_mode)) {
            snprintf(windowsChild, sizeof(windowsChild), "%s%s\\", windowsPath, entry->d_name);
            walk(child, windowsChild, record);
            continue;
        }
        if (!S_ISREG(st.st_mode) || !wanted(entry->d_name))
            continue;
        if (!record) {
            total++;
            continue;
        }
        pthread_mutex_lock(&lock);
        while (status == STATUS_PAUSE && !stopRequested)
            pthread_cond_wait(&resumed, &lock);
        if (stopRequested || found + 1 >= capacity) {
            pthread_mutex_unlock(&lock);
            break;
        }
        FileItemInfo *item = &items[found + 1];
        const char *dot = strrchr(entry->d_name, '.');
        memset(item, 0, sizeof(*item));
        toUtf16(item->filename, 256, entry->d_name);
        toUtf16(item->fullpath, 1024, windowsPath);
        toUtf16(item->extension, 80, dot && dot != entry->d_name ? dot + 1 : "");
        item->file_Size = item->file_size_on_disk = (uint64_t)st.st_size;
        item->createtime = (uint64_t)st.st_ctime;
        item->modifytime = (uint64_t)st.st_mtime;
        item->lastreadtime = (uint64_t)st.st_atime;
        item->recoveryProportion = 100;
        realPaths[found + 1] = strdup(child);
        found++;
        pthread_mutex_unlock(&lock);
    }
    closedir(dir);
}

static void clearResults(void)
{
    for (uint64_t i = 1; i <= found; i++)
        free(realPaths[i]);
    free(items);
    free(realPaths);
    items = NULL;
    realPaths = NULL;
    found = total = capacity = 0;
}

static void reserve(uint64_t count)
{
    capacity = count + 1;
    items = calloc(capacity, sizeof(FileItemInfo));
    realPaths = calloc(capacity, sizeof(char *));
}

static void *searchThread(void *unused)
{
    char path[8192], windowsPath[8];
    (void)unused;
    partitionPath(path, sizeof(path), searchDisk, searchPart);
    snprintf(windowsPath, sizeof(windowsPath), "%c:\\", parts[searchDisk][searchPart]);
    walk(path, windowsPath, 1);
    pthread_mutex_lock(&lock);
    status = STATUS_STOP;
    pthread_mutex_unlock(&lock);
    return NULL;
}

static void endSearch(void)
{
    pthread_mutex_lock(&lock);
    stopRequested = 1;
    pthread_cond_broadcast(&resumed);
    pthread_mutex_unlock(&lock);
    if (walking)
        pthread_join(walker, NULL);
    walking = 0;
}

int doremisDrcoverySetSeachMode(int mode)
{
    searchMode = mode;
    return 0;
}

int doremisDrcoverySearchDisk(void)
{
    scanDisks();
    return diskCount;
}

int doremisDrcoveryGetDiskPartCount(int disk)
{
    if (diskCount == 0)
        scanDisks();
    return disk >= 0 && disk < diskCount ? partCount[disk] : 0;
}

int doremisDrcoveryGetDiskPartInfo(PartitionInfo **info, int part, int disk)
{
    char path[8192];
    struct statvfs fs;
    if (doremisDrcoveryGetDiskPartCount(disk) <= part || part < 0)
        return -1;
    partitionPath(path, sizeof(path), disk, part);
    memset(&partInfo, 0, sizeof(partInfo));
    snprintf(partInfo.partName, sizeof(partInfo.partName), "%c:\\", parts[disk][part]);
    snprintf(partInfo.fsName, sizeof(partInfo.fsName), "Folder");
    snprintf(partInfo.info, sizeof(partInfo.info), "%s", disks[disk]);
    if (statvfs(path, &fs) == 0) {
        partInfo.partTotalSize = (uint64_t)fs.f_blocks * fs.f_frsize;
        partInfo.partFreeSize = (uint64_t)fs.f_bavail * fs.f_frsize;
        partInfo.ClusterSize = (uint32_t)fs.f_bsize;
    }
    *info = &partInfo;
    return 0;
}

int doremisDrcoveryGetSupportFileCount(void)
{
    return TYPE_COUNT;
}

int doremisDrcoveryGetSupportFileInfo(FilterFileOption *option, int index)
{
    if (index < 0 || index >= TYPE_COUNT)
        return -1;
    memset(&filterOption, 0, sizeof(filterOption));
    filterOption.itemId = index;
    filterOption.extension = types[index].extension;
    filterOption.description = types[index].description;
    filterOption.recover = filterOption.enable_By_Default = filterOption.enable = 1;
    filterOption.filter_Type = types[index].group;
    *option = filterOption;
    return 0;
}

int doremisDrcoveryGetFileGrounpType(const char *extension)
{
    for (int i = 0; i < TYPE_COUNT; i++)
        if (strcasecmp(types[i].extension, extension) == 0)
            return types[i].group;
    return 0;
}

int doremisDrcoverySetSupportFileFilter(int flags, int index)
{
    if (index < 0 || index >= TYPE_COUNT)
        return -1;
    typeEnabled[index] = flags != 0;
    filtered = 0;
    for (int i = 0; i < TYPE_COUNT; i++)
        filtered |= !typeEnabled[i];
    return 0;
}

int doremisDrcoverySearchStart(int part, int disk)
{
    char path[8192];
    endSearch();
    if (doremisDrcoveryGetDiskPartCount(disk) <= part || part < 0)
        return -1;
    clearResults();
    searchPart = part;
    searchDisk = disk;
    partitionPath(path, sizeof(path), disk, part);
    walk(path, "", 0);
    reserve(total);
    stopRequested = 0;
    status = STATUS_RUN;
    startTime = time(NULL);
    walking = pthread_create(&walker, NULL, searchThread, NULL) == 0;
    return walking ? 0 : -1;
}

int doremisDrcoverySearchPause(void)
{
    pthread_mutex_lock(&lock);
    if (status == STATUS_RUN) {
        status = STATUS_PAUSE;
        pausedAt = time(NULL);
    }
    pthread_mutex_unlock(&lock);
    return 0;
}

int doremisDrcoverySearchResume(void)
{
    pthread_mutex_lock(&lock);
    if (status == STATUS_PAUSE) {
        status = STATUS_RUN;
        startTime += time(NULL) - pausedAt;
    }
    pthread_cond_broadcast(&resumed);
    pthread_mutex_unlock(&lock);
    return 0;
}

int doremisDrcoverySearchStop(void)
{
    endSearch();
    status = STATUS_STOP;
    return 0;
}

int doremisDrcoveryUnInit(void)
{
    return doremisDrcoverySearchStop();
}

int doremisDrcoveryGetStatus(void)
{
    return status;
}

long doremisDrcoveryGetProgressValue(void)
{
    return status == STATUS_STOP || total == 0 ? 100 : (long)(found * 100 / total);
}

/* Seconds the search has run, pauses left out. */
long doremisDrcoveryGetElapsedTime(void)
{
    return (long)((status == STATUS_PAUSE ? pausedAt : time(NULL)) - startTime);
}

/* Seconds left at the rate so far; in BASE mode in microseconds (the program divides them). */
long doremisDrcoveryGetRemainingTime(void)
{
    long elapsed = (long)(time(NULL) - startTime);
    long left = status == STATUS_STOP || found == 0 ? 0 : (long)(elapsed * (long)(total - found) / (long)found);
    return searchMode == BASE_MODE ? left * 1000000L : left;
}

/* The index the next found file gets: files are at 1 .. count - 1. */
uint64_t doremisDrcoveryCurrentSearchCount(void)
{
    return found + 1;
}

int doremisDrcoveryGetSearchIndexdata(FileItemInfo **item, uint64_t index)
{
    if (index < 1 || index > found)
        return -1;
    *item = &items[index];
    return 0;
}

int doremisDrcoverySaveItemBuffer(uint64_t index, unsigned char *buffer, int length, int64_t offset)
{
    FILE *file;
    size_t read;
    if (index < 1 || index > found || !(file = fopen(realPaths[index], "rb")))
        return -1;
    fseek(file, offset, SEEK_SET);
    read = fread(buffer, 1, (size_t)length, file);
    fclose(file);
    return (int)read;
}

int doremisDrcoverySaveItemFile(uint64_t index, const uint16_t *outputName)
{
    char path[8192], block[65536];
    FILE *in, *out;
    size_t n;
    if (index < 1 || index > found)
        return -1;
    toUtf8(path, sizeof(path), outputName);
    localPath(path);
    if (!(in = fopen(realPaths[index], "rb")))
        return -1;
    if (!(out = fopen(path, "wb"))) {
        fclose(in);
        return -1;
    }
    while ((n = fread(block, 1, sizeof(block), in)) > 0)
        fwrite(block, 1, n, out);
    fclose(in);
    fclose(out);
    return 0;
}

/* A project: a header line, the mode, partition and disk, the count, then per file its real
   path and its record. */
int doremisDrcoverySaveProject(const char *fileName)
{
    char path[8192];
    FILE *file;
    snprintf(path, sizeof(path), "%s", fileName);
    localPath(path);
    if (!(file = fopen(path, "wb")))
        return -1;
    fprintf(file, "%s\n%d %d %d %llu\n", PROJECT_MAGIC, searchMode, searchPart, searchDisk, (unsigned long long)found);
    for (uint64_t i = 1; i <= found; i++) {
        fprintf(file, "%s\n", realPaths[i]);
        fwrite(&items[i], sizeof(FileItemInfo), 1, file);
    }
    fclose(file);
    return 0;
}

int doremisDrcoveryLoadProject(const char *fileName, int *partIndex, int *diskIndex)
{
    char path[8192], line[8192];
    unsigned long long count;
    int mode, part, disk;
    FILE *file;
    snprintf(path, sizeof(path), "%s", fileName);
    localPath(path);
    *partIndex = *diskIndex = -1;
    if (!(file = fopen(path, "rb")))
        return -1;
    if (!fgets(line, sizeof(line), file) || strncmp(line, PROJECT_MAGIC, strlen(PROJECT_MAGIC)) != 0
        || fscanf(file, "%d %d %d %llu\n", &mode, &part, &disk, &count) != 4) {
        fclose(file);
        return -1;
    }
    endSearch();
    clearResults();
    scanDisks();
    reserve(count);
    for (uint64_t i = 1; i <= count; i++) {
        if (!fgets(line, sizeof(line), file) || fread(&items[i], sizeof(FileItemInfo), 1, file) != 1)
            break;
        line[strcspn(line, "\n")] = 0;
        realPaths[i] = strdup(line);
        found = i;
    }
    fclose(file);
    searchMode = mode;
    searchPart = part;
    searchDisk = disk;
    total = found;
    status = STATUS_STOP;
    /* As the program reads them: a path scan's partition; a full scan's disk, then partition. */
    *partIndex = mode == BASE_MODE ? part : disk;
    *diskIndex = mode == BASE_MODE ? disk : part;
    return mode == BASE_MODE ? 99 : 0;
}
