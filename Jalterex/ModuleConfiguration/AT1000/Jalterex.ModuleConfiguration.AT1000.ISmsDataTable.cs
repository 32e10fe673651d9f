/*
 * Exposes one data column tagged with configuration ID 151 and a row count, under the
 * configuration parameters attribute.
 */
using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000 {
    
    
    [Jalterex.ModuleConfiguration.AT1000.ConfigurationParametersAttribute()]
    public interface ISmsDataTable {

        [Jalterex.ModuleConfiguration.AT1000.ConfigurationIDAttribute(151)]
        DataColumn PasswordColumn {
            get;
        }

        int Count {
            get;
        }
    }
}
