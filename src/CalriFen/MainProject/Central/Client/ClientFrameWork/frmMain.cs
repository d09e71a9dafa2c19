using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;
using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Tab;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.Exceptions;
using CommandType = Janus.Windows.UI.CommandBars.CommandType;

namespace Renladex.VPM.Client.ClientFrameWork
{
  public partial class frmMain : Form
  {
    /// <summary>
    ///   Populate the Maintenance Menu from the contents of the LocalSettings.MaintenanceList Table
    ///   If only the main parent is passed in during recursion then the resulting table doesn't have all
    ///   the children menus for some reason, so we need to to pass parent in with the current parent's id
    ///   This function is recursive...
    /// </summary>
    /// <remarks></remarks>
    public void PopulateMaintenanceMenu(UICommand ParentMenu = null)
    {
      var bAddMenu = false;
      int intParentMaintenanceId = 0;
      var cmMaintenance = mnuMain.Commands["mnuMaintenance"];
      if (ParentMenu != null) { ParentMenu.Commands.Clear(); }
      if (LocalSettings.MaintenanceList != null && LocalSettings.MaintenanceList.Rows.Count > 0) {
        if (ParentMenu != null) {
          intParentMaintenanceId = Conversions.ToInteger(((DataRowView)ParentMenu.Tag)["MaintenanceId"]);
        }
        else {
          cmMaintenance.Commands.Clear();
        }

        try {
          var objMenuMaintenanceView = new DataView(LocalSettings.MaintenanceList, "IsNull(ParentId,'0')=" + intParentMaintenanceId.ToString(), "Description Desc", DataViewRowState.CurrentRows);
          objMenuMaintenanceView.Sort = "Description";
          foreach (DataRowView drvMenu in objMenuMaintenanceView) {
            if (Conversions.ToBoolean(drvMenu["IsCore"])) {
              bAddMenu = true;
              var cmSubMenu = new UICommand(Conversions.ToString(drvMenu["Key"]), ReplaceText(Conversions.ToString(drvMenu["Description"])));
              cmSubMenu.Tag = drvMenu;
              switch (drvMenu["Key"].ToString()) {
                case "UserDefined-ScreenText": {
                  if (Operators.ConditionalCompareObjectEqual(UIHelperClass.NZ(((Hashtable)LocalSettings.ConfigurationTable)["Screen Text"], 0), 0, false)) {
                    bAddMenu = false;
                  }
                  break;
                }
                case "ThirdPartyApps": {
                  if (Operators.ConditionalCompareObjectEqual(UIHelperClass.NZ(((Hashtable)LocalSettings.ConfigurationTable)["ThirdPartyApps"], 0), 0, false)) {
                    bAddMenu = false;
                  }
                  break;
                }
              }

              if (bAddMenu) {
                if (ParentMenu == null) {
                  cmMaintenance.Commands.Add(cmSubMenu);                  
                  cmMaintenance.Commands[cmSubMenu.Key].Click += OnMnuMaintenanceClicked;
                }
                else {
                  ParentMenu.Commands.Add(cmSubMenu);
                  ParentMenu.Commands[cmSubMenu.Key].Click += OnMnuMaintenanceClicked;
                }
              }

              PopulateMaintenanceMenu(cmSubMenu);
            }
          }
        }
        catch (Exception) {
        }
      }
    }


    /// <summary>
    /// replace text according to Screen Text Mappings
    /// </summary>
    /// <param name="sText"> text to be mapped</param>
    /// <returns>Text according to user-defined screen text mappings</returns>
    /// <remarks></remarks>
    private string ReplaceText(string sText)
    {
      DataRow[] drFilter;
      DataTable dt = LocalSettings.ScreenText;

      drFilter = dt.Select("ResourceFile = 'Forms' AND CentralValue = '" + (sText ?? "").Replace("'", "''") + "'");
      if (drFilter.GetUpperBound(0) > -1 && UIHelperClass.NZ(drFilter[0]["NewValue"], "") != "") {
        return Conversions.ToString(drFilter[0]["NewValue"]);
      }
      else {
        return sText;
      }
    }



