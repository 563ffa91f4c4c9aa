/*
 * Sets the descriptor's tutorial to completed or not through GameStageManager, then completes at
 * once within _OnStart.
 */
using Unique;
using Metadata;
using Client.Stages;

namespace Client.StageUnits
{
	public class ChangeTutorialStatus : ActionBase<ChangeTutorialStatusDescriptor>
	{
		public ChangeTutorialStatus()
		{
		}
		
		protected override void _OnStart()
		{
			GameStageManager.Instance.SetTutorial(_descriptor.tutorialID, _descriptor.completed);
			_Complete();
		}
		
		protected override void _PrepareRecycle()
		{
		}
	}
}
