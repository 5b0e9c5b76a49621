/* Stand-in for the iTunes backup reader (iTunesDataRecovery.dll, evreTixITRC*).
   Backups are the folders under $DATARECOVERY_BACKUPS. Each holds plain UTF-8 text files:
   Info.txt (Key=Value lines: Name, ProductType, Version, Serial, Guid, LastBackup),
   Messages.txt (Address, Date, Flag, Read, Text), Notes.txt (Title, Text, Author, CreateDate,
   ModifyDate) and Contacts.txt (FirstName, LastName, NickName, Mobile, Home, Work, HomeEmail,
   WorkEmail, HomePage, BirthDay, Group, Note, Organization, Department): one record a line,
   fields separated by tabs; and a folder Pictures with the pictures. */
#include <dirent.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define MAX_BACKUPS 64
#define MAX_FIELDS 14

#pragma pack(push, 1)
typedef struct {
    char DeviceName[64];
    char DisplayName[64];
    char guid[64];
    char Lastbackupdate[64];
    char ProductType[64];
    char ProductVersion[64];
    char SerialNumber[64];
    char BackupPathchar[256];
} BackupDeviceNode;

typedef struct BackupFileNode {
    char Name[256];
    char Key[64];
    uint16_t Mode;
    int32_t alwaysZero;
    uint32_t inode;
    uint32_t UserId;
    uint32_t GroupId;
    uint64_t aTime;
    uint64_t bTime;
    uint64_t cTime;
    uint64_t FileLength;
    uint32_t flag;
    uint32_t PropertyCount;
    struct BackupFileNode *next;
} BackupFileNode;
#pragma pack(pop)

typedef struct DicmImageList {
    BackupFileNode *file;
    struct DicmImageList *next;
} DicmImageList;

typedef struct SMessage {
    char *Address, *Text, *Date, *Flags, *Read;
    struct SMessage *next;
} SMessage;

typedef struct Notes {
    char *Myid, *Bodyid, *Title, *Text, *Createdate, *Modifdate, *Author;
    struct Notes *next;
} Notes;

typedef struct ABPerson {
    char *Id, *FirstName, *LastName, *NickName, *Mobile, *Home, *Main, *Work, *Iphone, *OtherMobile,
        *HomePage, *HomeEmail, *WorkEmail, *OtherEmail, *BirthDay, *Group, *Note, *Organization,
        *Department, *CreateDate, *ModificationDate;
    struct ABPerson *next;
} ABPerson;

static BackupDeviceNode backups[MAX_BACKUPS];
static int backupCount = -1;
static int scanned = -1;
static SMessage *messages;
static Notes *notes;
static ABPerson *people;
static DicmImageList *pictures;
static char empty[] = "";

static const char *root(void)
{
    const char *dir = getenv("DATARECOVERY_BACKUPS");
    return dir ? dir : "backups";
}

static int compareNodes(const void *a, const void *b)
{
    return strcmp(((const BackupDeviceNode *)a)->BackupPathchar, ((const BackupDeviceNode *)b)->BackupPathchar);
}

static void readInfo(BackupDeviceNode *node)
{
    char path[512], line[512];
    FILE *file;
    snprintf(path, sizeof(path), "%s/Info.txt", node->BackupPathchar);
    if (!(file = fopen(path, "r")))
        return;
    while (fgets(line, sizeof(line), file)) {
        char *value = strchr(line, '=');
        if (!value)
            continue;
        *value++ = 0;
        value[strcspn(value, "\r\n")] = 0;
        if (!strcmp(line, "Name")) {
            snprintf(node->DeviceName, 64, "%s", value);
            snprintf(node->DisplayName, 64, "%s", value);
        } else if (!strcmp(line, "ProductType")) {
            snprintf(node->ProductType, 64, "%s", value);
        } else if (!strcmp(line, "Version")) {
            snprintf(node->ProductVersion, 64, "%s", value);
        } else if (!strcmp(line, "Serial")) {
            snprintf(node->SerialNumber, 64, "%s", value);
        } else if (!strcmp(line, "Guid")) {
            snprintf(node->guid, 64, "%s", value);
        } else if (!strcmp(line, "LastBackup")) {
            snprintf(node->Lastbackupdate, 64, "%s", value);
        }
    }
    fclose(file);
}

/* Lists the backup folders, in name order. */
int evreTixITRCBackupCount(void)
{
    DIR *dir = opendir(root());
    struct dirent *entry;
    backupCount = 0;
    if (!dir)
        return 0;
    while ((entry = readdir(dir)) && backupCount < MAX_BACKUPS) {
        BackupDeviceNode *node = &backups[backupCount];
        if (entry->d_name[0] == '.' || entry->d_type != DT_DIR)
            continue;
        memset(node, 0, sizeof(*node));
        snprintf(node->BackupPathchar, sizeof(node->BackupPathchar), "%s/%s", root(), entry->d_name);
        backupCount++;
    }
    closedir(dir);
    qsort(backups, backupCount, sizeof(backups[0]), compareNodes);
    for (int i = 0; i < backupCount; i++)
        readInfo(&backups[i]);
    return backupCount;
}

int evreTixITRCGetBackupDeviceByIndex(int index, BackupDeviceNode **node)
{
    if (backupCount < 0)
        evreTixITRCBackupCount();
    if (index < 0 || index >= backupCount)
        return -1;
    *node = &backups[index];
    return 0;
}

/* Splits line into at most count tab-separated fields; missing ones are empty. */
static void fields(char *line, char **out, int count)
{
    line[strcspn(line, "\r\n")] = 0;
    for (int i = 0; i < count; i++) {
        out[i] = line ? line : empty;
        if (line && (line = strchr(line, '\t')))
            *line++ = 0;
    }
}

