/*
 * Exposes one data column tagged with configuration ID 900 and a row count, under the
 * configuration parameters attribute.
 */
using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000 {
    
    
    [Jalterex.ModuleConfiguration.AT1000.ConfigurationParametersAttribute()]
    public interface IPCMatrixDataTable {

        [Jalterex.ModuleConfiguration.AT1000.ConfigurationIDAttribute(900)]
        DataColumn pcMatrixColumn {
            get;
        }

        int Count {
            get;
        }
    }
}
