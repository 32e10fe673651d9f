/*
 * Holds card and card-holder identification data as plain settable properties, filled either all
 * at once by the ten-argument constructor or one by one through the setters, plus a fixed title
 * string readable only through TitleName.
 */
using System;

namespace Jalterex.TachoData
{
    public class CardIdentification : IBlock
    {
        /// <summary>
        /// Has no setter and is not assigned by either constructor, so every instance reports the
        /// same title.
        /// </summary>
        private string titleName = "5.20.0-CardIdentificationAndCardHolderIdentification";
        
        /// <summary>
        /// With the parameterless constructor the ints stay -1 and the strings empty, while the
        /// DateTime fields, having no initializer, hold default(DateTime), which is
        /// DateTime.MinValue; no member here treats these values specially.
        /// </summary>
        private int cardIssuingMemberState = -1;
        private string cardNumber = "";
        private string cardIssuingAuthorityName = "";
        private DateTime cardIssueDate;
        private DateTime cardValidityBegin;
        private DateTime cardExpiryDate;
        private string surname = "";
        private string firstNames = "";
        private DateTime cardHolderBirthDate;
        private int cardHolderPreferredLanguage = -1;
        
        //=========================
        //Class Constructors
        //=========================
        public CardIdentification()
        {
        }

        /// <summary>
        /// Assigns each argument as given with no validation: null strings replace the empty
        /// defaults, and nothing checks that the issue date comes before validity begin or that
        /// validity begin comes before expiry.
        /// </summary>
        public CardIdentification(int cardIssuingMemberState, string cardNumber, string cardIssuingAuthorityName,
            DateTime cardIssueDate, DateTime cardValidityBegin, DateTime cardExpiryDate, string surname,
            string firstNames, DateTime cardHolderBirthDate, int cardHolderPreferredLanguage)
        {
            this.cardIssuingMemberState = cardIssuingMemberState;
            this.cardNumber = cardNumber;
            this.cardIssuingAuthorityName = cardIssuingAuthorityName;
            this.cardIssueDate = cardIssueDate;
            this.cardValidityBegin = cardValidityBegin;
            this.cardExpiryDate = cardExpiryDate;
            this.surname = surname;
            this.firstNames = firstNames;
            this.cardHolderBirthDate = cardHolderBirthDate;
            this.cardHolderPreferredLanguage = cardHolderPreferredLanguage;
        }

        public string TitleName
        {
            get { return this.titleName; }
        }

        public int CardIssuingMemberState
        {
            get { return cardIssuingMemberState;}
            // Like every setter in this class, stores the value without checks, so -1 can be
            // written back.
            set { cardIssuingMemberState = value;}
        }

        public string CardNumber
        {
            get {return cardNumber; }
            set { cardNumber = value;}
        }

        public string CardIssuingAuthorityName
        {
            get { return cardIssuingAuthorityName; }
            set { cardIssuingAuthorityName = value; }
        }

        public DateTime CardIssueDate
        {
            get { return cardIssueDate; }
            set { cardIssueDate = value; }
        }

        public DateTime CardValidityBegin
        {
            get { return cardValidityBegin; }
            set { cardValidityBegin = value; }
        }

        public DateTime CardExpiryDate
        {
            get { return cardExpiryDate; }
            set { cardExpiryDate = value; }
        }

        public string Surname
        {
            get { return surname; }
            set { surname = value; }
        }

        public string FirstNames
        {
            get { return firstNames; }
            set { firstNames = value; }
        }

        public DateTime CardHolderBirthDate
        {
            get { return cardHolderBirthDate; }
            set { cardHolderBirthDate = value; }
        }

        public int CardHolderPreferredLanguage
        {
            get { return cardHolderPreferredLanguage; }
            set { cardHolderPreferredLanguage = value; }
        }
    }
}
