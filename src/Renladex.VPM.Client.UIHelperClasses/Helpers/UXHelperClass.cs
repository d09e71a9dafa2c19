using System.Collections.Generic;
using System.Drawing;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>The look of the main window: the icons of the standard toolbar buttons, by index (0 home, 1 contacts,
    /// 2 to do, 3 reports, 9 job manager, 10 practice manager, 11 help, 12 Practice Online).</summary>
    public static class UXHelperClass
    {
        private const int ToolBarButtonImageCount = 13;

        private static IList<Image> _toolBarButtonImageList;

        /// <summary>The toolbar button icons; built on first use if <see cref="Init"/> has not run.</summary>
        public static IList<Image> ToolBarButtonImageList
        {
            get
            {
                if (_toolBarButtonImageList == null)
                    Init();
                return _toolBarButtonImageList;
            }
        }

        /// <summary>Builds the toolbar icons. No artwork ships with the program, so each is a blank placeholder.</summary>
        public static void Init()
        {
            var images = new List<Image>();
            for (var i = 0; i < ToolBarButtonImageCount; i++)
                images.Add(new Bitmap(32, 32));
            _toolBarButtonImageList = images;
        }
    }
}
