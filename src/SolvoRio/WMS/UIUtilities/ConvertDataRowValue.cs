using System;

namespace SolvoRio.WMS.UIUtilities
{
    /// <summary>
    /// Converts a value read from a DataRow to T.
    /// </summary>
    public static class ConvertDataRowValue<T>
    {
        /// <summary>
        /// DBNull and null give T's default.
        /// </summary>
        public static T Convert(object value)
        {
            if (value == null || value == DBNull.Value)
                return default(T);
            return (T)System.Convert.ChangeType(value, typeof(T));
        }
    }
}
