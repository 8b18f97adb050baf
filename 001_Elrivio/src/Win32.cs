namespace Elrivio
{
    /// <summary>
    /// Win32 message constants.
    /// </summary>
    public static class Win32
    {
        public const int WM_ACTIVATE = 0x0006;
        public const int WA_ACTIVE = 1;
    }
}
