namespace Renladex.VPM.Client.ClientFrameWork
{
	public partial class frmMain
	{
		/// <summary>Which plug-in toolbar item and menu key a drop-down entry stands for (the entry's Tag).</summary>
		private class DropDownMenuItemKeyInfo
		{
			public DropDownMenuItemKeyInfo(MYOB.CSSInterface.MainToolBarItem item, string key)
			{
				ToolBarItem = item;
				Key = key;
			}

			public MYOB.CSSInterface.MainToolBarItem ToolBarItem { get; }

			public string Key { get; }
		}

		/// <summary>A plug-in toolbar button's drop-down entry was clicked: hand its key to the plug-in's menu callback.</summary>
		private void OnPlugInDropdownMenuItemClicked(object sender, System.EventArgs e)
		{
			var info = ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem)sender).Tag as DropDownMenuItemKeyInfo;
			if (info == null || info.ToolBarItem.MenuClicked == null)
			{
				return;
			}

			try
			{
				info.ToolBarItem.MenuClicked.Invoke(info.ToolBarItem, new MYOB.CSSInterface.MenuEventArgs(info.Key));
			}
			catch (System.Exception ex)
			{
				// the plug-in's own code failed
				MYOB.Central.Common.AppServices.MessageService.ShowError(ex);
			}
		}
	}
}
