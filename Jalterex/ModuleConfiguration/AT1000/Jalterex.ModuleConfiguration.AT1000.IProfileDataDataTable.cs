/*
 * Describes a profile data table through its row count, an Id column and ten further columns, each
 * tagged with its own configuration ID.
 */
using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000 {
    
    
    [Jalterex.ModuleConfiguration.AT1000.ConfigurationParametersAttribute()]
    public interface IProfileDataDataTable {

        /// <summary>
        /// Unlike every other column in this interface, IdColumn carries no configuration ID
        /// attribute.
        /// </summary>
        DataColumn IdColumn {
            get;
        }

        /// <summary>
        /// The IDs do not follow declaration order: 201 to 204, 301 to 305 and 101 are interleaved,
        /// so the order of members says nothing about their IDs.
        /// </summary>
        [Jalterex.ModuleConfiguration.AT1000.ConfigurationIDAttribute(201)]
        DataColumn EnableGPSColumn {
            get;
        }

        [Jalterex.ModuleConfiguration.AT1000.ConfigurationIDAttribute(202)]
        DataColumn EnableCellIDColumn {
            get;
        }

        [Jalterex.ModuleConfiguration.AT1000.ConfigurationIDAttribute(301)]
        DataColumn EnableGPRSColumn {
            get;
        }

        [Jalterex.ModuleConfiguration.AT1000.ConfigurationIDAttribute(302)]
        DataColumn SendPeriodColumn {
            get;
        }

        [Jalterex.ModuleConfiguration.AT1000.ConfigurationIDAttribute(303)]
        DataColumn SendWeekTimeColumn {
            get;
        }

        [Jalterex.ModuleConfiguration.AT1000.ConfigurationIDAttribute(203)]
        DataColumn MinPeriodColumn {
            get;
        }

        [Jalterex.ModuleConfiguration.AT1000.ConfigurationIDAttribute(204)]
        DataColumn AqWeekTimeColumn {
            get;
        }

        [Jalterex.ModuleConfiguration.AT1000.ConfigurationIDAttribute(304)]
        DataColumn RecsInPacketColumn {
            get;
        }

        [Jalterex.ModuleConfiguration.AT1000.ConfigurationIDAttribute(305)]
        DataColumn EnableSMS24Column {
            get;
        }

        /// <summary>
        /// EnabledColumn is the only column here whose ID is in the 100 range.
        /// </summary>
        [Jalterex.ModuleConfiguration.AT1000.ConfigurationIDAttribute(101)]
        DataColumn EnabledColumn {
            get;
        }

        int Count {
            get;
        }
    }
}
