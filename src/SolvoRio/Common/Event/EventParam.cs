using System;
using System.Collections;

namespace SolvoRio.Common.Event
{
    /// <summary>
    /// An event's id and its values, e.g. "FORMNAME" for a saved form.
    /// </summary>
    public class EventParam : EventArgs
    {
        private readonly int _eventID;
        private readonly Hashtable _paramTable;

        public EventParam(int eventID, Hashtable paramTable)
        {
            _eventID = eventID;
            _paramTable = paramTable;
        }

        public int EventID { get { return _eventID; } }
        public Hashtable ParamTable { get { return _paramTable; } }
    }
}
