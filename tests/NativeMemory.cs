// Native objects and strings for the 006 tests, from the C runtime stand-in's low heap, as the program's are.
internal static unsafe class NativeMemory
{
    internal static T* New<T>() where T : unmanaged
    {
        T* p = (T*)Module1.malloc((uint)sizeof(T));
        Module1.memset(p, 0, (uint)sizeof(T));
        return p;
    }

    internal static void SetText(ushort* field, string text)
    {
        for (int i = 0; i < text.Length; ++i)
            field[i] = text[i];
        field[text.Length] = 0;
    }

    internal static ushort* Native(string text)
    {
        ushort* p = (ushort*)Module1.malloc((uint)(text.Length + 1) * 2);
        SetText(p, text);
        return p;
    }
}
