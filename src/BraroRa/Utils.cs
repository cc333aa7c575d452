/*
 * Static helpers for base64url coding, string encryption, server POST calls, screen-rect math, day
 * counting and an Android export call. EncryptAES and DecryptAES mirror each other: text becomes
 * UTF-8 bytes, is optionally LZ4-compressed, then encrypted with AES-256 in CBC mode with zero
 * padding and written as base64url. Square brackets around the result mark the compressed form.
 * ReadWebString and PostAsync both prefix the page with GetServerURL, and ReadWebString decrypts
 * the reply by default.
 */
using UnityEngine;
using System.IO;
using System.Net;
using System.Text;
using System;
using System.Runtime.InteropServices;

namespace BraroRa
{
    public class Utils
    {
        [DllImport("__Internal")]
        private static extern void _ExportString(string sText);

        public Utils()
        {

        }

        /// <summary>
        /// Decode from base64 string to byte array
        /// https://developers.google.com/identity/sso/service_account
        /// </summary>
        /// <param name="sEncodedSegment">Base64 string which alphabet is replaced from "-_" to "+/".</param>
        /// <returns></returns>
        public static byte[] Base64UrlDecode(string sEncodedSegment)
        {
            string sTemp = sEncodedSegment;
            sTemp = sTemp.Replace('-', '+');
            sTemp = sTemp.Replace('_', '/');
            // Restores the padding that base64url drops: a length of 6 leaves remainder 2 and gets
            // two = signs, and a length of 7 gets one. A remainder of 1 can't come from whole
            // bytes and throws.
            switch (sTemp.Length % 4)
            {
                case 0: break;
                case 2: sTemp += "=="; break;
                case 3: sTemp += "="; break;
                default: throw new Exception("Illegal base64url string");
            }
            return Convert.FromBase64String(sTemp);
        }

        /// <summary>
        /// Encode Base64 byte array to a string, which alphabet is replaced from "+/" to "-_".
        /// https://developers.google.com/identity/sso/service_account
        /// </summary>
        /// <param name="cArgs">Original Binary data (bytes) to encode</param>
        /// <returns>Base64 encoded string</returns>
        public static string Base64UrlEncode(byte[] cArgs)
        {
            // The = padding is kept, which Base64UrlDecode accepts because the length is then
            // already a multiple of 4.
            string sResult = Convert.ToBase64String(cArgs);
            sResult = sResult.Replace('+', '-');
            sResult = sResult.Replace('/', '_');
            return sResult;
        }

        private static string AES_Key = "REPLACE_WITH_32_BYTE_AES_KEY____";
        private static string AES_IV = "REPLACE_16B_IV__";
        public static string EncryptAES(string sOriginalData, bool bCompress = true)
        {
            string sResult = string.Empty;

            // Building a realtionship with Key and IV
            byte[] cKey = Encoding.ASCII.GetBytes(AES_Key);
            // The ASCII bytes of the key and IV strings are used directly, so they must be 32 and
            // 16 bytes long. Other lengths throw when assigned below, and that assignment sits
            // before the try.
            byte[] cIV = Encoding.ASCII.GetBytes(AES_IV);

            byte[] cOriginalData = System.Text.Encoding.UTF8.GetBytes(sOriginalData);
            byte[] cEncryptedData = new byte[0];

            // Build Crypto
            System.Security.Cryptography.RijndaelManaged _encryptor = new System.Security.Cryptography.RijndaelManaged();
            _encryptor.BlockSize = 128;
            _encryptor.KeySize = 256;
            _encryptor.IV = cIV;
            _encryptor.Key = cKey;
            _encryptor.Mode = System.Security.Cryptography.CipherMode.CBC;
            // Zero padding fills the last 16-byte block with 0 bytes and stores no length, which
            // is why decryption trims trailing NUL characters.
            _encryptor.Padding = System.Security.Cryptography.PaddingMode.Zeros;

            System.Security.Cryptography.ICryptoTransform ict_Encryptor = _encryptor.CreateEncryptor();
            try
            {
                if (bCompress)
                {
                    byte[] cOriginalComData = LZ4.Encode(cOriginalData);
                    cEncryptedData = ict_Encryptor.TransformFinalBlock(cOriginalComData, 0, cOriginalComData.Length);
                    // The brackets tell DecryptAES to LZ4-decode. Any exception in either branch
                    // yields an empty string.
                    sResult = "[" + Base64UrlEncode(cEncryptedData) + "]";
                }
                else
                {
                    cEncryptedData = ict_Encryptor.TransformFinalBlock(cOriginalData, 0, cOriginalData.Length);
                    sResult = Base64UrlEncode(cEncryptedData);
                }
            }
            catch
            {
                sResult = string.Empty;
            }
            return sResult;
        }

