/*
 * Reports the descriptor's code to DotStatistics and completes within the same start call.
 */
using Unique;
using Metadata;

namespace Client.StageUnits
{
	public class ActionDotStatistics : ActionBase<ActionDotStatisticsDescriptor>
	{
		public ActionDotStatistics()
		{
		}
		
		protected override void _OnStart()
		{
			DotStatistics.Statistics(_descriptor.code);
			_Complete();
		}
		
		protected override void _PrepareRecycle()
		{
		}
	}
}