/* Reads each line of the backup's file name into a record built by add. */
static void readRecords(const char *name, int count, void (*add)(char **))
{
    char path[512], line[8192];
    char *values[MAX_FIELDS];
    FILE *file;
    snprintf(path, sizeof(path), "%s/%s", backups[scanned].BackupPathchar, name);
    if (!(file = fopen(path, "r")))
        return;
    while (fgets(line, sizeof(line), file)) {
        if (line[0] == '\n' || line[0] == '\r')
            continue;
        fields(line, values, count);
        add(values);
    }
    fclose(file);
}

static char *copy(const char *text)
{
    return strdup(text);
}

static void *append(void *head, void *item, size_t nextOffset)
{
    void **link = &head;
    while (*link)
        link = (void **)((char *)*link + nextOffset);
    *link = item;
    return head;
}

static void addMessage(char **v)
{
    SMessage *m = calloc(1, sizeof(SMessage));
    m->Address = copy(v[0]);
    m->Date = copy(v[1]);
    m->Flags = copy(v[2]);
    m->Read = copy(v[3]);
    m->Text = copy(v[4]);
    messages = append(messages, m, offsetof(SMessage, next));
}

static void addNote(char **v)
{
    static int id;
    char number[16];
    Notes *n = calloc(1, sizeof(Notes));
    snprintf(number, sizeof(number), "%d", ++id);
    n->Myid = copy(number);
    n->Bodyid = copy(number);
    n->Title = copy(v[0]);
    n->Text = copy(v[1]);
    n->Author = copy(v[2]);
    n->Createdate = copy(v[3]);
    n->Modifdate = copy(v[4]);
    notes = append(notes, n, offsetof(Notes, next));
}

static void addPerson(char **v)
{
    static int id;
    char number[16];
    ABPerson *p = calloc(1, sizeof(ABPerson));
    snprintf(number, sizeof(number), "%d", ++id);
    p->Id = copy(number);
    p->FirstName = copy(v[0]);
    p->LastName = copy(v[1]);
    p->NickName = copy(v[2]);
    p->Mobile = copy(v[3]);
    p->Home = copy(v[4]);
    p->Work = copy(v[5]);
    p->HomeEmail = copy(v[6]);
    p->WorkEmail = copy(v[7]);
    p->HomePage = copy(v[8]);
    p->BirthDay = copy(v[9]);
    p->Group = copy(v[10]);
    p->Note = copy(v[11]);
    p->Organization = copy(v[12]);
    p->Department = copy(v[13]);
    p->Main = p->Iphone = p->OtherMobile = p->OtherEmail = p->CreateDate = p->ModificationDate = copy("");
    people = append(people, p, offsetof(ABPerson, next));
}

static void readPictures(void)
{
    char path[512];
    struct dirent **entries;
    BackupFileNode *previous = NULL;
    int count;
    snprintf(path, sizeof(path), "%s/Pictures", backups[scanned].BackupPathchar);
    count = scandir(path, &entries, NULL, alphasort);
    for (int i = 0; i < count; i++) {
        char file[1024];
        struct stat st;
        snprintf(file, sizeof(file), "%s/%s", path, entries[i]->d_name);
        if (stat(file, &st) == 0 && S_ISREG(st.st_mode)) {
            DicmImageList *item = calloc(1, sizeof(DicmImageList));
            BackupFileNode *node = calloc(1, sizeof(BackupFileNode));
            snprintf(node->Name, sizeof(node->Name), "Pictures/%s", entries[i]->d_name);
            node->Mode = (uint16_t)st.st_mode;
            node->inode = (uint32_t)st.st_ino;
            node->aTime = (uint64_t)st.st_atime;
            node->bTime = (uint64_t)st.st_mtime;
            node->cTime = (uint64_t)st.st_ctime;
            node->FileLength = (uint64_t)st.st_size;
            if (previous)
                previous->next = node;
            previous = node;
            item->file = node;
            pictures = append(pictures, item, offsetof(DicmImageList, next));
        }
        free(entries[i]);
    }
    if (count >= 0)
        free(entries);
}

/* The records are kept for the life of the process; a new scan starts new lists. */
int evreTixITRCScanBackupDeviceByIndex(int index)
{
    if (backupCount < 0)
        evreTixITRCBackupCount();
    if (index < 0 || index >= backupCount)
        return -1;
    scanned = index;
    messages = NULL;
    notes = NULL;
    people = NULL;
    pictures = NULL;
    readRecords("Messages.txt", 5, addMessage);
    readRecords("Notes.txt", 5, addNote);
    readRecords("Contacts.txt", 14, addPerson);
    readPictures();
    return 0;
}

static int length(void *head, size_t nextOffset)
{
    int n = 0;
    for (; head; head = *(void **)((char *)head + nextOffset))
        n++;
    return n;
}

int evreTixITRCGetSMS(SMessage **list)
{
    *list = messages;
    return length(messages, offsetof(SMessage, next));
}

int evreTixITRCGetNotes(Notes **list)
{
    *list = notes;
    return length(notes, offsetof(Notes, next));
}

int evreTixITRCGetPerson(ABPerson **list)
{
    *list = people;
    return length(people, offsetof(ABPerson, next));
}

int evreTixITRCGetDICMImage(DicmImageList **list, intptr_t *count)
{
    *list = pictures;
    *count = length(pictures, offsetof(DicmImageList, next));
    return (int)*count;
}
