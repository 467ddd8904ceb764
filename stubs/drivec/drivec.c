/*
 * Stand-in for the Windows drive C: under Mono on Linux.
 *
 * The program keeps its working tree at fixed Windows paths (C:\COSFIM\WRKSPACE\, C:\COSFIM\GUI\,
 * C:\COSFIM\BIN\cosfim.exe, ...). Loaded with LD_PRELOAD, this library rewrites the path arguments
 * of the libc calls that Mono, libgdiplus and Process.Start make, so that such a path names a file
 * under the folder given by the environment variable COSFIM_DRIVE_C:
 *
 *   C:\COSFIM\GUI\BASIN.SPEC          -> $COSFIM_DRIVE_C/COSFIM/GUI/basin.spec
 *   /cwd/C:\COSFIM\WRKSPACE\x.OPT     -> $COSFIM_DRIVE_C/COSFIM/WRKSPACE/x.OPT  (Mono puts the
 *                                         current folder in front of a path it takes as relative)
 *   /COSFIM/BIN/x.exe                 -> $COSFIM_DRIVE_C/COSFIM/BIN/x.exe  (Process.Start strips
 *                                         the drive and turns the slashes)
 *   WRKSPACE\x.dat                    -> WRKSPACE/x.dat  (only backslashes: turned into slashes)
 *
 * Under $COSFIM_DRIVE_C a missing component is looked up without regard to case, as on Windows.
 * mkdir makes missing parents of such a path, since Mono calls it once for a whole backslash path.
 * A managed .exe on the drive that Mono starts gets its real path, so its base folder is its own.
 * Without COSFIM_DRIVE_C (an absolute folder) every path passes unchanged.
 *
 * Build: cc -shared -fPIC -O2 -o libdrivec.so drivec.c -ldl
 * Use:   LD_PRELOAD=/abs/libdrivec.so COSFIM_DRIVE_C=/abs/C mono Program.exe
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/time.h>
#include <sys/types.h>
#include <unistd.h>

#define DRIVE_ENV "COSFIM_DRIVE_C"

/* The next definition of a libc function (the real one), looked up once. */
#define REAL(name) \
    static __typeof__(name) *real_##name; \
    if (!real_##name) real_##name = (__typeof__(name) *)dlsym(RTLD_NEXT, #name)

/* Turns every backslash in s into a slash. */
static void flip_slashes(char *s)
{
    for (; *s; s++)
        if (*s == '\\') *s = '/';
}

/*
 * Gives each component of path after the first `from` bytes the case that a file or folder on disk
 * has, where the component as written does not exist. Stops at the first component that is missing
 * in every case, so a path to be made keeps its rest as written.
 */
static void fix_case(char *path, size_t from)
{
    char *p = path + from;
    struct stat st;
    int saved_errno = errno;
    while (*p) {
        while (*p == '/') p++;
        if (!*p) break;
        char *end = strchrnul(p, '/');
        char save = *end;
        *end = '\0';
        int found = fstatat(AT_FDCWD, path, &st, AT_SYMLINK_NOFOLLOW) == 0;
        if (!found) {
            /* Look in the parent folder for a name that differs only in case. */
            char *slash = p - 1;
            *slash = '\0';
            int fd = openat(AT_FDCWD, slash == path ? "/" : path, O_RDONLY | O_DIRECTORY | O_CLOEXEC);
            *slash = '/';
            DIR *dir = fd < 0 ? NULL : fdopendir(fd);
            if (dir) {
                struct dirent *entry;
                while ((entry = readdir(dir)) != NULL) {
                    if (strcasecmp(entry->d_name, p) == 0) {
                        memcpy(p, entry->d_name, strlen(p));
                        found = 1;
                        break;
                    }
                }
                closedir(dir);
            } else if (fd >= 0) {
                close(fd);
            }
        }
        *end = save;
        if (!found) break;
        p = end;
    }
    errno = saved_errno;
}

/*
 * Gives the path that `path` stands for: in buf when it is rewritten, else path itself.
 * Sets *on_drive when the path lies on the stand-in drive.
 */
static const char *map_path(const char *path, char *buf, int *on_drive)
{
    const char *root = getenv(DRIVE_ENV);
    const char *rest = NULL;
    if (on_drive) *on_drive = 0;
    if (path == NULL || root == NULL || root[0] != '/') return path;

    /* "C:" at the start, or at the start of a component (after the folder Mono puts in front). */
    for (const char *p = path; *p; p++) {
        if ((p == path || p[-1] == '/') && (p[0] == 'C' || p[0] == 'c') && p[1] == ':') {
            rest = p + 2;
            break;
        }
    }
    /* Process.Start(UseShellExecute) strips the drive and turns the slashes: /COSFIM/... */
    if (rest == NULL && strncmp(path, "/COSFIM", 7) == 0 && (path[7] == '/' || path[7] == '\\' || path[7] == '\0'))
        rest = path;

    if (rest != NULL) {
        size_t rootlen = strlen(root);
        while (rootlen > 1 && root[rootlen - 1] == '/') rootlen--;
        int n = snprintf(buf, PATH_MAX, "%.*s%s%s", (int)rootlen, root,
                         (rest[0] == '\\' || rest[0] == '/') ? "" : "/", rest);
        if (n < 0 || n >= PATH_MAX) return path;
        flip_slashes(buf + rootlen);
        fix_case(buf, rootlen);
        if (on_drive) *on_drive = 1;
        return buf;
    }
    if (strchr(path, '\\') != NULL && strlen(path) < PATH_MAX) {
        strcpy(buf, path);
        flip_slashes(buf);
        return buf;
    }
    return path;
}

/* Makes the missing parent folders of path (a path on the stand-in drive). */
static void make_parents(const char *path)
{
    char dir[PATH_MAX];
    int saved_errno = errno;
    strcpy(dir, path);
    for (char *p = dir + 1; *p; p++) {
        if (*p != '/') continue;
        *p = '\0';
        mkdirat(AT_FDCWD, dir, 0777);
        *p = '/';
    }
    errno = saved_errno;
}

int stat(const char *path, struct stat *st)
{
    REAL(stat);
    char buf[PATH_MAX];
    return real_stat(map_path(path, buf, NULL), st);
}

int lstat(const char *path, struct stat *st)
{
    REAL(lstat);
    char buf[PATH_MAX];
    return real_lstat(map_path(path, buf, NULL), st);
}

int open(const char *path, int flags, ...)
{
    REAL(open);
    char buf[PATH_MAX];
    mode_t mode = 0;
    if ((flags & O_CREAT) || (flags & O_TMPFILE) == O_TMPFILE) {
        va_list args;
        va_start(args, flags);
        mode = va_arg(args, mode_t);
        va_end(args);
    }
    return real_open(map_path(path, buf, NULL), flags, mode);
}

FILE *fopen(const char *path, const char *mode)
{
    REAL(fopen);
    char buf[PATH_MAX];
    return real_fopen(map_path(path, buf, NULL), mode);
}

DIR *opendir(const char *path)
{
    REAL(opendir);
    char buf[PATH_MAX];
    return real_opendir(map_path(path, buf, NULL));
}

int mkdir(const char *path, mode_t mode)
{
    REAL(mkdir);
    char buf[PATH_MAX];
    int on_drive;
    const char *real = map_path(path, buf, &on_drive);
    if (on_drive) make_parents(real);
    return real_mkdir(real, mode);
}

int rmdir(const char *path)
{
    REAL(rmdir);
    char buf[PATH_MAX];
    return real_rmdir(map_path(path, buf, NULL));
}

int unlink(const char *path)
{
    REAL(unlink);
    char buf[PATH_MAX];
    return real_unlink(map_path(path, buf, NULL));
}

int rename(const char *from, const char *to)
{
    REAL(rename);
    char buf1[PATH_MAX], buf2[PATH_MAX];
    return real_rename(map_path(from, buf1, NULL), map_path(to, buf2, NULL));
}

int link(const char *from, const char *to)
{
    REAL(link);
    char buf1[PATH_MAX], buf2[PATH_MAX];
    return real_link(map_path(from, buf1, NULL), map_path(to, buf2, NULL));
}

int utimes(const char *path, const struct timeval times[2])
{
    REAL(utimes);
    char buf[PATH_MAX];
    return real_utimes(map_path(path, buf, NULL), times);
}

int chdir(const char *path)
{
    REAL(chdir);
    char buf[PATH_MAX];
    return real_chdir(map_path(path, buf, NULL));
}

int access(const char *path, int mode)
{
    REAL(access);
    char buf[PATH_MAX];
    return real_access(map_path(path, buf, NULL), mode);
}

/*
 * Mono starts a managed .exe as `mono-sgen <assembly> args...`; the assembly on the drive is passed
 * on as its real path, so that the child's base folder is the folder of the .exe.
 */
int execve(const char *path, char *const argv[], char *const envp[])
{
    REAL(execve);
    char buf[PATH_MAX], assembly[PATH_MAX];
    const char *program = map_path(path, buf, NULL);
    const char *name = strrchr(program, '/');
    name = name ? name + 1 : program;
    int on_drive = 0;
    const char *real = NULL;
    if (strncmp(name, "mono", 4) == 0 && argv[0] != NULL && argv[1] != NULL)
        real = map_path(argv[1], assembly, &on_drive);
    if (!on_drive)
        return real_execve(program, argv, envp);

    size_t count = 0;
    while (argv[count] != NULL) count++;
    char *args[count + 1];
    memcpy(args, argv, (count + 1) * sizeof(char *));
    args[1] = (char *)real;
    return real_execve(program, args, envp);
}
