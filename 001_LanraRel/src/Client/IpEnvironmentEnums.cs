/*
 * IP environment: None is 0, Ipv4 is 1 and Ipv6 is 2.
 */
namespace Client
{
	public enum IpEnvironmentEnums
	{
		None,
		Ipv4,
		Ipv6
	}
}
