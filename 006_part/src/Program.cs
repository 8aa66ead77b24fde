using System;

// The program's start. Reduced for now to the licence check: the key stand-in refuses, so the
// program reports that no licence key was found and exits with 1.

internal static unsafe partial class Module1
{
    internal static int Main(string[] args)
    {
        ModuleWrapper* wrapper = ModuleWrapperConstruct((ModuleWrapper*)malloc((uint)sizeof(ModuleWrapper)));
        if (ModuleWrapperCheck(wrapper) == 0)
        {
            for (int i = 0; i < StringArrayGetSize(&wrapper->m_text); ++i)
                Console.WriteLine(new string((char*)GetAt(&wrapper->m_text, i)->m_pszData));
            return 1;
        }
        return 0;
    }
}
