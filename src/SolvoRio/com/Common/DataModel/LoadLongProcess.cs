namespace SolvoRio.com.Common.DataModel
{
    /// <summary>
    /// A long process that WaitForm runs on a worker thread.
    /// </summary>
    public delegate ResultParam LoadLongProcess();
}
