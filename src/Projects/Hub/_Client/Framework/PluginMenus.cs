namespace Renladex.VPM.Client.ClientFrameWork
{
    using MYOB.CSSInterface;
    using Janus.Windows.UI.CommandBars;

    /// <summary>
    /// The plugin menus.
    /// </summary>
    public class PluginMenus : System.Collections.CollectionBase
    {
        /// <summary>
        /// The _css menu item.
        /// </summary>
        private CSSMenuItem _cssMenuItem;

        #region Public Methods

        /// <summary>
        /// Adds the menu.
        /// </summary>
        /// <param name="mnuMain">The mnu main.</param>
        /// <param name="menuItem">The menu item.</param>
        /// <param name="menus">The menus.</param>
        /// <param name="callBack">The call back.</param>
        /// <param name="menusTable">The menus table.</param>
        /// <param name="menusChangedCallback">The menus changed callback.</param>
        public void AddMenu(
            ref UICommand mnuMain,
            ref CSSMenuItem menuItem,
            CSSMenus menus,
            CommandEventHandler callBack,
            System.Collections.Hashtable menusTable,
            CSSMenu.ChangedEventHandler menusChangedCallback)
        {
            UICommand aCommand = null;
            this._cssMenuItem = menuItem;

            #region Add Menus

            if (mnuMain.Commands.Contains(menuItem.Key) == false)
            {
                if (menuItem.Type == CSSMenuItem.MenuItemType.miSeparator)
                {
                    mnuMain.Commands.Insert(menuItem.Position, new UICommand(string.Empty, string.Empty, CommandType.Separator));
                }
                else
                {
                    aCommand = new UICommand(menuItem.Key);
                    mnuMain.Commands.Insert(menuItem.Position, aCommand);
                    aCommand.Commands.Clear();

                    UICommand dCommand = aCommand;

                    dCommand.Text = menuItem.Caption;

                    if (menuItem.Type == CSSMenuItem.MenuItemType.miMenuItem)
                    {
                        dCommand.Shortcut = menuItem.Shortcut;
                        dCommand.Visible = (Janus.Windows.UI.InheritableBoolean)(menuItem.Visible ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False);
                        dCommand.Enabled = (Janus.Windows.UI.InheritableBoolean)(menuItem.Enabled ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False);
                        MenuDelegate mtemp = new MenuDelegate(menus.PluginMenuClicked);
                        dCommand.Tag = mtemp;
                        mnuMain.Commands[menuItem.Key].Click += callBack;

                        #region Add menu Items to Menu Collection

                        CSSMenu menu = new CSSMenu();
                        CSSMenu cssMenu = menu;

                        cssMenu.Key = menuItem.Key;

                        if (aCommand.Text != null)
                        {
                            cssMenu.Text = aCommand.Text;
                        }
                        else
                        {
                            cssMenu.Text = string.Empty;
                        }

                        cssMenu.Visible = (aCommand.Visible) != 0;
                        cssMenu.Enabled = (aCommand.Enabled) != 0;
                        cssMenu.Image = (System.Drawing.Image)aCommand.Image;
                        cssMenu.Command = aCommand;
                        cssMenu.MenuItem = menuItem;
                        cssMenu.Changed += menusChangedCallback;
                        cssMenu = null;

                        if (menusTable.Contains(menus.ProductName))
                        {
                            Microsoft.VisualBasic.Collection cssMenuCollection;
                            cssMenuCollection = (Microsoft.VisualBasic.Collection)menusTable[menus.ProductName];
                            cssMenuCollection.Add(menu);
                        }
                        else
                        {
                            Microsoft.VisualBasic.Collection cssMenuCollection = new Microsoft.VisualBasic.Collection();

                            cssMenuCollection.Add(menu);
                            menusTable.Add(menus.ProductName, cssMenuCollection);
                        }

                        #endregion Add menu Items to Menu Collection
                    }

                    dCommand = null;

                    #endregion Add Menus
                }
            }
            else
            {
                if (menuItem.Type == CSSMenuItem.MenuItemType.miPopUp)
                {
                    aCommand = mnuMain.Commands[menuItem.Key];
                }
            }

            foreach (CSSMenuItem menuItemTemp in menuItem)
            {
                CSSMenuItem childItem = menuItemTemp;
                PluginMenus temp = new PluginMenus();
                temp.AddMenu(ref aCommand, ref childItem, menus, callBack, menusTable, menusChangedCallback);
            }
        }

        /// <summary>
        /// Deletes the menu.
        /// </summary>
        /// <param name="Menu">The menu.</param>
        /// <param name="MenuItem">The menu item.</param>
        /// <param name="Menus">The menus.</param>
        /// <param name="callBack">The call back.</param>
        public void DeleteMenu(ref UICommand Menu, CSSMenuItem MenuItem, CSSMenus Menus, CommandEventHandler callBack)
        {
            foreach (CSSMenuItem menuChild in MenuItem)
            {
                try
                {
                    UICommand aCommand = Menu.Commands[MenuItem.Key];

                    PluginMenus temp = new PluginMenus();
                    temp.DeleteMenu(ref aCommand, menuChild, Menus, callBack);
                }
                catch (System.Exception)
                {
                }
            }

            if (Menu.Commands.Contains(MenuItem.Key))
            {
                if (Menu.Commands[MenuItem.Key].Commands.Count == 0)
                {
                    Menu.Commands[MenuItem.Key].Click -= callBack;
                    Menu.Commands.Remove(Menu.Commands[MenuItem.Key]);
                }
            }
        }

        #endregion Public Methods
    }
}
