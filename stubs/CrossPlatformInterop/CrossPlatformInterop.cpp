// Stands in for the native CrossPlatformInterop library of the SDK (034_IonSdkShared, Interop.Api).
// Only the entry point that is reached is implemented: CrossPlatform_Init registers the callback
// that hands out unique ids.

#if defined(_WIN32)
#define CPI_EXPORT extern "C" __declspec(dllexport)
#else
#define CPI_EXPORT extern "C" __attribute__((visibility("default")))
#endif

typedef const char* (*GenerateUniqueIdCallback)();

static GenerateUniqueIdCallback generateUniqueId = nullptr;

CPI_EXPORT void CrossPlatform_Init(GenerateUniqueIdCallback callback)
{
    generateUniqueId = callback;
}
