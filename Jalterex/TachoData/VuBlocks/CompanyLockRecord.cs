/*
 * Carries one company lock entry: lock-in and lock-out times plus the company's name, address and
 * card number, each read and written through a property that stores the value unchanged.
 */
using System;

namespace Jalterex.TachoData.VuBlocks
{
    /// <summary>
    /// Hold information about one company lock record 
    /// </summary>
    public class CompanyLockRecord
    {
        DateTime lockInTime;             
        DateTime lockOutTime;            
        string companyName;     
        string companyAddress;  
        string companyCardNumber;

        /// <summary>
        /// Fields keep their defaults: both times DateTime.MinValue, the three strings null.
        /// </summary>
        public CompanyLockRecord()
        {

        }

        /// <summary>
        /// The five arguments are copied into the fields in the order listed, with no validation.
        /// </summary>
        public CompanyLockRecord(DateTime lockInTime, DateTime lockOutTime, string companyName, string companyAddress, string companyCardNumber)
        {
            this.lockInTime = lockInTime;
            this.lockOutTime = lockOutTime;
            this.companyName = companyName;
            this.companyAddress = companyAddress;
            this.companyCardNumber = companyCardNumber;
        }

        public DateTime LockInTime
        {
            get
            {
                return lockInTime;
            }
            set
            {
                lockInTime = value;
            }
        }

        /// <summary>
        /// Any time is accepted, including one before LockInTime.
        /// </summary>
        public DateTime LockOutTime
        {
            get
            {
                return lockOutTime;
            }
            set
            {
                lockOutTime = value;
            }
        }

        public string CompanyName
        {
            get
            {
                return companyName;
            }
            set
            {
                companyName = value;
            }
        }

        public string CompanyAddress
        {
            get
            {
                return companyAddress;
            }
            set
            {
                companyAddress = value;
            }
        }

        /// <summary>
        /// Stored as given; null is kept.
        /// </summary>
        public string CompanyCardNumber
        {
            get
            {
                return companyCardNumber;
            }
            set
            {
                companyCardNumber = value;
            }
        }
    }
}
