// Stand-in for the Win32 kernel calls the program makes (kernel32: last error, environment,
// MoveFileW/DeleteFileW, critical sections): files and environment go to .NET, a critical
// section is a monitor whose lock object sits behind a GCHandle in the section.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

internal static unsafe partial class Module1
{
    private const uint ERROR_FILE_NOT_FOUND = 2;
    private const uint ERROR_ACCESS_DENIED = 5;
    private const uint ERROR_ALREADY_EXISTS = 183;
    private const uint ERROR_ENVVAR_NOT_FOUND = 203;

    [ThreadStatic] private static uint lastError;

    internal static uint GetLastError() => lastError;

    internal static void SetLastError(uint dwErrCode) => lastError = dwErrCode;

    internal static uint GetEnvironmentVariableW(ushort* lpName, ushort* lpBuffer, uint nSize)
    {
        string value = Environment.GetEnvironmentVariable(new string((char*)lpName));
        if (value == null)
        {
            SetLastError(ERROR_ENVVAR_NOT_FOUND);
            return 0;
        }
        // Too small a buffer gets the size needed, terminator included, and is left untouched.
        if (nSize <= (uint)value.Length)
            return (uint)value.Length + 1;
        for (int i = 0; i < value.Length; ++i)
            lpBuffer[i] = value[i];
        lpBuffer[value.Length] = 0;
        return (uint)value.Length;
    }

    internal static int MoveFileW(ushort* lpExistingFileName, ushort* lpNewFileName)
    {
        string from = new string((char*)lpExistingFileName), to = new string((char*)lpNewFileName);
        if (!File.Exists(from) && !Directory.Exists(from))
            return FileFailure(ERROR_FILE_NOT_FOUND);
        if (File.Exists(to) || Directory.Exists(to))
            return FileFailure(ERROR_ALREADY_EXISTS);
        // Any IOException becomes ERROR_ACCESS_DENIED here, including a missing destination
        // folder. A missing source is always ERROR_FILE_NOT_FOUND. Win32 MoveFileW reports
        // ERROR_PATH_NOT_FOUND or a sharing error in such cases.
        try
        {
            if (Directory.Exists(from))
                Directory.Move(from, to);
            else
                File.Move(from, to);
            return 1;
        }
        catch (IOException)
        {
            return FileFailure(ERROR_ACCESS_DENIED);
        }
        catch (UnauthorizedAccessException)
        {
            return FileFailure(ERROR_ACCESS_DENIED);
        }
    }

    internal static int DeleteFileW(ushort* lpFileName)
    {
        string path = new string((char*)lpFileName);
        if (!File.Exists(path))
            return FileFailure(Directory.Exists(path) ? ERROR_ACCESS_DENIED : ERROR_FILE_NOT_FOUND);
        try
        {
            File.Delete(path);
            return 1;
        }
        catch (IOException)
        {
            return FileFailure(ERROR_ACCESS_DENIED);
        }
        catch (UnauthorizedAccessException)
        {
            return FileFailure(ERROR_ACCESS_DENIED);
        }
    }

    private static int FileFailure(uint error)
    {
        SetLastError(error);
        return 0;
    }

    internal static int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* lpCriticalSection, uint dwSpinCount)
    {
        *lpCriticalSection = default;
        lpCriticalSection->SpinCount = dwSpinCount;
        // The spin count is stored but never used, and the section waits on a .NET monitor.
        // OwningThread holds the managed thread id, where Windows stores the Win32 thread id.
        // LockCount is never updated.
        lpCriticalSection->LockSemaphore = (int)GCHandle.ToIntPtr(GCHandle.Alloc(new object()));
        return 1;
    }

    internal static void EnterCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
    {
        Monitor.Enter(GCHandle.FromIntPtr(new IntPtr(lpCriticalSection->LockSemaphore)).Target);
        ++lpCriticalSection->RecursionCount;
        lpCriticalSection->OwningThread = Thread.CurrentThread.ManagedThreadId;
    }

    internal static void LeaveCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
    {
        if (--lpCriticalSection->RecursionCount == 0)
            lpCriticalSection->OwningThread = 0;
        Monitor.Exit(GCHandle.FromIntPtr(new IntPtr(lpCriticalSection->LockSemaphore)).Target);
    }

    internal static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
    {
        if (lpCriticalSection->LockSemaphore != 0)
            GCHandle.FromIntPtr(new IntPtr(lpCriticalSection->LockSemaphore)).Free();
        *lpCriticalSection = default;
    }
}
