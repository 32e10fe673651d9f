/*
 * Lists kinds of card and device, with implicit values from 0 (Reserved) through 7 (MotionSensor).
 */
namespace Jalterex.TachoData {
    
    
    public enum CardType {
        
        Reserved,
        
        DriverCard,
        
        WorkshopCard,
        
        ControlCard,
        
        CompanyCard,
        
        ManufacturingCard,
        
        VehicleUnit,
        
        MotionSensor,
    }
}