    internal void CloseAllTabs(System.ComponentModel.CancelEventArgs e)
    {
      if (_ColSideBarGroups.Count > 0) {
        //Close the TabPages
        var tabPageList = new List<ICSSDisplayMainArea>();

        foreach (SideBarGroups tabPage in _ColSideBarGroups) {
          ICSSDisplayMainArea displayMainArea = tabPage.Form as ICSSDisplayMainArea;
          if (displayMainArea != null) {
            tabPageList.Add(displayMainArea);
          }
        }

        foreach (ICSSDisplayMainArea displayMainArea in tabPageList) {
          try {
            CSSCancelEventArgs closeArgs = new CSSCancelEventArgs(CSSCancelEventArgs.FormCloseType.CloseAll);
            displayMainArea.CloseForm(this, closeArgs);
            if (closeArgs.Cancel) {
              e.Cancel = true;
              return;
            }

            Form form = displayMainArea as Form;
            if (form != null) {
              form.Close();
            }
          }
          catch (AbortExit) {
            throw;
          }
          catch (Exception ex) {
            if (ex.InnerException != null && ex.InnerException.GetType() == typeof(AbortExit)) {
              throw ex.InnerException;
            }
            else {
              Interaction.MsgBox("Failed to close tab\r\n\r\n" + ex.ToString(), MsgBoxStyle.OkOnly);
            }
          }
        }

        ClearSideBar();

        tabPageList.Clear();
        tabPageList = null;
      }
    }

    private void RegisterChildForm(SideBarGroups SideBar)
    {
      StartFormUpdate();
      ClearSideBar();
      _InitialiseGroups = true;
      SetupTopTaskBar(SideBar);
      foreach (SideBarGroup item in SideBar) {
        if (item.IsChildEnabled) {
          item.Changed -= SideBarItemChanged; item.Changed += SideBarItemChanged;
          var groupItem = mainSideBar.AddTaskGroup(item.Name.ToUpper());
          var grp = groupItem;
          if (item.RefreshPropertyBagDelegate != null) {
            grp.Tag = item.RefreshPropertyBagDelegate;
          }
          else {
            grp.Tag = item;
          }

          grp.Enabled = item.Enabled;
          grp.Visible = item.Visible;
          try {
            grp.Key = LocalSettings.VPMRSForms.GetString("Global.SideBarGroup.Key") + " " + SideBar.Title + " " + item.Name ;
          }
          catch (Exception) {
            //In case the common name is not unique
          }
          grp.Expanded = UIHelperClass.RestoreIsGroupExpanded(grp.Key);

          foreach (SideBarItem child in item) {
            var ebi = new ExplorerBarItem();
            ebi.Key = child.Key;
            ebi.Text = child.Name;
            ebi.Tag = child;
            ebi.Enabled = child.Enabled;
            ebi.Visible = child.Visible;
            ebi.Indent = 16;
            grp.Items.Add((ExplorerBarItem)ebi);
            child.Changed -= SideBarItemChanged; child.Changed += SideBarItemChanged;
          }

          grp = null;
        }
      }

      //add the commands
      _InitialiseGroups = false;
      if (LocalSettings.EmployeeID != 0)
      {
        CreateMenusAndToolbars();
      }

      UICommand objMenuCommand;
      if (SideBar.Menus != null) {
        foreach (CSSLocalMenu menu in SideBar.Menus) {
          if (mnuMain.Commands.Contains(menu.Key)) {
            objMenuCommand = mnuMain.Commands[menu.Key];
          }
          else {
            objMenuCommand = new UICommand(menu.Key);
            mnuMain.Commands.Add(objMenuCommand);
          }

          menu.CallBack = SideBar.MenuCallback;
          UICommand objMenuCommand1 = objMenuCommand;
          objMenuCommand1.Text = menu.Text;
          objMenuCommand1.Image = (Image)menu.Image;
          objMenuCommand1.Shortcut = (Shortcut)menu.Shortcut;
          objMenuCommand1.Visible = (InheritableBoolean)(-(menu.Visible ? 1 : 0));
          objMenuCommand1.Enabled = (InheritableBoolean)(-(menu.Enabled ? 1 : 0));
          objMenuCommand1.Tag = menu;
          //Do not allow our wonderful IntelliSense to putting the Fully
          //Qualified name for the commandevent handler in as this will
          //not work for users of compiled cssclient.exe due to a bug in the Janus.
          objMenuCommand1.Click -= OnMnuLocalFormMenuClicked; objMenuCommand1.Click += OnMnuLocalFormMenuClicked;
          objMenuCommand1 = null;

          //and any sub menus
          menu.Changed -= LocalMenuChanged; menu.Changed += LocalMenuChanged;
          menu.Command = objMenuCommand;

          foreach (CSSLocalMenu subMenu in menu) {
            AddLocalMenu(subMenu, objMenuCommand, SideBar.MenuCallback);
          }
        }

        SideBar.Form.Tag = SideBar.Menus;
      }
      EndFormUpdate();
    }


