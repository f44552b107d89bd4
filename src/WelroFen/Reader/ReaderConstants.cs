/*
 * Holds the fixed settings for each service environment. WelroFenConstants keeps the redirect
 * address, and ReaderRalleLioParams supplies the values that are the same in every environment.
 * The four sealed classes each add the client credentials and service addresses for one
 * environment. Each is a singleton reached through its Instance property, and all of them
 * implement IRalleLioParams, so code such as NetworkCallInvoker can take whichever one is chosen
 * and read ApiClientIdHeader from it without knowing which environment it is.
 */
using System;
using Windows.ApplicationModel;
using System.Globalization;

namespace WelroFen.Reader
{
    /// <summary>
    /// This class contains the consts for the readermobile project
    /// </summary>
    static class WelroFenConstants
    {
        /// <summary>
        /// A static readonly field, so the Uri is built once when the class is first used and then
        /// shared by every RedirectUri read.
        /// </summary>
        public static readonly Uri REDIRECT_URI = new Uri("http://mobile.docservice.example/path/");
    }

    /// <summary>
    /// Public members here are inherited by every environment class, so they can satisfy matching
    /// IRalleLioParams members in those classes without being repeated in each one.
    /// </summary>
    public abstract class ReaderRalleLioParams
    {
        public string ApiClientIdHeader { get { return "YOUR_API_CLIENT_ID"; } }

        public Uri RedirectUri { get { return WelroFenConstants.REDIRECT_URI; } }
        public string JumpToken_TargetClientId { get { return "YOUR_JUMP_TOKEN_TARGET_CLIENT_ID"; } }
        
        /// <summary>
        /// Builds a small JSON object naming the app and its major and minor package version, and
        /// computes it again on each read.
        /// </summary>
        public string IMSState
        {
            get 
            {
                string appName = "ReaderMobileWin81:Login";
                // The separator comes from the current culture, so package version 3.2 gives "3.2"
                // under en-US but "3,2" under de-DE.
                string versionStr = Package.Current.Id.Version.Major.ToString() + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + Package.Current.Id.Version.Minor.ToString();
                // Doubled braces in the format string become literal braces, so for version 3.2
                // under en-US the result is {"ac":"ReaderMobileWin81:Login", "av":"3.2"}. The
                // values are inserted as they are, with no JSON escaping.
                return string.Format("{{\"ac\":\"{0}\", \"av\":\"{1}\"}}", appName, versionStr); 
            }
        }
    }

    public sealed class ProductionParams : ReaderRalleLioParams, WelroFen.Session.IRalleLioParams
    {
        /// <summary>
        /// Created during type initialization, and the private constructor below keeps this the
        /// only instance.
        /// </summary>
        private static ProductionParams sInstance = new ProductionParams();

        public static ProductionParams Instance { get { return sInstance; } }
        private ProductionParams() { }

        public string ClientID { get { return "YOUR_CLIENT_ID"; } }
        public string ClientSecret { get { return "YOUR_PRODUCTION_CLIENT_SECRET"; } }

        /// <summary>
        /// Each read of these Uri properties builds a new Uri object rather than returning a cached
        /// one.
        /// </summary>
        public Uri WelroFenMasterURI { get { return new Uri("https://files.docservice.example/api/"); } }
        public Uri CPDFMasterURI { get { return new Uri("https://createpdf.docservice.example/createpdf/api/"); } }

        /// <summary>
        /// These patterns hold a {0} slot that has to be filled by composite formatting before the
        /// address can be used.
        /// </summary>
        public string CpdfWithSignIn { get { return "https://www.docservice.example/wp8-c/{0}/createpdf/app-pane-seamless.html"; } }
        public string CpdfNoSignIn { get { return "https://www.docservice.example/wp8-c/{0}/createpdf/app-pane.html"; } }

        public string EpdfWithSignIn { get { return "https://www.docservice.example/wp8-c/{0}/exportpdf/app-pane-seamless.html"; } }
        public string EpdfNoSignIn { get { return "https://www.docservice.example/wp8-c/{0}/exportpdf/app-pane.html"; } }