        public static string DecryptAES(string sEncryptedData)
        {
            string sResult = string.Empty;

            // Building a realtionship with Key and IV
            byte[] cKey = Encoding.ASCII.GetBytes(AES_Key);
            byte[] cIV = Encoding.ASCII.GetBytes(AES_IV);

            bool bCompressed = false;
            if (sEncryptedData.StartsWith("["))
            {
                // Drops the first and last characters, expecting the closing bracket that
                // EncryptAES writes.
                sEncryptedData = sEncryptedData.Substring(1, sEncryptedData.Length - 2);
                bCompressed = true;
            }

            // This call is outside the try, so a malformed base64url string throws to the caller
            // instead of returning empty; SecureData.ReadData catches it.
            byte[] cUnencryptedData = Base64UrlDecode(sEncryptedData);
            byte[] cOriginalData = new byte[0];

            // Build Crypto
            System.Security.Cryptography.RijndaelManaged _encryptor = new System.Security.Cryptography.RijndaelManaged();
            _encryptor.BlockSize = 128;
            _encryptor.KeySize = 256;
            _encryptor.IV = cIV;
            _encryptor.Key = cKey;
            _encryptor.Mode = System.Security.Cryptography.CipherMode.CBC;
            _encryptor.Padding = System.Security.Cryptography.PaddingMode.Zeros;

            System.Security.Cryptography.ICryptoTransform ict_Decryptor = _encryptor.CreateDecryptor();
            try
            {
                cOriginalData = ict_Decryptor.TransformFinalBlock(cUnencryptedData, 0, cUnencryptedData.Length);
                if (bCompressed)
                {
                    byte[] cOriginalData2 = LZ4.Decode(cOriginalData);
                    // TrimEnd removes the zero padding, and it would also remove any real trailing
                    // NUL characters in the text.
                    sResult = Encoding.UTF8.GetString(cOriginalData2).TrimEnd('\0');
                }
                else
                {
                    sResult = Encoding.UTF8.GetString(cOriginalData).TrimEnd('\0');
                }
            }
            catch
            {
                sResult = string.Empty;
            }
            return sResult;
        }

        public static string GetServerURL(string sPage)
        {
            string sDomain = string.Empty;
            sDomain = "http://svr1.gameserver.example/";
            return sDomain + sPage;
        }

        /// <summary>
        /// Bad implementaion for get web data from given URL.
        /// Consumes too many CPU time on main thread.
        /// Use PostAsync instead for around possible.
        /// </summary>
        /// <param name="sURL">Target page URL</param>
        /// <param name="sData">Post data string</param>
        /// <param name="sResult">Output data - String way</param>
        /// <param name="sErr">Output data - Error message</param>
        /// <param name="iRetry">Retry count</param>
        /// <param name="iTimeout">Timeout in millisecond. Minimum is 1000ms.</param>
        /// <returns>Success</returns>
        public static bool ReadWebString(string sURL, string sData, ref string sResult, ref string sErr, bool bEncrypted = true, int iRetry = 1, int iTimeout = 10000)
        {
            sResult = string.Empty;
            sURL = GetServerURL(sURL);

            bool bSuccess = false;
            int iCount = 0;
            string sResponse = string.Empty;
            // Only exceptions are retried. Each one stores its message in sErr and counts toward
            // iRetry. With iRetry at 0 or less no request is made, and false returns with sErr
            // unchanged.
            while (!bSuccess && iCount < iRetry)
            {
                try
                {
                    HttpWebRequest cRequest = WebRequest.Create(sURL) as HttpWebRequest;
                    cRequest.Method = "POST";
                    cRequest.ContentType = "application/x-www-form-urlencoded";
                    cRequest.Credentials = CredentialCache.DefaultCredentials;
                    // Timeouts below 1000 ms are raised, so 300 becomes 1000.
                    cRequest.Timeout = iTimeout < 1000 ? 1000 : iTimeout;
                    byte[] cByteData = Encoding.UTF8.GetBytes(sData);
                    cRequest.ContentLength = cByteData.Length;
                    using (Stream cStream = cRequest.GetRequestStream())
                    {
                        cStream.Write(cByteData, 0, cByteData.Length);
                        cStream.Close();
                    }
                    using (HttpWebResponse cResponse = cRequest.GetResponse() as HttpWebResponse)
                    {
                        // Any status other than 200 OK returns false at once, without another
                        // attempt.
                        if (cResponse.StatusCode != HttpStatusCode.OK)
                            return false;
                        using (Stream cStream = cResponse.GetResponseStream())
                        {
                            using (StreamReader cReader = new StreamReader(cStream))
                            {
                                sResponse = cReader.ReadToEnd();
                            }
                        }
                    }
                    bSuccess = true;
                }
                catch (Exception ex)
                {
                    GalsafenDebug.Log("Web Error [" + sURL + "]: " + ex.Message);
                    sErr = ex.Message;
                    ++iCount;
                }
            }
            if (!bSuccess)
                return false;
            if (bEncrypted)
                sResult = DecryptAES(sResponse);
            else
                sResult = sResponse;
            return true;
        }