    private void AddLocalMenu(CSSLocalMenu menu, UICommand command, MenuDelegate callback)
    {
      UICommand objMenuCommand;
      if (command.Commands.Contains(menu.Key)) {
        objMenuCommand = command.Commands[menu.Key];
      }
      else {
        objMenuCommand = new UICommand(menu.Key);
        command.Commands.Add(objMenuCommand);
      }

      menu.CallBack = callback;
      UICommand objMenuCommand1 = objMenuCommand;
      objMenuCommand1.Text = menu.Text;
      objMenuCommand1.Image = (Image)menu.Image;
      objMenuCommand1.Shortcut = (Shortcut)menu.Shortcut;
      objMenuCommand1.Visible = (InheritableBoolean)(-(menu.Visible ? 1 : 0));
      objMenuCommand1.Enabled = (InheritableBoolean)(-(menu.Enabled ? 1 : 0));
      objMenuCommand1.Tag = menu;
      objMenuCommand1.Click -= OnMnuLocalFormMenuClicked; objMenuCommand1.Click += OnMnuLocalFormMenuClicked;
      objMenuCommand1 = null;

      //and any sub menus
      menu.Changed -= LocalMenuChanged; menu.Changed += LocalMenuChanged;
      menu.Command = objMenuCommand;

      foreach (CSSLocalMenu subMenu in menu)
      {
        AddLocalMenu(subMenu, objMenuCommand, callback);
      }
    }

    private void LocalMenuChanged(object sender, EventArgs e)
    {
      var menuItem = sender as CSSLocalMenu;
      if (menuItem != null) {
        //update the command
        var objMenuCommand = menuItem.Command as UICommand;
        if (objMenuCommand != null) {
          var objMenu = objMenuCommand;
          objMenu.Text = menuItem.Text;
          objMenu.Shortcut = (Shortcut)menuItem.Shortcut;
          objMenu.Visible = (InheritableBoolean)(-(menuItem.Visible ? 1 : 0));
          objMenu.Enabled = (InheritableBoolean)(-(menuItem.Enabled ? 1 : 0));
          if (menuItem.Image == null)
          {
            objMenu.Image = (Image)LocalSettings.ImageList.Images[menuItem.ImageIndex];
          }
          else
          {
            objMenu.Image = (Image)menuItem.Image;
          }
          
          objMenu = null;
        }
      }
    }

    protected void OnMnuLocalFormMenuClicked(object Sender, CommandEventArgs e)
    {
      var objMenuItem = e.Command.Tag as CSSLocalMenu;
      if (objMenuItem != null)
      {
        MenuEventArgs evtA;
        MenuDelegate callback = objMenuItem.CallBack;
        evtA = new MenuEventArgs(e.Command.Key);
        callback(RuntimeHelpers.GetObjectValue(Sender), evtA);
      }
    }


