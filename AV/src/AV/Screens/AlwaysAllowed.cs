using System.Windows.Forms;

namespace AV.Screens
{
	/// <summary>
	/// The always allowed items (exclusions) and the way to add one (ExclusionsView). The item
	/// ExclusionsView hands over through MainWindow.SetExcludedItem is saved when the list is shown.
	/// </summary>
	public sealed class AlwaysAllowed : ContentPanelBase
	{
		private readonly Label itemsLabel;

		public AlwaysAllowed()
		{
			AddPanelLink(MainWindow.PanelId.Exclusions);
			itemsLabel = AddLabel();
		}

		public override void RefreshContent()
		{
			global::AlwaysAllowed list = global::AlwaysAllowed.Load(null);
			ExcludedItem added = MainWindow?.GetExcludedItem();
			if (added != null)
			{
				list.Items.Add(added);
				list.Save();
				MainWindow.SetExcludedItem(null);
			}
			itemsLabel.Text = string.Join("\n", list.Items.ConvertAll(item => item.Type + "  " + item.Value));
		}
	}
}
