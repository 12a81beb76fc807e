using System.Drawing;
using System.Resources;

namespace Common
{
    /// <summary>
    /// The images of Common's own controls (Resource1.resx).
    /// </summary>
    public class Resource1
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null) resourceMan = new ResourceManager("Common.Resource1", typeof(Resource1).Assembly);
                return resourceMan;
            }
        }

        public static Bitmap BtnComboBoxDark_png
        {
            get { return (Bitmap)ResourceManager.GetObject("BtnComboBoxDark_png"); }
        }

        public static Bitmap BtnComboBoxLight
        {
            get { return (Bitmap)ResourceManager.GetObject("BtnComboBoxLight"); }
        }
    }
}
