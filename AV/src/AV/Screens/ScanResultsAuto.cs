namespace AV.Screens
{
	/// <summary>
	/// The results of a scan the program started by itself (a scan command, a schedule); the same
	/// list as ScanResults, shown afresh unless the user comes back from the quarantine.
	/// </summary>
	public sealed class ScanResultsAuto : ScanResults
	{
		public override void RefreshContent()
		{
			ShowResults();
		}
	}
}
