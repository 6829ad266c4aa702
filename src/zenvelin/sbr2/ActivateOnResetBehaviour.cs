namespace zenvelin.sbr2
{
	/// <summary>
	/// What a level object does with its active state when it is reset.
	/// </summary>
	public enum ActivateOnResetBehaviour
	{
		RetainCurrentState,
		DoNothing,
		ForceEnable,
		ForceDisable,
	}
}
