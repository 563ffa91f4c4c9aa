namespace Client.UI.Controller
{
    /// <summary>
    /// Client update process dialog box
    /// </summary>
    public interface IUpdateApi
    {
        /// <summary>
        /// Show the health advice
        /// </summary>
        void ShowHealthAdvice();

        /// <summary>
        /// Hide the health advice
        /// </summary>
        void HideHealthAdvice();

        /// <summary>
        /// Show update window implicitly
        /// </summary>
        void ShowWindow();

        /// <summary>
        /// Hide update window implicitly
        /// </summary>
        void HideWindow();

        /// <summary>
        /// Set the http address of game server
        /// </summary>
        /// <param name="info"></param>
        void SetServerHttp(string info);

        /// <summary>
        /// These setters only take display text and values.
        /// </summary>
        void SetVersion(string version);

        void SetExplain(string info);

        void SetProgressLabelTop(string info);

        void SetProgressLabelBottom(string info);

        /// <summary>
        /// Slider values are floats.
        /// </summary>
        void SetSliderTop(float value);

        void SetSliderBottom(float value);
    }
}
