/*
 * ExpressionDLL.c - a plain stand-in for the native console engine ExpressionDLL.dll.
 *
 * The real engine is a host that can't be had. This file only lets the project's code run: it has every
 * export that VirtualExpression's CExpressionNativeMethods declares, with the same undecorated name and C signature
 * (cdecl, ANSI strings, 4-byte BOOL). It creates a console handle, keeps the handle, the touch-screen
 * window and the callback pointers it is given, and answers success. It runs no console and renders
 * nothing. Its one call back is the console's state at power-on: when the startup resumes, the long
 * callback gets each response id that VirtualExpression maps (0 to E_EXPRESSION_RESPONSE_FADER_MONO, 278) once, with
 * data 0 (lamps off, rings dark, faders down), so that the surface enables its controls.
 *
 * Here:    gcc -shared -fPIC -o ExpressionDLL.dll ExpressionDLL.c   (the tests project does this on build)
 * Windows: gcc -shared -o ExpressionDLL.dll ExpressionDLL.c         (MinGW), or
 *          cl /LD ExpressionDLL.c                                    (MSVC developer prompt)
 */
#include <stdint.h>

#ifdef _WIN32
#define EXPORT __declspec(dllexport)
#define CALLBACK_CONV __stdcall
#else
#define EXPORT __attribute__((visibility("default")))
#define CALLBACK_CONV
#endif

typedef int32_t BOOL32;

/* The callback types of VCommonConsoleLib's ICallbackFunctions.cs; managed delegates are called as __stdcall on 32-bit Windows. */
typedef BOOL32 (CALLBACK_CONV *CallbackFnByte)(uint8_t data, int32_t index);
typedef BOOL32 (CALLBACK_CONV *CallbackFnWord)(int16_t data, int32_t index);
typedef BOOL32 (CALLBACK_CONV *CallbackFnLong)(int32_t data, int32_t index);
typedef BOOL32 (CALLBACK_CONV *CallbackFnBlock)(uint8_t *data, uint16_t dataLen, int32_t index);
typedef BOOL32 (CALLBACK_CONV *CallbackFnStatus)(int32_t index);
typedef BOOL32 (CALLBACK_CONV *CallbackFnStringEx)(uint32_t hcaClass, uint32_t stateVariable, uint32_t index, const char *data);
typedef BOOL32 (CALLBACK_CONV *CallbackFnString)(const char *data, int32_t index);
typedef BOOL32 (CALLBACK_CONV *CallbackFnExByte)(uint8_t ledType, uint8_t data, int32_t index);
typedef BOOL32 (CALLBACK_CONV *CallbackFnUInt16Ex)(uint32_t hcaClass, uint32_t stateVariable, uint32_t index, uint16_t data, uint32_t extendedData);

/* The last handle given out, the instance in use and the touch-screen window. */
static uint64_t m_hLastInstance = 0;
static uint64_t m_hConsoleInstance = 0;
static void *m_hTouchscreenWnd = 0;

/* The callbacks of vSetupVirtualCallbacksSimple. */
static CallbackFnLong m_pfnUlong = 0;
static CallbackFnString m_pfnSimpleString = 0;

/* The callbacks of vSetupCallbacksHCA2KToVirtualMHxD. */
static CallbackFnByte m_pfnByte = 0;
static CallbackFnWord m_pfnWord = 0;
static CallbackFnWord m_pfnLevelWord = 0;
static CallbackFnWord m_pfnEncoderWord = 0;
static CallbackFnString m_pfnString = 0;
static CallbackFnExByte m_pfnEncoderLed = 0;
static CallbackFnLong m_pfnEncoderSegmentLeds = 0;
static CallbackFnBlock m_pfnBlock = 0;
static CallbackFnStatus m_pfnStatus = 0;
static CallbackFnStringEx m_pfnStringEx = 0;
static CallbackFnUInt16Ex m_pfnUInt16Ex = 0;

/* The last response id of VirtualExpression's EExpressionResponseID that maps to a control (E_EXPRESSION_RESPONSE_FADER_MONO). */
#define RESPONSE_ID_LAST 278

/* Writes a new non-zero handle; 0 means success. */
EXPORT uint16_t CreateVirtualConsoleInstance(uint64_t *phInstance, int32_t consoleType)
{
    (void)consoleType;
    *phInstance = ++m_hLastInstance;
    return 0;
}

EXPORT uint16_t vSetConsoleInstance(uint64_t hConsoleInstance)
{
    m_hConsoleInstance = hConsoleInstance;
    return 0;
}