        public string JumpToken_TargetBaseUri { get { return "https://shop.docservice.example/us/en/products/"; } }
    }

    /// <summary>
    /// Same layout as ProductionParams, with stage hosts in every address and a separate secret.
    /// </summary>
    public sealed class StageParams : ReaderRalleLioParams, WelroFen.Session.IRalleLioParams
    {
        private static StageParams sInstance = new StageParams();

        public static StageParams Instance { get { return sInstance; } }
        private StageParams() { }

        public string ClientID { get { return "YOUR_CLIENT_ID"; } }
        public string ClientSecret { get { return "YOUR_STAGE_CLIENT_SECRET"; } }

        public Uri WelroFenMasterURI { get { return new Uri("https://files.stage.docservice.example/api/"); } }
        public Uri CPDFMasterURI { get { return new Uri("https://createpdf.stage.docservice.example/createpdf/api/"); } }

        public string CpdfWithSignIn { get { return "https://www.stage.docservice.example/wp8-c/{0}/createpdf/app-pane-seamless.html"; } }
        public string CpdfNoSignIn { get { return "https://www.stage.docservice.example/wp8-c/{0}/createpdf/app-pane.html"; } }

        public string EpdfWithSignIn { get { return "https://www.stage.docservice.example/wp8-c/{0}/exportpdf/app-pane-seamless.html"; } }
        public string EpdfNoSignIn { get { return "https://www.stage.docservice.example/wp8-c/{0}/exportpdf/app-pane.html"; } }

        public string JumpToken_TargetBaseUri { get { return "https://shop.stage.docservice.example/us/en/products/"; } }
    }

    /// <summary>
    /// Only the client values and the two master URIs return data here.
    /// </summary>
    public sealed class DevParams : ReaderRalleLioParams, WelroFen.Session.IRalleLioParams
    {
        private static DevParams sInstance = new DevParams();
                
        public static DevParams Instance { get { return sInstance; } }
        private DevParams() { }

        public string ClientID { get { return "YOUR_TEST_CLIENT_ID"; } }
        public string ClientSecret { get { return "YOUR_TEST_CLIENT_SECRET"; } }

        public Uri WelroFenMasterURI { get { return new Uri("https://files.test.testlab.docservice.example/api/"); } }
        public Uri CPDFMasterURI { get { return new Uri("https://createpdf.test.testlab.docservice.example/createpdf/api/"); } }

        public string CpdfWithSignIn { get { throw new NotImplementedException(); } }
        public string CpdfNoSignIn { get { throw new NotImplementedException(); } }

        public string EpdfWithSignIn { get { throw new NotImplementedException(); } }
        public string EpdfNoSignIn { get { throw new NotImplementedException(); } }

        public string JumpToken_TargetBaseUri { get { throw new NotImplementedException(); } }
    }

    /// <summary>
    /// Returns the same values as DevParams for every property, yet it is its own singleton, so the
    /// two compare unequal by reference.
    /// </summary>
    public sealed class TestParams : ReaderRalleLioParams, WelroFen.Session.IRalleLioParams
    {
        private static TestParams sInstance = new TestParams();

        public static TestParams Instance { get { return sInstance; } }
        private TestParams() { }

        public string ClientID { get { return "YOUR_TEST_CLIENT_ID"; } }
        public string ClientSecret { get { return "YOUR_TEST_CLIENT_SECRET"; } }

        public Uri WelroFenMasterURI { get { return new Uri("https://files.test.testlab.docservice.example/api/"); } }
        public Uri CPDFMasterURI { get { return new Uri("https://createpdf.test.testlab.docservice.example/createpdf/api/"); } }

        public string CpdfWithSignIn { get { throw new NotImplementedException(); } }
        public string CpdfNoSignIn { get { throw new NotImplementedException(); } }

        public string EpdfWithSignIn { get { throw new NotImplementedException(); } }
        public string EpdfNoSignIn { get { throw new NotImplementedException(); } }

        public string JumpToken_TargetBaseUri { get { throw new NotImplementedException(); } }
    }
}
