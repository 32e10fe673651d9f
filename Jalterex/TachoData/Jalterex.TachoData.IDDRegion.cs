/*
 * Lists regions with implicit values from 0 (Noinformationavailable) through 17 (PaísVasco).
 * Several identifiers contain accented letters, which C# allows, so any code that names them must
 * use exactly those characters.
 */
namespace Jalterex.TachoData {
    
    
    public enum Region {
        
        Noinformationavailable,
        
        Andalucía,
        
        Aragón,
        
        Asturias,
        
        Cantabria,
        
        Cataluña,
        
        CastillaLeon,
        
        CastillaLaMancha,
        
        Valencia,
        
        Extremadura,
        
        Galicia,
        
        Baleares,
        
        Canarias,
        
        LaRioja,
        
        Madrid,
        
        Murcia,
        
        Navarra,
        
        PaísVasco,
    }
}
