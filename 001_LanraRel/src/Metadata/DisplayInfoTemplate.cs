/*
 * Abstract base whose default GetDisplayInfo returns the text field unchanged; subclasses may
 * override it.
 */
using Unique.IO;


namespace Metadata
{
	// 显示信息模板的抽象类
	public abstract class DisplayInfoTemplate : Template, IDisplayInfoTemplate
	{
		// 显示内容，只支持XED
		public string text;

		protected DisplayInfoTemplate() {}

		// 返回装备详情需要的属性信息。
		public virtual string GetDisplayInfo()
		{
			return text;
		}
	}
}