EXPORT uint16_t SetupVirtualConsoleInstance(uint64_t hInstance)
{
    (void)hInstance;
    return 0;
}

EXPORT uint16_t errWaitForObjectsReady(uint64_t hConsoleInstance)
{
    (void)hConsoleInstance;
    return 0;
}

/* Reports the console's state at power-on through the long callback: every response id, with data 0. */
EXPORT uint16_t errResumeConsoleInstanceStartup(uint64_t hConsoleInstance)
{
    int32_t nIndex;
    (void)hConsoleInstance;
    for (nIndex = 0; (m_pfnUlong != 0) && (nIndex <= RESPONSE_ID_LAST); nIndex++)
    {
        m_pfnUlong(0, nIndex);
    }
    return 0;
}

/* Accepts the window the touch screen would be shown in. */
EXPORT uint16_t SetupTouchscreen(void *hMainWindow)
{
    m_hTouchscreenWnd = hMainWindow;
    return 0;
}

EXPORT BOOL32 bSendHardwareEvent(int32_t hardwareId, int32_t ulData)
{
    (void)hardwareId;
    (void)ulData;
    return 1;
}

EXPORT void vSetupVirtualCallbacksSimple(uint64_t hConsoleInstance, CallbackFnLong pfnUlong, CallbackFnString pfnString)
{
    (void)hConsoleInstance;
    m_pfnUlong = pfnUlong;
    m_pfnSimpleString = pfnString;
}

EXPORT BOOL32 SendKeypressMessage(const char *name, char data)
{
    (void)name;
    (void)data;
    return 1;
}

EXPORT BOOL32 SendSwitchMessage(const char *name, BOOL32 data)
{
    (void)name;
    (void)data;
    return 1;
}

/* 0 is DB_ERR_SUCCESS. */
EXPORT int32_t Export(const char *sExportFilename)
{
    (void)sExportFilename;
    return 0;
}

EXPORT void vSetupCallbacksHCA2KToVirtualMHxD(uint64_t hConsoleInstance, CallbackFnByte pfnByte, CallbackFnWord pfnWord,
    CallbackFnWord pfnLevelWord, CallbackFnWord pfnEncoderWord, CallbackFnString pfnString, CallbackFnExByte pfnEncoderLed,
    CallbackFnLong pfnEncoderSegmentLeds, CallbackFnBlock pfnBlock, CallbackFnStatus pfnStatus,
    CallbackFnStringEx pfnStringEx, CallbackFnUInt16Ex pfnUInt16Ex)
{
    (void)hConsoleInstance;
    m_pfnByte = pfnByte;
    m_pfnWord = pfnWord;
    m_pfnLevelWord = pfnLevelWord;
    m_pfnEncoderWord = pfnEncoderWord;
    m_pfnString = pfnString;
    m_pfnEncoderLed = pfnEncoderLed;
    m_pfnEncoderSegmentLeds = pfnEncoderSegmentLeds;
    m_pfnBlock = pfnBlock;
    m_pfnStatus = pfnStatus;
    m_pfnStringEx = pfnStringEx;
    m_pfnUInt16Ex = pfnUInt16Ex;
}

EXPORT BOOL32 SendStringInner(const char *sObjectNameANSI, const char *sInnerObjectNameANSI, int32_t nDestSv, const char *sValue)
{
    (void)sObjectNameANSI;
    (void)sInnerObjectNameANSI;
    (void)nDestSv;
    (void)sValue;
    return 1;
}

EXPORT BOOL32 SendUWordInner(const char *sObjectNameANSI, const char *sInnerObjectNameANSI, int32_t nDestSv,
    uint16_t nValue, uint32_t extendedValue)
{
    (void)sObjectNameANSI;
    (void)sInnerObjectNameANSI;
    (void)nDestSv;
    (void)nValue;
    (void)extendedValue;
    return 1;
}

EXPORT void SetValueUByte(const char *objectName, uint16_t svId, uint8_t newValue)
{
    (void)objectName;
    (void)svId;
    (void)newValue;
}

EXPORT void SetValueULong(const char *objectName, uint16_t svId, uint32_t newValue)
{
    (void)objectName;
    (void)svId;
    (void)newValue;
}

EXPORT void SetValueUWord(const char *objectName, uint16_t svId, uint16_t newValue)
{
    (void)objectName;
    (void)svId;
    (void)newValue;
}

EXPORT BOOL32 ResetConsole(int32_t nResetScope)
{
    (void)nResetScope;
    return 1;
}
