namespace Metadata
{
	/// <summary>
	/// Max is one past the last real value; ConfigFile takes only 0 to 2 from its data.
	/// </summary>
	public enum AuditType
	{
		NoAudit,
		IOSAudit,
		ChinaAudit,
		Register,
		Normal,
		Original,
		SecondPackage,
		AppStore,
		IOS,
		Max
	}
}
