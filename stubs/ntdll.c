/* Stand-in for Windows' ntdll.dll: suspends and resumes a process with SIGSTOP and SIGCONT.
   A Process.Handle points to Mono 6.8's handle record; its specific field to the process
   record, which starts with the pid. */
#include <pthread.h>
#include <signal.h>

struct handle { int type; unsigned ref; int signalled; int in_use; pthread_mutex_t mutex; pthread_cond_t cond; pid_t *specific; };

int NtSuspendProcess(struct handle *process) { return kill(*process->specific, SIGSTOP); }

int NtResumeProcess(struct handle *process) { return kill(*process->specific, SIGCONT); }
