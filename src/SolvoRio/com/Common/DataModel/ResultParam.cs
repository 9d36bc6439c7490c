namespace SolvoRio.com.Common.DataModel
{
    /// <summary>
    /// The outcome of an action or a business command.
    /// </summary>
    public class ResultParam
    {
        private readonly ParamList _paramList;

        public ResultParam(ParamList paramList)
        {
            _paramList = paramList;
        }

        public ParamList ParamList
        {
            get { return _paramList; }
        }
    }
}
