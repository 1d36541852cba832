using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    /// <summary>
    /// Token client.  Abstraction to handle fetching Server Auth Codes and OAuth Access tokens from the
    /// underlying services.  In addition, information such as email, scopes, and audience/client ids
    /// is set via methods here.
    ///
    /// NOTE: SETTINGS MUST BE SET PRIOR TO CALLS TO GET TOKENS!
    /// </summary>
    internal interface TokenClient
    {
        /// <summary>
        /// Gets the email.  This will return null if <see cref="GetEmail(callback)"/> is not called first.
        /// </summary>
        /// <returns>the email</returns>
        string GetEmail();

        /// <summary>
        /// Get the email from the Service
        /// </summary>
        /// <param name="callback">Invoked when the token, or null on error, is available
        /// </param>
        void GetEmail(Action<CommonStatusCodes, string> callback);

        /// <summary>
        /// Gets the oauth 2.0 Access Token.  May return null if called prior to <see cref="GetEmail(callback)"/>
        /// </summary>
        /// <returns>The access token.</returns>
        string GetAccessToken();

        /// <summary>
        /// Get the openid compliant ID Token for authentication with other servers.
        /// </summary>
        /// <param name="idTokenCallback">Callback invoked when the ID token is available. Or null. Param is null on error</param>
        void GetIdToken(string serverClientId, Action<string> idTokenCallback);

        /// <summary>
        /// Sets the user facing rationale for why user data is being requested.  Must be set prior to getting tokens
        /// (call to GetServerAuthCode or GetAccessToken), otherwise it may not be displayed.
        /// </summary>
        /// <param name="rationale">Rationale.</param>
        void SetRationale(String rationale);
    }

}
