/*
 * Contract for writing one log message; LogHelper appends it to a file.
 */
namespace SolvoRio.Framework.Common
{
    public interface ILogHelper
    {
        void WriteLog(string message);
    }
}
