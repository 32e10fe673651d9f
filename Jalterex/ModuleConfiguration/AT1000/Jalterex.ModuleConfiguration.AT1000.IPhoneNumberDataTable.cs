/*
 * Exposes one data column tagged with configuration ID 160 and a row count, under the
 * configuration parameters attribute.
 */
using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000 {
    
    
    [Jalterex.ModuleConfiguration.AT1000.ConfigurationParametersAttribute()]
    public interface IPhoneNumberDataTable {

        [Jalterex.ModuleConfiguration.AT1000.ConfigurationIDAttribute(160)]
        DataColumn PhoneNoColumn {
            get;
        }

        int Count {
            get;
        }
    }
}
