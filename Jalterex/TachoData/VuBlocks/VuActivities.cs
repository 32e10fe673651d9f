/*
 * Groups one activities block: a real time, an odometer value at midnight and four lists of card,
 * activity-change, place and specific-condition records. Both constructors start all four lists
 * empty, so callers can add to them right away; the second also sets the time and odometer.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Jalterex.TachoData.VuBlocks;

#endregion

namespace Jalterex.TachoData.VuBlocks
{
    public class VuActivities : IBlock
    {
        /// <summary>
        /// Fixed title with no setter, so every instance reports the same TitleName.
        /// </summary>
        string titleName = "0x2-Activities";
        /// <summary>
        /// Stays -1 when the parameterless constructor is used and nothing sets it.
        /// </summary>
        int odometerValueAtMidnight = -1;
        IList<CardIWRecord> cardIWRecords;
        IList<ActivityChange> activityChanges;
        IList<PlaceRecord> placeRecords;
        IList<SpecificConditionsRecord> specificConditionRecords;

        /// <summary>
        /// Left at DateTime.MinValue by the parameterless constructor.
        /// </summary>
        DateTime timeReal;

        public VuActivities()
        {
            cardIWRecords = new List<CardIWRecord>();
            activityChanges = new List<ActivityChange>();
            placeRecords = new List<PlaceRecord>();
            specificConditionRecords = new List<SpecificConditionsRecord>();
        }

        /// <summary>
        /// Same empty lists as the parameterless constructor; the odometerValueAtMidnight argument
        /// replaces the -1 default.
        /// </summary>
        public VuActivities(DateTime timeReal, int odometerValueAtMidnight)
        {
            cardIWRecords = new List<CardIWRecord>();
            activityChanges = new List<ActivityChange>();
            placeRecords = new List<PlaceRecord>();
            specificConditionRecords = new List<SpecificConditionsRecord>();
            this.odometerValueAtMidnight = odometerValueAtMidnight;
            this.timeReal = timeReal;
        }

        public string TitleName
        {
            get
            {
                return titleName;
            }
        }

        public DateTime TimeReal
        {
            get
            {
                return timeReal;
            }
            set
            {
                timeReal = value;
            }
        }

        public int OdometerValueAtMidnight
        {
            get
            {
                return odometerValueAtMidnight;
            }
            set
            {
                odometerValueAtMidnight = value;
            }
        }

        /// <summary>
        /// This setter, like the other list setters, stores the assigned list itself, so later
        /// changes the caller makes to it show here, and assigning null makes the getter return
        /// null.
        /// </summary>
        public IList<CardIWRecord> CardIWRecords
        {
            get
            {
                return cardIWRecords;
            }

            set
            {
                cardIWRecords = value;
            }
        }

        public IList<ActivityChange> ActivityChanges
        {
            get
            {
                return activityChanges;
            }

            set
            {
                activityChanges = value;
            }
        }

        public IList<PlaceRecord> PlaceRecords
        {
            get
            {
                return placeRecords;
            }

            set
            {
                placeRecords = value;
            }
        }

        public IList<SpecificConditionsRecord> SpecificConditionRecords
        {
            get
            {
                return specificConditionRecords;
            }

            set
            {
                specificConditionRecords = value;
            }
        }
    }
}
