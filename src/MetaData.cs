namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>
	/// A base type for many meta-data classes.
	/// </summary>
	public abstract class MetaData
	{
		public MetaData()
		{
		}
	}
}
