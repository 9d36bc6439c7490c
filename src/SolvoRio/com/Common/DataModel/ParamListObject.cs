namespace SolvoRio.com.Common.DataModel
{
    /// <summary>
    /// Reads a value of a ParamList as T.
    /// </summary>
    public class ParamListObject<T>
    {
        /// <summary>
        /// The value under the key, or T's default when there is none or it is not a T.
        /// </summary>
        public static T getParam(ParamList list, string key)
        {
            object value = list.getParam(key);
            return value is T ? (T)value : default(T);
        }
    }
}
