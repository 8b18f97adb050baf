// SKELETON: stand-in for the controller board; replaced by the real stand-in.
namespace Stubs
{
    public static class ControllerStandIn
    {
        /// <summary>Carousel lowered (crucibles on the balance at Position).</summary>
        public static bool CarouselDown;
        /// <summary>Lids lowered onto the crucibles.</summary>
        public static bool LidsDown;
        /// <summary>Carousel position 1..20, 0 unknown.</summary>
        public static int Position;
        /// <summary>Furnace temperature, °C.</summary>
        public static double Temperature = 25;

        public static void Run(string path) { }
    }
}
