/*
 * Single-line text behaviour bound to a UISingleLineText source, with recycle, dispose and
 * late-tick hooks.
 */
namespace Client.UI.Window
{
    /// <summary>
    /// 单行文字控件接口
    /// </summary>
    public interface IUISingleLineText
    {
        void Init(UISingleLineText source);

        void OnPreRecycle();

        void OnDispose();

        void LateTick(float deltaTime);
    }
}
