namespace SolvoRio.Common.Event
{
    public delegate void nsEventHandler(object sender, EventParam e);

    /// <summary>
    /// Something that can raise events (FireEvent) and act on the events it is given
    /// (PerformEvent).
    /// </summary>
    public interface IEventListener
    {
        event nsEventHandler eventHandler;

        void FireEvent(object sender, EventParam eventArgs);

        void PerformEvent(object sender, EventParam e);
    }
}
