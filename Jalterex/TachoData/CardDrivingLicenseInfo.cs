using System;

namespace Jalterex.TachoData
{
    /// <summary>
    /// CardDrivingLicenceInfo data type
    /// </summary>
    class CardDrivingLicenseInfo : IBlock
    {
        /// <summary>
        /// Fixed label for this block; it has no setter, so every instance reports the same title.
        /// </summary>
        private string titleName = "5.21.0-CardDrivingLicenseInfo";
        /// <summary>
        /// Strings start empty rather than null so a default instance can be read or displayed
        /// without null checks.
        /// </summary>
        private String drivingLicenseIssuingAuthorithy = "";
        /// <summary>
        /// Minus one marks a nation not yet set by the parameterised constructor or the setter,
        /// since zero could be a real code.
        /// </summary>
        private int drivingLicenseIssuingNation = -1;
        private String drivingLicenseNumber = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="CardDrivingLicenseInfo"/> class.
        /// </summary>
        public CardDrivingLicenseInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CardDrivingLicenseInfo"/> class.
        /// </summary>
        /// <param name="drivingLicenseIssuingAuthorithy">The driving license issuing authorithy.</param>
        /// <param name="drivingLicenseIssuingNation">The driving license issuing nation.</param>
        /// <param name="drivingLicenseNumber">The driving license number.</param>
        public CardDrivingLicenseInfo(String drivingLicenseIssuingAuthorithy,
                                        int drivingLicenseIssuingNation,
                                        String drivingLicenseNumber)
        {
            // The arguments are stored as given, with no trimming or validation, so a null passed
            // here replaces the empty default.
            this.drivingLicenseIssuingAuthorithy = drivingLicenseIssuingAuthorithy;
            this.drivingLicenseIssuingNation = drivingLicenseIssuingNation;
            this.drivingLicenseNumber = drivingLicenseNumber;
        }

        /// <summary>
        /// Gets a title name.
        /// </summary>
        /// <value>The title name.</value>
        public string TitleName
        {
            get
            {
                return this.titleName;
            }
        }

        /// <summary>
        /// Gets or sets the driving licence number.
        /// </summary>
        public String DrivingLicenseNumber
        {
            get
            {
                return drivingLicenseNumber;
            }
            // No range check: any int is accepted, including the minus-one marker.
            set
            {
                drivingLicenseNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets the driving licence issuing nation.
        /// </summary>
        public int DrivingLicenseIssuingNation
        {
            get
            {
                return drivingLicenseIssuingNation;
            }
            set
            {
                drivingLicenseIssuingNation = value;
            }
        }

        /// <summary>
        /// Gets or sets the driving licence issuing authorithy.
        /// </summary>
        public String DrivingLicenseIssuingAuthorithy
        {
            get
            {
                return drivingLicenseIssuingAuthorithy;
            }
            set
            {
                drivingLicenseIssuingAuthorithy = value;
            }
        }

    }
}
