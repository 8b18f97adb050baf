// SKELETON: stand-in for the Zelio; replaced by the real stand-in.
namespace Stubs
{
    public static class ZelioStandIn
    {
        public static void Run(string path) { }
    }
}
