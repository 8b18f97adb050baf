// SKELETON: stand-in for the Balance; replaced by the real stand-in.
namespace Stubs
{
    public static class BalanceStandIn
    {
        public static void Run(string path) { }
    }
}
