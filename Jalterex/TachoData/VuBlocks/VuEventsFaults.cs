/*
 * Holds the fault, event, overspeeding and time-adjustment records of a Vu block, together with
 * overspeeding control values. All of it is exposed as plain read-write properties, with no
 * parsing or checks of its own.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;


namespace Jalterex.TachoData.VuBlocks
{
    public class VuEventsFaults : IBlock
    {
        IList<FaultRecord> faultkRecords;
        IList<EventRecord> eventRecords;
        IList<OverspeedingEventRecord> overspeedingEventRecords;
        IList<TimeAdjRecord> timeAdjRecords;
        DateTime lastOverspeedingControlTime;
        DateTime firstOverspeedingSince;
        
        /// <summary>
        /// Starts at -1 rather than 0, so an assigned zero can be told apart from the default. The
        /// two DateTime fields start at DateTime.MinValue.
        /// </summary>
        int numberOfOverspeedSince = -1;

        /// <summary>
        /// All four lists start empty, so the getters return usable lists until a setter replaces
        /// them. Setters store the caller's list as given, so later changes to that list show
        /// through the properties.
        /// </summary>
        public VuEventsFaults()
        {
            faultkRecords = new List<FaultRecord>();
            eventRecords = new List<EventRecord>();
            overspeedingEventRecords = new List<OverspeedingEventRecord>();
            timeAdjRecords = new List<TimeAdjRecord>();
        }

        public IList<FaultRecord> FaultkRecords
        {
            get { return faultkRecords; }
            set { faultkRecords = value; }
        }

        public IList<EventRecord> EventRecords
        {
            get { return eventRecords; }
            set { eventRecords = value; }
        }

        public IList<OverspeedingEventRecord> OverspeedingEventRecords
        {
            get { return overspeedingEventRecords; }
            set { overspeedingEventRecords = value; }
        }

        public IList<TimeAdjRecord> TimeAdjRecords
        {
            get { return timeAdjRecords; }
            set { timeAdjRecords = value; }
        }

        public DateTime LastOverspeedingControlTime
        {
            get { return lastOverspeedingControlTime; }
            set { lastOverspeedingControlTime = value; }
        }

        public DateTime FirstOverspeedingSince
        {
            get { return firstOverspeedingSince; }
            set { firstOverspeedingSince = value; }
        }

        public int NumberOfOverspeedSince
        {
            get { return numberOfOverspeedSince; }
            set { numberOfOverspeedSince = value;}
        }

    }
}
