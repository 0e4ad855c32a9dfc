namespace HundredMilesSoftware.UltraID3Lib
{
	/// <summary>A tag that can be written back to its file.</summary>
	public interface ITag
	{
		void Write();
	}
}
