namespace SolriNia.Tools
{
	//!< Symbol eines Eintrags im Projektbaum
	public enum TreeItemIcon
	{
		Project,
		SubProject,
		LogiProject,
		Group,
		Item,
		Reference
	}
}
