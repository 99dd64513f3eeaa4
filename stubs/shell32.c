/* Stand-in for the Windows shell32 function ShellExecute, which Parties imports to open the
 * help address. Mono loads it as libshell32.so from the program's folder. It hands the address
 * to xdg-open and returns without waiting, with a value above 32 as Windows does on success. */
#include <stdint.h>
#include <sys/types.h>
#include <sys/wait.h>
#include <unistd.h>

void *ShellExecute(void *hwnd, const char *operation, const char *file, const char *parameters,
                   const char *directory, int showCmd)
{
    pid_t child = fork();
    if (child < 0)
        return (void *)(intptr_t)0;
    if (child == 0)
    {
        /* The grandchild runs xdg-open, so nobody has to wait for it. */
        if (fork() == 0)
        {
            execlp("xdg-open", "xdg-open", file, (char *)NULL);
            _exit(127);
        }
        _exit(0);
    }
    waitpid(child, NULL, 0);
    return (void *)(intptr_t)33;
}
