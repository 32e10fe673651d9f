/*
 * Lists specific conditions with values numbered by declaration order, from 0 (RFU) through 3
 * (Ferry_TrainCrossing).
 */
namespace Jalterex.TachoData {
    
    
    public enum SpecificCondition {
        
        RFU,
        
        OutOfScope_Begin,
        
        OutOfScope_End,
        
        Ferry_TrainCrossing,
    }
}
