/*
 * Plain holder for a description and the seven level-resolved values that SkillDisplayTools fills
 * in.
 */
namespace Metadata
{
	public class SkillDisplayTemplateEx
	{
		public string description;
		public float[] contents = new float[7];
	}
}