    private void SideBarItemChanged(object sender, SideBarChangeArgs e)
    {
      var currentSideBarGroup = CurrentSideBarGroups;
      
      if (currentSideBarGroup.ExportSideBarItem != null)
      {
        mainSideBar.ExportButton.Enabled = currentSideBarGroup.ExportSideBarItem.Enabled;
      }

      if (currentSideBarGroup.RefreshSideBarItem != null)
      {
        mainSideBar.RefreshButton.Enabled = currentSideBarGroup.RefreshSideBarItem.Enabled;
      }

      if (currentSideBarGroup.PrintSideBarItem != null)
      {
        mainSideBar.PrintButton.Enabled = currentSideBarGroup.PrintSideBarItem.Enabled;
      }

      foreach (ExplorerBarGroup group in TaskBar.Groups) {
        if (group.Tag == sender) {
          var sidebarGroup = (SideBarGroup)sender;
          group.Text = sidebarGroup.Name.ToUpper();
          group.Visible = sidebarGroup.Visible;
          group.Enabled = sidebarGroup.Enabled;
        }

        foreach (ExplorerBarItem item in group.Items) {
          if (item.Tag == sender) {
            var sidebarItem = (SideBarItem)sender;
            item.Text = sidebarItem.Name;
            item.Visible = sidebarItem.Visible;
            item.Enabled = sidebarItem.Enabled;
          }
        }
      }
    }

    public void UpdateTopTaskBarsVisibility()
    {
      //Visble if connected to maintenance database
      mainSideBar.TopButtonBar.Visible = LocalSettings.LoggedIn;
    }

    private void SetupTopTaskBar(SideBarGroups SideBar)
    {
      if (SideBar.ExportSideBarItem != null) {
        SideBar.ExportSideBarItem.Changed += SideBarItemChanged;
      }

      if (SideBar.RefreshSideBarItem != null) {
        SideBar.RefreshSideBarItem.Changed += SideBarItemChanged;
      }

      if (SideBar.PrintSideBarItem != null) {
        SideBar.PrintSideBarItem.Changed += SideBarItemChanged;
      }

      mainSideBar.ExportButton.Enabled = SideBar.ExportEnabled;
      mainSideBar.ExportButton.Tag = SideBar.ExportSideBarItem;
      mainSideBar.RefreshButton.Enabled = SideBar.RefreshEnabled;
      mainSideBar.RefreshButton.Tag = SideBar.RefreshSideBarItem;
      mainSideBar.PrintButton.Enabled = SideBar.PrintEnabled;
      mainSideBar.PrintButton.Tag = SideBar.PrintSideBarItem;
      UpdateTopTaskBarsVisibility();
    }


    public SideBarGroups CurrentSideBarGroups
    {
      get
      {
        if (tabMain.SelectedTab != null) {
          int selectedTabId = Conversions.ToInteger(tabMain.SelectedTab.Tag);
          foreach (SideBarGroups groups in _ColSideBarGroups) {
            if (groups.CollectionID == selectedTabId) {
              return groups;
            }
          }
        }
        return null;
      }
    }

    private void RemovePluginHandlers(UICommand menu)
    {
      foreach (UICommand subMenu in menu.Commands) {
        subMenu.Tag = null;
        subMenu.Click -= OnMnuPluginClicked;
        subMenu.Click -= OnMnuMaintenanceClicked;
        if (subMenu.Commands.Count > 0) {
          RemovePluginHandlers(subMenu);
        }
      }
    }

