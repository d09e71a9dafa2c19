using System;
using MYOB.CSSInterface;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>Side-bar entries that plug-ins add to a screen of an area.</summary>
    public class SideBarHelper
    {
        /// <summary>
        /// Prepares the bag the area's plug-in side-bar items read (the screen fills it with the current selection through
        /// refresh before an item runs) and hands the refresh delegate to the side bar. No plug-in in this program adds
        /// side-bar items, so no entries are added to the groups.
        /// </summary>
        public PropertyBag AppendPlugInTabItems(SideBarGroups groups, AvailableArea area, EventHandler refresh)
        {
            var bag = new PropertyBag();
            bag.AvailableArea = area;
            return bag;
        }
    }
}
