using System.Collections;

namespace SolvoRio.com.Common.DataModel
{
    /// <summary>
    /// Named values handed between screens, controllers and business commands.
    /// </summary>
    public class ParamList
    {
        private readonly Hashtable _params = new Hashtable();

        public void addParam(string key, object value)
        {
            _params[key] = value;
        }

        /// <summary>
        /// The value under the key, or null when there is none.
        /// </summary>
        public object getParam(string key)
        {
            return _params[key];
        }
    }
}