        public delegate void PostAsyncCallback(IAsyncResult cResult);

        public static void PostAsync(string sURL, string sData, bool bEncrypted = true, int iTimeOut = 3000, PostAsyncCallback cCallback = null)
        {
            sURL = GetServerURL(sURL);
            try
            {
                byte[] cByteData = Encoding.UTF8.GetBytes(sData);
                HttpWebRequest cRequest = WebRequest.Create(sURL) as HttpWebRequest;
                cRequest.Method = "POST";
                cRequest.ContentType = "application/x-www-form-urlencoded";
                cRequest.Credentials = CredentialCache.DefaultCredentials;
                cRequest.Timeout = iTimeOut;
                cRequest.ContentLength = cByteData.Length;
                Stream cStream = cRequest.GetRequestStream();
                cStream.Write(cByteData, 0, cByteData.Length);
                cStream.Close();
                cStream.Dispose();
                // The body is sent synchronously above, and only the response is awaited. The
                // request travels as AsyncState so the callback can end it. A caller-supplied
                // callback replaces onCompletePostAsync and takes over ending the request.
                cRequest.BeginGetResponse(new AsyncCallback((cCallback == null ? new PostAsyncCallback(onCompletePostAsync) : cCallback).Invoke), cRequest);
            }
            catch(Exception ex)
            {
                GalsafenDebug.Log("Web Error [" + sURL + "]: " + ex.Message);
                return;
            }
        }

        public static void onCompletePostAsync(IAsyncResult cResult)
        {
            Debug.Log("PostAsync Complete");
            HttpWebRequest cRequest = (HttpWebRequest)cResult.AsyncState;
            try
            {
                // Ending the request and closing the response releases it; a failure here is only
                // logged.
                cRequest.EndGetResponse(cResult).Close();
            }
            catch (Exception ex)
            {
                GalsafenDebug.Log("Web Error [" + cRequest.RequestUri + "]: " + ex.Message);
            }
        }

        public static void SendLog(object cJsonObject)
        {
        }

        public static Rect GetScreenRenderRect(BoxCollider cCollider)
        {
            // The collider center is added to the transform position and the collider size is used
            // as the world size, so the transform's rotation and scale are not applied and z is
            // taken as 0.
            Vector2 cPos = new Vector2(cCollider.center.x + cCollider.transform.position.x, cCollider.center.y + cCollider.transform.position.y);
            Vector2 cSize = new Vector2(cCollider.size.x, cCollider.size.y);
            Vector3 cSC1 = Camera.mainCamera.WorldToScreenPoint(new Vector3(cPos.x - cSize.x / 2, cPos.y + cSize.y / 2, 0));
            Vector3 cSC2 = Camera.mainCamera.WorldToScreenPoint(new Vector3(cPos.x + cSize.x / 2, cPos.y - cSize.y / 2, 0));
            // Screen y grows upward while GUI y grows downward, hence Screen.height - y. Corners
            // projected to (100,400) and (300,200) on an 800-pixel-high screen give Rect(100, 400,
            // 200, 200).
            return new Rect(cSC1.x, Screen.height - cSC1.y, cSC2.x - cSC1.x, cSC1.y - cSC2.y);
        }

        public static void OnCompleteSendLog(IAsyncResult cResult)
        {
            HttpWebRequest cRequest = (HttpWebRequest)cResult.AsyncState;
            // Unlike onCompletePostAsync, this neither catches exceptions nor closes the response.
            cRequest.EndGetResponse(cResult);
        }

        public static int GetDayDifference(DateTime cDateA, DateTime cDateB)
        {
            // Times of day are dropped, so calendar days are counted. Ten minutes past midnight
            // against ten minutes before it on the previous day gives 1, and the result is
            // negative when cDateA is the earlier date.
            DateTime cDay1 = new DateTime(cDateA.Year, cDateA.Month, cDateA.Day);
            DateTime cDay2 = new DateTime(cDateB.Year, cDateB.Month, cDateB.Day);

            return (cDay1 - cDay2).Days;
        }

        public static void ExportStringClipboard(string sMessage, string sNoticeMsg)
        {
            AndroidJavaClass cJClass = new AndroidJavaClass("com.ziopops.Utils.Util");
            // Hands both strings to a static Java method named ExportString through Unity's
            // Android bridge.
            cJClass.CallStatic("ExportString", sMessage, sNoticeMsg);
        }
    }
}
