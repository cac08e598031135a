/*
 * Stand-in for the Windows entry points of ole32.dll, kernel32.dll and user32.dll that the local
 * server calls and Mono lacks (there is no COM on this machine). Mono maps those DLL names to this
 * library (see the server's .exe.config). Class factories register and revoke by cookie;
 * WM_QUIT posted to the main thread ends its Windows Forms message loop.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <unistd.h>
#include <sys/syscall.h>

#define S_OK 0
#define E_INVALIDARG 0x80070057u
#define WM_QUIT 0x0012
#define MAX_CLASSES 64

/* Registration cookies in use; nothing here activates a class object, so no more is kept. */
static int registered[MAX_CLASSES];

uint32_t GetCurrentThreadId(void) { return (uint32_t)syscall(SYS_gettid); }

int32_t CoRegisterClassObject(const uint8_t *clsid, void *unknown, uint32_t context, uint32_t flags, uint32_t *cookie)
{
    for (int i = 0; i < MAX_CLASSES; i++) {
        if (!registered[i]) {
            registered[i] = 1;
            *cookie = (uint32_t)i + 1;
            return S_OK;
        }
    }
    return (int32_t)E_INVALIDARG;
}

int32_t CoRevokeClassObject(uint32_t cookie)
{
    if (cookie < 1 || cookie > MAX_CLASSES || !registered[cookie - 1]) return (int32_t)E_INVALIDARG;
    registered[cookie - 1] = 0;
    return S_OK;
}

int32_t CoResumeClassObjects(void) { return S_OK; }

int32_t CoSuspendClassObjects(void) { return S_OK; }

/* WM_QUIT: Application.Exit() through Mono's embedding API, which ends Application.Run. */
int PostThreadMessage(uint32_t thread, uint32_t msg, uintptr_t wparam, intptr_t lparam)
{
    if (msg != WM_QUIT) return 1;
    void *(*root_domain)(void) = dlsym(RTLD_DEFAULT, "mono_get_root_domain");
    void *(*thread_attach)(void *) = dlsym(RTLD_DEFAULT, "mono_thread_attach");
    void *(*image_loaded)(const char *) = dlsym(RTLD_DEFAULT, "mono_image_loaded");
    void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
    void *(*method_from_name)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    void *(*runtime_invoke)(void *, void *, void **, void **) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    if (!root_domain || !thread_attach || !image_loaded || !class_from_name || !method_from_name || !runtime_invoke) return 0;
    thread_attach(root_domain());
    void *image = image_loaded("System.Windows.Forms");
    void *klass = image ? class_from_name(image, "System.Windows.Forms", "Application") : 0;
    void *method = klass ? method_from_name(klass, "Exit", 0) : 0;
    if (!method) return 0;
    void *exception = 0;
    runtime_invoke(method, 0, 0, &exception);
    return exception == 0;
}
