/*
 * Keeps one PlayerBag, created in the constructor, and returns that same bag from GetPlayerBag;
 * the static Instance gives shared access, and ClearAll empties that bag through PlayerBag.Clear.
 */
namespace Client.Stock
{
    #region Glossary


    #endregion

    /// 背包管理器
    public class BagManager
    {
        /// 单例
        public static readonly BagManager Instance = new BagManager();

        private readonly PlayerBag _playerBag;

        #region Life cycle

        /// 构造
        public BagManager()
        {
            _playerBag = new PlayerBag();
        }

        #endregion

        #region Accessors

        public PlayerBag GetPlayerBag()
        {
            return _playerBag;
        }

        public void ClearAll()
        {
            _playerBag.Clear();
        }
        #endregion

    }
}
