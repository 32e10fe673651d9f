/*
 * Exposes one data column tagged with configuration ID 200 and a row count, under the
 * configuration parameters attribute.
 */
using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000 {
    
    
    [Jalterex.ModuleConfiguration.AT1000.ConfigurationParametersAttribute()]
    public interface IOPDataTable {

        [Jalterex.ModuleConfiguration.AT1000.ConfigurationIDAttribute(200)]
        DataColumn ValidGPRS_OPColumn {
            get;
        }

        int Count {
            get;
        }
    }
}
