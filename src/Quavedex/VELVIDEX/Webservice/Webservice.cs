namespace Quavedex.VELVIDEX.Webservice
{
    /// <summary>
    /// The printer's webservice session, opened only when a URL is given to VELVIDEX.Open. The
    /// code asks nothing of it beyond opening and closing, so it only keeps what it was given.
    /// </summary>
    public class Webservice
    {
        private VELVIDEX _api;
        private string _url;

        public void InitWebService(VELVIDEX api, string url, string user, string pass)
        {
            _api = api;
            _url = url;
        }

        public void CloseWebService()
        {
            _api = null;
            _url = null;
        }
    }
}
