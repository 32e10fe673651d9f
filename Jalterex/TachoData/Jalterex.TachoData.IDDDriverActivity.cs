/*
 * Lists driver activity states with implicit values from 0 (BreakRest) through 5 (ShortBreak).
 */
namespace Jalterex.TachoData {
    
    
    public enum DriverActivity {
        
        BreakRest,
        
        Available,
        
        Working,
        
        Driving,
        
        Unknown,
        
        ShortBreak,
    }
}
