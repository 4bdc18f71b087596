/*
 * Pairs a data group with a name that ToString returns for display.
 */
using Brimeto.TELMELIX.Framework.Data;

internal class DataGroupItem
{
	public jobDataGroup DataGroup;

	public string Name;

	public DataGroupItem(jobDataGroup dataGroup, string name)
	{
		DataGroup = dataGroup;
		Name = name;
	}

	public override string ToString()
	{
		return Name;
	}
}
