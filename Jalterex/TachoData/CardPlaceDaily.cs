/*
 * Holds a list of card place records under a fixed block title, together with a pointer to the
 * newest record. The pointer defaults to -1 unless a constructor or the setter supplies a value.
 * The record list starts empty and can be replaced entirely through its setter.
 */
using System;
using System.Collections.Generic;

namespace Jalterex.TachoData
{
    class CardPlaceDaily : IBlock
    {
        IList<CardPlaceRecord> cardPlaceRecords;
        /// <summary>
        /// Returned by TitleName and never changed after construction.
        /// </summary>
        private String titleName = "5.6.0-Card Place Daily Work Period";

        /// <summary>
        /// Stays -1 when the parameterless constructor is used and nothing is assigned later.
        /// </summary>
        private int placePointerNewestRecord = -1;

        public CardPlaceDaily()
        {
            cardPlaceRecords = new List<CardPlaceRecord>();
        }

        /// <summary>
        /// Sets only the pointer; the record list still starts empty.
        /// </summary>
        public CardPlaceDaily(int placePointerNewestRecord)
        {
            cardPlaceRecords = new List<CardPlaceRecord>();
            this.placePointerNewestRecord = placePointerNewestRecord;
        }

        public string TitleName
        {
            get { return titleName; }
        }

        public IList<CardPlaceRecord> CardPlaceRecords
        {
            get { return cardPlaceRecords; }
            set { cardPlaceRecords = value; }
        }

        public int PlacePointerNewestRecord
        {
            get { return placePointerNewestRecord; }
            set { placePointerNewestRecord = value; }
        }
    }
}
