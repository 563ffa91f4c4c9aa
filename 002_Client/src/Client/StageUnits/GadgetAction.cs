/*
 * Switches the owning gadget to the descriptor's target state and finishes within the same start
 * call. For a model whose resource key matches one specific string, its colliders follow the new
 * state's animation. A debug log records the state's animation name when AI debug mode is on.
 */
using Metadata;
using JLSGUbWRWlHBPFk832;

namespace Client.StageUnits
{
	public class GadgetAction : Unique.ActionBase<GadgetActionDescriptor>
	{
		public GadgetAction()
		{
		}

		protected override void _OnStart()
		{
			Gadget gadget = _owner as Gadget;

			gadget.ChangeState( _descriptor.targetState);

			if ( gadget.GetModel().ResourceInstanceKey == JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(75436))
			{
				// When the target state's animation name equals the string compared here, every
				// collider, inactive children included, is turned off; any other animation name
				// turns them on.
				bool enable = (gadget.Template.states[_descriptor.targetState].animationName == JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(75558));
				UnityEngine.Collider[] collider = gadget.GetModel()._UnityGameObject.GetComponentsInChildren<UnityEngine.Collider>(true);
				if ( collider != null && collider.Length > 0)
				{
					for(int i = 0;i < collider.Length;i ++)
					{
						collider[i].enabled = !enable;
					}
				}
			}

			if (Unique.AI_TopFSM.DebugMode)
			{
				GadgetDescriptor gd = gadget.Descriptor;
				GadgetTemplate template = MetadataManager.Instance.GetTemplate<GadgetTemplate>(gd.gadgetTemplateID);
				GadgetTemplate.StateData stateData = template.states[_descriptor.targetState];

                Unique.AI_TopFSM.Log(string.Format(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(75570), stateData.animationName, _owner.ID), _owner.ObjectData);
			}

			_Complete();
		}

		protected override void _PrepareRecycle()
		{
		}
	}
}
