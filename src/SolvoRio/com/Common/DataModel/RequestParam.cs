namespace SolvoRio.com.Common.DataModel
{
    /// <summary>
    /// A business command: its type (e.g. "Strategy"), the name of what it runs, and its values.
    /// </summary>
    public class RequestParam
    {
        private readonly string _requestType;
        private readonly string _requestName;
        private readonly ParamList _paramList;

        public RequestParam(string requestType, string requestName, ParamList paramList)
        {
            _requestType = requestType;
            _requestName = requestName;
            _paramList = paramList;
        }

        public string RequestType { get { return _requestType; } }
        public string RequestName { get { return _requestName; } }
        public ParamList ParamList { get { return _paramList; } }
    }
}
