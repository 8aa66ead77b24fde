// Stand-in for the licence key's library (the hardware key's client API). No key is attached to
// this machine, so every read and write is refused with "unit not found"; cleanup has nothing to
// release.
internal static unsafe partial class Module1
{
    private const int SP_UNIT_NOT_FOUND = 3;

    internal static int RNBOsproRead(ushort address, ushort* data)
    {
        return SP_UNIT_NOT_FOUND;
    }

    internal static int RNBOsproWrite(ushort address, ushort data)
    {
        return SP_UNIT_NOT_FOUND;
    }

    internal static void RNBOsproCleanup()
    {
    }
}
