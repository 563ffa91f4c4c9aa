namespace Metadata
{
	/// <summary>
	/// Max is 3, one past the last real value.
	/// </summary>
	public enum AuditType
	{
		NoAudit,
		IOSAudit,
		ChinaAudit,
		Max
	}
}
