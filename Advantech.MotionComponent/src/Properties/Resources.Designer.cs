// Strongly typed access to Properties/Resources.resx: the keypad button images NumKeypad swaps
// on mouse down and up (blank placeholders).
namespace Advantech.MotionComponent.Properties
{
    using System.Drawing;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Advantech.MotionComponent.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap Button1 { get { return (Bitmap)ResourceManager.GetObject("Button1"); } }
        internal static Bitmap Button2 { get { return (Bitmap)ResourceManager.GetObject("Button2"); } }
        internal static Bitmap Button3 { get { return (Bitmap)ResourceManager.GetObject("Button3"); } }
        internal static Bitmap Button4 { get { return (Bitmap)ResourceManager.GetObject("Button4"); } }
        internal static Bitmap Button5 { get { return (Bitmap)ResourceManager.GetObject("Button5"); } }
        internal static Bitmap Button6 { get { return (Bitmap)ResourceManager.GetObject("Button6"); } }
        internal static Bitmap Button10 { get { return (Bitmap)ResourceManager.GetObject("Button10"); } }
    }
}
