/*
 * Gates platform startup behind a remote card-key check. VerifyCdKey calls SystemApi.InitPlatform
 * at once when checking is closed or has already passed. Otherwise it sends the key and the device
 * identifier to a URL built from two ClientConfig fragments and shows a mask. The callback hides
 * the mask and maps the reply onto ErrorCode strings to set Pass and show a hint. It then
 * initializes the platform on a pass, retries on a network error, or reopens the UICdKeyController
 * input window. One lazily created instance holds this state between calls.
 */
using System;
using System.Text;
using Client.UI;
using Client.UI.Controller;

using UnityEngine;
using Metadata;
using Unique;
using Unique.UIEngine;

namespace Client.CdKey
{
    /// <summary>
    /// A reply matches only when its decoded text equals one of these strings exactly; any other
    /// body leaves Pass false and reopens the input window.
    /// </summary>
    static class ErrorCode
    {
        public static string Active = "-1";
        public static string CodeError = "-2";
        public static string DeActive = "-3";
        public static string ParamError = "-4";
        public static string CodeHadUsed = "-5";
    }

    public class CdKeyUtility
    {
        private CommonLocaleConfig localeConfig;
        private ClientConfig clientConfig;

        /// <summary>
        /// When true, VerifyCdKey skips the request and initializes the platform directly; the
        /// constructor sets it true, so checking stays off until a caller clears it.
        /// </summary>
        private bool _close;
        private bool _pass;
        private bool _verifying;
        private string urlFormat1;
        private string urlFormat2;
        /// <summary>
        /// Key of the last request, reused by both the automatic retries and the dialog retry so
        /// they resend the same key.
        /// </summary>
        private string _lastCdKey;

        public bool Close
        {
            get { return _close; }
            set { _close = value; }
        }

        public bool Pass
        {
            get { return _pass; }
            set { _pass = value; }
        }

        public bool Verifying
        {
            get { return _verifying; }
            set { _verifying = value; }
        }

        /// <summary>
        /// Automatic retries left after a network error, overwritten by every VerifyCdKey call.
        /// Each retry passes RetryTime - 1, so the default of 5 gives requests with budgets 5, 4,
        /// 3, 2, 1 and 0, six in all, before the retry dialog appears.
        /// </summary>
        public int RetryTime { get; set; }

        private CdKeyUtility()
        {
            localeConfig = MetadataManager.Instance.GetConfig<CommonLocaleConfig>(false);
            clientConfig = MetadataManager.Instance.GetConfig<ClientConfig>(false);
            urlFormat1 = string.Empty;
            urlFormat2 = string.Empty;

            Pass = false;

            urlFormat1 = clientConfig.cdkeyFormat1;
            urlFormat2 = clientConfig.cdkeyFormat2;
            Close = true;
        }

        private static CdKeyUtility _instance;

        public static CdKeyUtility Instance
        {
            get
            {
                // Created without locking on first access; the constructor reads ClientConfig
                // fields at once, so that first access must come after ClientConfig is available.
                if (_instance == null)
                    _instance = new CdKeyUtility();
                return _instance;
            }
        }


        public void VerifyCdKey(string cdKey, int retryTime = 5)
        {
            RetryTime = retryTime;

            // 关闭验证or通过验证
            if (Close || Pass)
            {
                _apiInit();
                return;
            }
            _lastCdKey = cdKey;
            HttpClientArgument arg = new HttpClientArgument();
            arg.url = GetCdKeyURL(cdKey);
            arg.timeout = 200;
            global::Console.WriteLine("验证cdkey url: " + arg.url);
            HttpClient.TryDownload(arg, _HandleOnVerifyCdKey);
            Verifying = true;

            UIMask.Show(localeConfig.reserve3); // 正在验证卡密
        }

        private void _HandleOnVerifyCdKey(HttpClient httpclient)
        {
            Verifying = false;

            UIMask.Hide();

            bool isNetworkError = false;

            // Only a transport error counts as a network error, and only that path retries;
            // rejected, empty or unreadable replies lead to the input window instead.
            if (httpclient.error != null)
            {
                Pass = false;
                isNetworkError = true;
            }
            else if (httpclient.bytes.Length > 0)
            {
                try
                {
                    using (httpclient)
                    {
                        byte[] bytes = httpclient.bytes;

                        var r = Encoding.Default.GetString(bytes);

                        if (r == ErrorCode.Active)
                        {
                            Pass = true;
                        }
                        else if (r == ErrorCode.DeActive)
                        {
                            Pass = false;

                            MessageHint.Show(localeConfig.inputCdKey); // 请验证卡密
                        }
                        else if (r == ErrorCode.CodeHadUsed)
                        {
                            Pass = false;

                            MessageHint.Show(localeConfig.reserve2); // 卡密已使用
                        }
                        else if (r == ErrorCode.CodeError)
                        {
                            Pass = false;

                            MessageHint.Show(localeConfig.cdKeyError); // 卡密错误，请重新输入
                        }
                        else if (r == ErrorCode.ParamError)
                        {
                            Pass = false;

                            MessageHint.Show(localeConfig.paraError); // 参数错误 

                            global::Console.Error.WriteLine("cdkey request url is : " + httpclient.url);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while reading the reply counts as a rejection rather than a
                    // network error, so no retry follows.
                    Pass = false;

                    global::Console.Error.WriteLine("cdkey Request Failed. With Exception: {0}", ex.ToStringEx());
                }
            }
            else
            {
                // An empty body leaves both Pass and isNetworkError false, so the key input window
                // is shown again.
                global::Console.Error.WriteLine("cdkey Request Empty return bytes!");
            }

            if (Pass)
            {
                _apiInit();
            }
            else
            {
                if (isNetworkError)
                {
                    if (RetryTime > 0)
                    {
                        VerifyCdKey(_lastCdKey, RetryTime - 1);
                    }
                    else
                    {
                        //网络错误弹出重新尝试
                        MessageBox.Show(string.Empty
                            , localeConfig.reserve4 // 处理你的请求时失败
                            , localeConfig.reserve5 // 重试
                            , (UIMessageBoxButton ok) =>
                            {
                                // Only the highlighted button retries, with a fresh budget of 5;
                                // any other button leaves verification stopped.
                                if (ok == UIMessageBoxButton.MBB_HighLight)
                                {
                                    VerifyCdKey(_lastCdKey, 5);
                                }
                            });
                    }
                }
                else
                {
                    UICdKeyController controller = UIControllerManager.Instance.GetController<UICdKeyController>();

                    if (controller != null)
                    {
                        controller.SetInputWindowVisible(true);
                    }
                }
            }
        }


        private void _apiInit()
        {
            SystemApi api = default(SystemApi);
            api.InitPlatform();
        }

        /// <summary>
        /// Joins the two fragments around a fixed query part and fills it with string.Format:
        /// fragments "A" and "B", key "K" and device ID "D" give "A,K&amp;deviceCode=DB". Braces
        /// inside either fragment would be read as format placeholders.
        /// </summary>
        public string GetCdKeyURL(string cdkey)
        {
            string format = this.urlFormat1 + ",{0}&deviceCode={1}" + this.urlFormat2;
            return string.Format(format, cdkey, SystemInfo.deviceUniqueIdentifier);
        }
    }

}
