/*
 * Checks the Jalterex helper library. The areas covered are LogManager configured from a log4net
 * XML file, discovery of satellite cultures, the Yes/No boolean converter, the filter pipeline,
 * attribute lookup with inheritance, and filtering and sorting in BindingListView. Tests that
 * touch the file system use uniquely named temporary files or folders and delete them in finally
 * blocks.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Jalterex.Collections;
using Jalterex.FilterChain;
using Jalterex.Localization;
using Jalterex.Logging;
using Jalterex.Utils;
using Xunit;

namespace FM42XXConfigurator.Tests
{
    public class JalterexTests
    {
        [Fact]
        public void ConfiguredLoggerWritesToTheFileThatTheConfigurationNames()
        {
            // A Guid in "N" format gives 32 hex digits with no dashes, so each run writes to a log
            // file of its own.
            String logFile = Path.Combine(Path.GetTempPath(), "jalterex-log-" + Guid.NewGuid().ToString("N") + ".txt");
            // The configuration is written under the application base directory as
            // log4net.config.xml, the file the test expects Configure to read.
            String configFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log4net.config.xml");
            File.WriteAllText(configFile,
                "<log4net><appender name=\"file\" type=\"log4net.Appender.FileAppender\"><file value=\"" + logFile + "\" />"
                + "<layout type=\"log4net.Layout.PatternLayout\"><conversionPattern value=\"%level %message%newline\" /></layout></appender>"
                + "<root><level value=\"DEBUG\" /><appender-ref ref=\"file\" /></root></log4net>");
            try
            {
                LogManager.Configure();
                LogManager.GetLogger(typeof(JalterexTests)).InfoFormat("written {0}", 42);
                // Shutdown closes the appenders, which flushes the line to the file before the
                // file is read.
                LogManager.Shutdown();

                Assert.Contains("INFO written 42", File.ReadAllText(logFile));
            }
            finally
            {
                // The reset sits in finally, so a failed assertion does not leave the file
                // appender configured for later tests.
                LogManager.ResetConfiguration();
                File.Delete(configFile);
                File.Delete(logFile);
            }
        }

        [Fact]
        public void LocalizedCulturesAreTheNeutralOneAndTheSatellites()
        {
            String folder = Path.Combine(Path.GetTempPath(), "jalterex-cultures-" + Guid.NewGuid().ToString("N"));
            // "de" gets a satellite file below while "fr" stays empty, so a folder on its own must
            // not count as a culture.
            Directory.CreateDirectory(Path.Combine(folder, "de"));
            Directory.CreateDirectory(Path.Combine(folder, "fr"));
            String assemblyPath = Path.Combine(folder, "Jalterex.dll");
            // A copy of the library is loaded from the temporary folder, so the collection looks
            // for satellites next to that copy.
            File.Copy(typeof(LogManager).Assembly.Location, assemblyPath);
            // An empty file is enough, since only its presence under de is tested.
            File.WriteAllText(Path.Combine(folder, "de", "Jalterex.resources.dll"), "");
            try
            {
                LocalizedCultureCollection cultures = new LocalizedCultureCollection(Assembly.LoadFile(assemblyPath));

                Assert.True(cultures.Contains(CultureInfo.GetCultureInfo("de")));
                Assert.True(cultures.Contains(cultures.EmbeddedResourceCulture));
                Assert.False(cultures.Contains(CultureInfo.GetCultureInfo("fr")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void BooleanConverterUsesTheResourceTexts()
        {
            BooleanTypeConverted converter = new BooleanTypeConverted();

            Assert.Equal("Yes", converter.ConvertTo(true, typeof(String)));
            Assert.Equal("No", converter.ConvertTo(false, typeof(String)));
            // ConvertFrom returns an object, and Assert.Equal compares the boxed bool.
            Assert.Equal(true, converter.ConvertFrom("Yes"));
            Assert.Equal(false, converter.ConvertFrom("No"));
        }

        class AddOne : FilterBase<Int32[]>
        {
            /// <summary>
            /// The result counts how many filters ran: each run returns a new one-element array
            /// holding input[0] + 1.
            /// </summary>
            public override Int32[] Execute(Int32[] input) { return new[] { input[0] + 1 }; }
        }

        [Fact]
        public void FilterPipelineRunsEachFilterOnceAndRefusesOneAlreadyInAChain()
        {
            AddOne first = new AddOne(), second = new AddOne();
            FilterPipeline<Int32[]> pipeline = new FilterPipeline<Int32[]>();
            // Register returns the pipeline, so the calls can be chained.
            pipeline.Register(first).Register(second);

            // Registering a filter twice is refused, and so is registering second in another
            // pipeline while it belongs to this one.
            Assert.Throws<ArgumentException>(() => pipeline.Register(first));
            Assert.Throws<ArgumentException>(() => new FilterPipeline<Int32[]>().Register(second));
            // Starting from 0, first gives 1 and second gives 2, so a result of 2 shows each
            // filter ran exactly once.
            Assert.Equal(2, pipeline.Execute(new[] { 0 })[0]);
        }

        [Description("base")]
        class DescribedBase { }
        class DescribedDerived : DescribedBase { }

        [Fact]
        public void InheritedAttributeIsListedOnce()
        {
            // The attribute is declared only on the base class; asking on the derived type with
            // inherit set to true must return it once, not once per level.
            Assert.Single(AttributeUtils.GetCustomAttributes<DescriptionAttribute>(typeof(DescribedDerived), true));
        }

        public class Row
        {
            public String Name { get; set; }
            public Int64 Count { get; set; }
        }

        [Fact]
        public void BindingListViewFiltersAndSortsRowsWithNullsLongsAndDeletions()
        {
            BindingListView<Row> list = new BindingListView<Row>();
            list.Add(new Row { Name = "b", Count = 9 });
            list.Add(new Row { Name = null, Count = 10 });
            list.Add(new Row { Name = "a", Count = 100 });
            // Filter, RemoveFilter and ApplySort are reached through the IBindingListView
            // interface.
            IBindingListView view = list;

            // Count is Int64, so the filter compares long values: 9 is dropped, while 10 and 100
            // are kept.
            view.Filter = "Count >= 10";
            Assert.Equal(new Int64[] { 10, 100 }, list.Select(r => r.Count));
            // The unquoted a matches the Name "a", and the row whose Name is null is left out
            // without an error.
            view.Filter = "Name = a";
            Assert.Equal(new[] { "a" }, list.Select(r => r.Name));

            view.RemoveFilter();
            // With the filter removed, index 0 is row "b", which is the row deleted here.
            list.RemoveAt(0);
            // A new filter does not bring the deleted row back, so only 10 and 100 pass Count > 0.
            view.Filter = "Count > 0";
            Assert.Equal(new Int64[] { 10, 100 }, list.Select(r => r.Count));

            // The sort keeps the filter in place. Descending order puts "a" before the null name,
            // so null sorts as the lowest value.
            view.ApplySort(TypeDescriptor.GetProperties(typeof(Row))["Name"], ListSortDirection.Descending);
            Assert.Equal(new[] { "a", null }, list.Select(r => r.Name));
        }
    }
}
