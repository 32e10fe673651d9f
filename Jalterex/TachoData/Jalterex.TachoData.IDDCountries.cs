/*
 * Lists countries with implicit values running from 0 (NoInformationAvailable) through 54
 * (Uzbekistan), one for each member in declaration order.
 */
namespace Jalterex.TachoData {
    
    
    public enum Countries {
        
        NoInformationAvailable,
        
        /// <summary>
        /// The order is not alphabetical, since Austria comes before Albania. Inserting or moving a
        /// member therefore shifts the numeric value of every member after it.
        /// </summary>
        Austria,
        
        Albania,
        
        Andorra,
        
        Armenia,
        
        Azerbaijan,
        
        Belgium,
        
        Bulgaria,
        
        BosniaAndHerzegovina,
        
        Belarus,
        
        Switzerland,
        
        Cyprus,
        
        CzechRepublic,
        
        Germany,
        
        Denmark,
        
        Spain,
        
        Estonia,
        
        France,
        
        Finland,
        
        Liechtenstein,
        
        FaeroeIslands,
        
        UnitedKingdom,
        
        Georgia,
        
        Greece,
        
        Hungary,
        
        Croatia,
        
        Italy,
        
        Ireland,
        
        Iceland,
        
        Kazakhstan,
        
        Luxembourg,
        
        Lithuania,
        
        Latvia,
        
        Malta,
        
        Monaco,
        
        RepublicOfMoldova,
        
        Macedonia,
        
        Norway,
        
        Netherlands,
        
        Portugal,
        
        Poland,
        
        Romania,
        
        SanMarino,
        
        RussianFederation,
        
        Sweden,
        
        Slovakia,
        
        Slovenia,
        
        Turkmenistan,
        
        Turkey,
        
        Ukraine,
        
        VaticanCity,
        
        /// <summary>
        /// Yugoslavia (51), Montenegro (52) and Serbia (53) are three distinct values.
        /// </summary>
        Yugoslavia,
        
        Montenegro,
        
        Serbia,
        
        /// <summary>
        /// This is the last member, so a member appended after it leaves all existing values
        /// unchanged.
        /// </summary>
        Uzbekistan,
    }
}
