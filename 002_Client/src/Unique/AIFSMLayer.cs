/*
 * Builds the AI layer tags once in the static constructor. Top is the top layer, and NormalAI and
 * SpecialAI are created from it by AddLayer with IDs 1 and 2.
 */
using Unique.FSM;

namespace Unique
{
	public class AIFSMLayer
	{
		public const int NormalAILayerID = 1;
		public const int SpecialAILayerID = 2;

		public static readonly LayerTag Top;
		static AIFSMLayer()
		{
			Top = LayerTag.TopLayer;
			NormalAI = LayerTag.TopLayer.AddLayer(NormalAILayerID);
			SpecialAI = LayerTag.TopLayer.AddLayer(SpecialAILayerID);
		}

		public static readonly LayerTag NormalAI;
		public static readonly LayerTag SpecialAI;
	}
}
