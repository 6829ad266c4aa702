namespace zenvelin.sbr2
{
	/// <summary>
	/// A script that adapts itself when the quality level changes; QualityChanger passes the new
	/// level to every one on its object.
	/// </summary>
	public interface IQualityChanger
	{
		void ChangeQualityLevel(int newQualityLevel);
	}
}
