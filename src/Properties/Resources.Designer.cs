// Resources of the program: blank placeholder images (Properties/Resources.resx, Resources/*.png)
// until the real art is drawn.
namespace Reception.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Reception.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap Exit
        {
            get { return (Bitmap)ResourceManager.GetObject("Exit", Culture); }
        }

        internal static Bitmap Lock
        {
            get { return (Bitmap)ResourceManager.GetObject("Lock", Culture); }
        }

        internal static Bitmap backup
        {
            get { return (Bitmap)ResourceManager.GetObject("backup", Culture); }
        }

        internal static Bitmap Report_Mali
        {
            get { return (Bitmap)ResourceManager.GetObject("Report_Mali", Culture); }
        }

        internal static Bitmap report_patient
        {
            get { return (Bitmap)ResourceManager.GetObject("report_patient", Culture); }
        }

        internal static Bitmap lab_report
        {
            get { return (Bitmap)ResourceManager.GetObject("lab_report", Culture); }
        }

        internal static Bitmap recept_bimar
        {
            get { return (Bitmap)ResourceManager.GetObject("recept_bimar", Culture); }
        }

        internal static Bitmap price
        {
            get { return (Bitmap)ResourceManager.GetObject("price", Culture); }
        }

        internal static Bitmap patient
        {
            get { return (Bitmap)ResourceManager.GetObject("patient", Culture); }
        }

        internal static Bitmap reception
        {
            get { return (Bitmap)ResourceManager.GetObject("reception", Culture); }
        }

        internal static Bitmap sampler
        {
            get { return (Bitmap)ResourceManager.GetObject("sampler", Culture); }
        }

        internal static Bitmap doctor
        {
            get { return (Bitmap)ResourceManager.GetObject("doctor", Culture); }
        }

        internal static Bitmap Header
        {
            get { return (Bitmap)ResourceManager.GetObject("Header", Culture); }
        }

        internal static Bitmap search_head
        {
            get { return (Bitmap)ResourceManager.GetObject("search_head", Culture); }
        }

        internal static Bitmap search
        {
            get { return (Bitmap)ResourceManager.GetObject("search", Culture); }
        }
    }
}
