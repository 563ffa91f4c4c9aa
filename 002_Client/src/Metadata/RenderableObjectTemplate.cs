/*
 * Base for templates that carry a PresentData. GetDisplayInfo returns present.Name, which stays
 * null until a PresentData is loaded.
 */
namespace Metadata
{
    public abstract class RenderableObjectTemplate : DisplayInfoTemplate
    {
        public PresentData present;

        public override string GetDisplayInfo()
        {
            return present.Name;
        }

        protected RenderableObjectTemplate()
        {
            this.present = new PresentData();
        }
    }
}