    private void CreatePluginMenus()
    {
      UICommand objMenuCommand = null;
      Collection pcolm = null;
      string Key;
      CSSMenu menuItem;
      CSSMenus menu;
      CSSMenuItem pmi, objCSSMenuItem;

      //remove the event handlers because they are using strings for everything now :(

      foreach (string T_Loopvar_Key in mMenus.Keys) {
        Key = Conversions.ToString(T_Loopvar_Key);
        pcolm = mMenus[Key] as Collection;
        if (pcolm != null) {
          foreach (CSSMenu T_Loopvar_menuI in pcolm) {
            menuItem = T_Loopvar_menuI;
            menuItem.Changed -= PluginMenuChanged;
          }
        }
      }

      //loop through the cssmenus collection 

      mMenus.Clear();
      objMenuCommand = null;

      foreach (CSSMenus T_Loopvar_menu in MenuPlugins)
      {
        menu = T_Loopvar_menu;

        //dont add conversion menu if in ao mode
        if (!LocalSettings.IsAOMode | Operators.CompareString(menu.ProductName, "Maintenance", false) == 0 | Operators.CompareString(menu.ProductName, "Backup And Restore Manager", false) == 0) {
          //loop through and add the items to the sidebar form
          foreach (CSSMenuItem T_Loopvar_menuItemI in menu) {
            pmi = T_Loopvar_menuItemI;
            if (!mnuMain.Commands.Contains(pmi.Key)) {
              objMenuCommand = new UICommand(pmi.Key);
              mnuMain.Commands.Insert(Math.Min(pmi.Position, mnuMain.Commands.IndexOf(mnuMain.Commands["mnuWindow"])),
                                      objMenuCommand);
              objMenuCommand.Commands.Clear();
              UICommand objMenuCommand1 = objMenuCommand;
              objMenuCommand1.Text = pmi.Caption;
              objMenuCommand1 = null;
            }
            else {
              objMenuCommand = mnuMain.Commands[pmi.Key];
            }

            foreach (CSSMenuItem T_Loopvar_menuCommandSubItemI in pmi) {
              objCSSMenuItem = T_Loopvar_menuCommandSubItemI;

              var plMenuItem = new PluginMenus();
              plMenuItem.AddMenu(ref objMenuCommand, ref objCSSMenuItem, menu,
                                 OnMnuPluginClicked, mMenus,
                                 PluginMenuChanged);
            }
          }
        }
      }
    }

    private void PluginMenuChanged(object sender, EventArgs e)
    {
      //occurs when a plugin's dynamic menu item is changed

      var objMenuItem = sender as CSSMenu;
      if (objMenuItem != null) {
        //update the command
        var objMenuCommand = objMenuItem.Command as UICommand;
        if (objMenuCommand != null) {
          var objMenu = objMenuCommand;
          objMenu.Text = objMenuItem.Text;
          objMenu.Visible = objMenuItem.Visible ? InheritableBoolean.True : InheritableBoolean.False;
          objMenu.Enabled = objMenuItem.Enabled ? InheritableBoolean.True : InheritableBoolean.False;
          objMenu = null;

          //and its cssmenuitem object
          var objCSSMenuItem = objMenuItem.MenuItem;
          objCSSMenuItem.Caption = objMenuItem.Text;
          objCSSMenuItem.Visible = objMenuItem.Visible;
          objCSSMenuItem.Enabled = objMenuItem.Enabled;
          objCSSMenuItem = null;
        }
      }
    }

    private void CreateRecentActivityMenuItems()
    {
      UICommand objMenuCommand = mnuMain.Commands["mnuFile"];
      UICommand objRecent, objSeperator1, objSeperator2;

      var objRA = new RecentActivity();

      objSeperator1 = new UICommand("mnuSeperator");
      objSeperator1.CommandType = CommandType.Separator;
      objSeperator1.Description = "Recent";
      objMenuCommand.Commands.Add(objSeperator1);

      objRecent = new UICommand("mnuRecentActivity");
      objRecent.Text = LocalSettings.VPMRSForms.GetString("Global.RecentlyOpenedPagesText");
      objRecent.Description = "Recently Opened Pages";
      objMenuCommand.Commands.Add(objRecent);
      objRecent.Commands.Clear();

      for (int i = 1, loopTo = objRA.ListSize; i <= loopTo; i++)
      {
        var objSubMenu = new UICommand();
        UICommand objSubMenu1 = objSubMenu;
        objSubMenu1.Key = "mnuRecent" + i.ToString();
        objSubMenu1.Description = "Recent";
        objSubMenu1 = null;
        objRecent.Commands.Add(objSubMenu);

        objRecent.Commands[objSubMenu.Key].Click += OnMnuRecentActivityClicked;
      }

      objSeperator2 = new UICommand("mnuSeperator");
      objSeperator2.CommandType = CommandType.Separator;
      objSeperator2.Description = "Recent";
      objMenuCommand.Commands.Add(objSeperator2);
    }
  }
}
