namespace RalneRia.MovieTexture
{
    /// android의 PlayerNativeDefine에서 status값이 복사되었기 때문에, 값의 타입이 일치하여야 한다.
    internal class AndroidDefine
    {
        #region Define
        /// <summary>
        /// Values are copied from the Android side and must keep the same numbers there.
        /// </summary>
        public enum MethodIDType
        {
            AU_RESPONSE_LOAD_ASYNC      = 0,
            AU_PLAY_COMPLETED           = 1,

            NONE                        = 999,
        }
        /// <summary>
        /// Must keep the same numbers as the component's ResultType for the values shared between
        /// them.
        /// </summary>
        public enum ResultType
        {
            SUCCESS                         = 0,    ///< 성공.
            FAILED_FILE_NOT_EXIST           = 1,    ///< 없는 파일을 열려고 시도한 경우.
            FAILED_UNAVAILABLE_MEDIA_FORMAT = 2,    ///< 플레이 할 수 없는 영상 포맷인 경우.
            FAILED_EXCEPTION                = 3,    ///< 예외 상황인 경우.
        }
        #endregion
    }
}
